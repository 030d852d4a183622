using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class DataBase : MonoBehaviour
{
    /// <summary>
    /// Array de los items equipados en los slots del mapa.
    /// </summary>
    public static int[] itemsID = new int[3];
    /// <summary>
    /// 	Array de los basureros chatarros (1 oro).
    /// </summary>
    public static int[] trashItems = new int[15];
    /// <summary>
    /// Array de las pociones de experiencia.
    /// </summary>
    public static int[] expItems = new int[18];
    /// <summary>
    /// Array de las piedras ascendentes para la mejora de aliados.
    /// </summary>
    public static int[] ascendItems = new int[21];
    /// <summary>
    /// Array con la vida máxima de cada aliado.
    /// </summary>
    public static int[] maxHP = new int[8];
    /// <summary>
    /// Array con todos los elementos/objetos que los jugadores pueden comprar/disponer.
    /// </summary>
    public static int[] currency = new int[61];
    /// <summary>
    /// Array con el número de mapa que el jugador ha completado y en qué dificultad.
    /// </summary>
    public static int[] levelCompleted = new int[21];

    /// <summary>
    /// Quest completion flags for up to 150 quests.
    /// </summary>
    public static int[] questCompleted = new int[150];
    public static int[] questInt = new int[17];
    /// <summary>
    /// Array de la posición/slot de cada aliado que el jugador tiene.
    /// </summary>
    public static int[] allySlotId = new int[33];
    /// <summary>
    /// Array de la posición/slot de cada aliado que el jugador ha equipado.
    /// </summary>
    public static int[] alliesEquiped = new int[4];
    public static string identityToken;
    public static int getApiRetries;
    public static bool lastAPICallIsOk;
    public static bool lastIdentityCallIsMade;
    public static bool waitUntilAPICallIsMade;
    public static bool googleLoginIsMade;
    public static string playerToken;
    public static string playerName;
    /// <summary>
    /// Nombre de la última escena cargada.
    /// </summary>
    public static string lastSceneLoaded;
    /// <summary>
    /// Nombre de la dificultad en la que se ha elegido el mapa.
    /// </summary>
    public static string difficulty;
    /// <summary>
    /// Número del mapa.
    /// </summary>
    public static int mapID;
    /// <summary>
    /// Posición en el mapa que el jugador ha alcanzado.
    /// </summary>
    public static int pbl;
    /// <summary>
    /// Cantidad de experiencia consumida.
    /// </summary>
    public static int experience;
    /// <summary>
    /// Ally Ids equipped at run start, per battle slot. -1 marks an empty slot. RunAway2 uses this
    /// to restore allies removed during battle. It has no initialiser, so it is null until
    /// assigned.
    /// </summary>
    public static int[] alliesAlive;
    /// <summary>
    /// Healing bonus from the leader's passive. RunAway2 sets it back to 0.
    /// </summary>
    public static int healingIncrease;
    public static int avoidTrap;
    public static int lessDmgTrap;
    public static int extraGold;
    public static int healAfterLoot;
    public static int extraLoot;
    public static int combatAfterEvent;
    public static int noCombatAfterEvent;
    public static int randomAvoidTrap;
    public static int randomHealAfterLoot;
    public static int randomExtraLoot;
    public static bool[] alliesDeadOnce;
    public static bool canOpenChest;
    /// <summary>
    /// Aliado líder en el lobby. (posicion del aliado en el array de aliados equipados).
    /// </summary>
    public static int allyLeader;
    public static int questActiveNum;
    /// <summary>
    /// These are checked before every SFX or BGM playback rather than muting the AudioSources
    /// themselves.
    /// </summary>
    public static bool muteSFX;
    public static bool muteBGM;
}
