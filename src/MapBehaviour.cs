using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public partial class MapBehaviour : MonoBehaviour
{

    public AudioSource[] spellAS;
    public AudioClip[] spellSFX;
    /// <summary>
    /// Static like btnMapAnterior, so both values are shared across scenes rather than held by one
    /// map instance.
    /// </summary>
    public static int btnMap;
    public static int btnMapAnterior;

    /// <summary>
    /// alliesPortrait, alliesHPBar and alliesHP are read per ally, so they should hold the same
    /// number of entries in the same order.
    /// </summary>
    public Image[] alliesPortrait;  //Array que guarda la referencia de todos los retratos de los aliados.
    public Image[] alliesHPBar;     //Array que guarda la referencia de todas las barras de vida de los aliados.
    public Sprite[] portraits;      //Array que guarda todos los retratos posibles.
    public Sprite[] HPBars;         //Array que guarda todas las barras de vida posibles.
    public Text[] alliesHP;         //Array que guarda los textos de los aliados.

    //Contenedores de animación:
    public Animator ObtainedItemAnimator;
    public Animator ObtainedItemBGAnimator;
    public Animator eventBGAnimator;

    //Animaciones
    public RuntimeAnimatorController ObtainedItemAnimation;
    public RuntimeAnimatorController ObtainedItemBGAnimation;
    public RuntimeAnimatorController eventBGAnimation;

    //Array de animadores
    public Animator[] animatorSlots;            //Array que guarda el animador de cada slot.
    public RuntimeAnimatorController[] eventAnimations;
    //Array de retratos de batalla de los aliados:
    public Animator[] allyPortraitsAnimator;
    public RuntimeAnimatorController[] allyPortraitsAnimations;

    //Panel Items:
    public GameObject ObtainedItemGameObject;
    public GameObject eventBG;
    public GameObject ObtainedItemGameObjectBG;
    public GameObject[] ObtainedItemGameObjects;
    //Evento Misterioso:
    public GameObject[] EventGameObjects;
    //BOTONES EVENTOS:
    public GameObject[] eventButtons;
    public GameObject[] eventButtonsTransparente;

    /// <summary>
    /// Both flags start false, so no item or event popup counts as open when the map loads.
    /// </summary>
    private bool obtainedItemFlag = false;
    private bool eventFlag = false;

    //Panel Items: 
    //Imagenes de panel:
    public Image ObtainedItem;
    public Image eventImage;
    //Textos de panel:
    public Text ObtainedItemText;
    public Text ObtainedItemDescriptionText;
    //Evento Misterioso:
    public Text eventTitle;
    public Text eventText;
    public Text[] eventOptions;
    public Button[] eventOptionsBtnFunction;
    //Sprites de items:
    public Sprite[] goldItems;      //Items de gold.
    public Sprite[] expItems;       //Items de exp.
    public Sprite[] ascendItems;    //Items de ascend.
    public Sprite[] eventSprites;   //Items de eventos.


    /// <summary>
    /// Holds one image per entry in boxes; the two arrays are expected to line up by index.
    /// </summary>
    public Image[] boxesImages;     //Array que guarda la referencia de las imágenes de todas las casillas.
    public Sprite player;
    public Sprite enemy;
    public Sprite transparente;
    public Sprite boss;
    public Sprite item;
    public Sprite traps;
    public Sprite unknown;
    public Button[] boxes;

    //Muerte aliados
    public Sprite skull;

    public Sprite deadPortrait;
    public Sprite deadHPBar;

    private int bossSlot;

    //Data que guarda si el evento indicado lo has realizado o no.
    public static int[] eventSlotsId;

    /// <summary>
    /// Static so the boss flag can be read from other scenes without a reference to this map.
    /// </summary>
    public static bool bossBattle;

    public ScrollRect myScrollRect;
    private bool flag = true;
    private bool combate = false;
    private bool bossFinal = false;
    /// <summary>
    /// combateTimer and bossFinalTimer hold elapsed time and start at zero for the combate and
    /// bossFinal phases.
    /// </summary>
    private float combateTimer = 0.0f;
    private float bossFinalTimer = 0.0f;
    public GameObject combatGameobject;
    public GameObject combatGameobject2;

    /// <summary>
    /// Static, so the scroll position survives leaving the map and can be restored when it is shown
    /// again.
    /// </summary>
    public static float positionOfScroll;

    public GameObject objectQuestBehaviour;
    private GameQuestBehaviour scriptQuestBehaviour;
}
