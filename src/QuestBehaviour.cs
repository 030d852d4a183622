/*
 * Runs the quest board: it lists quests with a status icon each, fills a detail panel for the
 * chosen quest, lets the player accept a quest, and pays out rewards. All quest state lives in the
 * static DataBase arrays. questCompleted holds one status per quest index, and the buttons, icons
 * and stamp treat 0, 1, 2 and 3 as untaken, active, ready to claim and claimed. questInt holds
 * progress counts, and currency holds the player's balances. OpenInfoQuest must run before
 * ActiveQuest or GiveRewards, because it stores the index that both of them act on in
 * questSelected. Both of those methods then post the whole DataBase to the server through
 * APIManager.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Nothing in this class ever writes status 2. It only reads it, to show the reward button and to
/// move the board animation, so the step from 1 to 2 depends on whatever raises the progress
/// elsewhere.
/// </summary>
public class QuestBehaviour : MonoBehaviour
{
    /// <summary>
    /// One panel per shelf button. OpenQuestSelector hides them all and shows only the one at the
    /// index it is given, so the array order must match the order of the shelf buttons.
    /// </summary>
    public GameObject[] scrollQuest;
    /// <summary>
    /// Shelf menu, toggled opposite to objQuest: OpenQuestSelector hides it and CloseQuestSelector
    /// shows it again.
    /// </summary>
    public GameObject objMenuQuest;
    public GameObject objQuest;
    /// <summary>
    /// Shown over the detail panel when the displayed quest is at status 3, and also straight after
    /// GiveRewards pays out.
    /// </summary>
    public GameObject stamp;

    /// <summary>
    /// Detail panel. It is made visible at the end of OpenInfoQuest, once every text and image has
    /// been filled, and it is hidden only by CloseQuestSelector.
    /// </summary>
    public GameObject objInfoQuest;

    /// <summary>
    /// Shown by OpenInfoQuest only for a quest at status 0, and hidden again by ActiveQuest once
    /// the quest is taken.
    /// </summary>
    public GameObject buttonAccept;
    /// <summary>
    /// Shown only for status 2 and hidden by GiveRewards after paying. GiveRewards does not check
    /// the status itself, so this button's visibility is the only thing that stops a second claim.
    /// </summary>
    public GameObject buttonReward;

    /// <summary>
    /// Detail panel texts. Most are filled through Traduccion. objective and rewardNum1 get numbers
    /// or progress strings that are the same in both languages, so they are set directly.
    /// </summary>
    public Text titleQuest;
    public Text infoQuest;
    public Text objective;
    public Text rewardTitle1;
    public Text rewardNum1;
    public Text rewardTitle2;

    /// <summary>
    /// Board animator whose controller is swapped between the two entries of animatorTablon. Both
    /// Start and GiveRewards choose entry 1 if any quest is at status 2, and entry 0 otherwise.
    /// </summary>
    public Animator animTablon;
    public RuntimeAnimatorController[] animatorTablon; //0 es la posición normal, 1 es la posición de completed

    /// <summary>
    /// Reward icons in the detail panel. OpenInfoQuest picks them from spriteRewards by a fixed
    /// index for each quest, and its default case leaves them as they were.
    /// </summary>
    public Image imgRewards;
    public Image imgRewards2;
    /// <summary>
    /// One status icon per quest index, matched to questCompleted by position. OpenQuestSelector
    /// loops over this array and reads questCompleted at the same index, so this array must not be
    /// longer than questCompleted.
    /// </summary>
    public Image[] imageQuestCompleted;

    /// <summary>
    /// Indexed directly by the status values 0 to 3, so it needs at least four entries.
    /// </summary>
    public Sprite[] spriteQuestIndicator;
    public Sprite[] spriteRewards;

    /// <summary>
    /// Index of the quest last opened in OpenInfoQuest. ActiveQuest and GiveRewards take their
    /// target from this field, not from a parameter. Called before any quest was opened, they act
    /// on the default 0, the daily quest.
    /// </summary>
    private int questSelected;
    /// <summary>
    /// Daily variant index, 0 to 13. It is only set in Start, and while the daily quest is active
    /// it is taken from questActiveNum.
    /// </summary>
    private int randomDaily;

    //statistics
    public GameObject objectMenuInventarioBehaviour;
    /// <summary>
    /// Fetched in Start. GiveRewards calls it to refresh the lobby currency texts after balances
    /// change.
    /// </summary>
    private MenuInventario scriptMenuInventarioBehaviour;
    public GameObject objectAPIBehaviour;
    /// <summary>
    /// Fetched in Start. ActiveQuest and GiveRewards use it to push the DataBase to the server
    /// after they change quest state.
    /// </summary>
    private APIManager scriptAPIBehaviour;
    // Use this for initialization
    void Start()
    {
        //statistics
        scriptMenuInventarioBehaviour = objectMenuInventarioBehaviour.gameObject.GetComponent<MenuInventario>();
        // Both lookups run before anything else in the game uses this object. If either component
        // is missing, the later calls in ActiveQuest and GiveRewards have no target.
        scriptAPIBehaviour = objectAPIBehaviour.gameObject.GetComponent<APIManager>();

        // ====================   CONTROL DE ERRORES  =============

        // si no hay misiones bidireccionales en cierta posición la incluyo por defecto
        if (DataBase.questCompleted[4] == 0) { DataBase.questCompleted[4] = 1; }
        if (DataBase.questCompleted[5] == 0) { DataBase.questCompleted[5] = 1; }
        if (DataBase.questCompleted[6] == 0) { DataBase.questCompleted[6] = 1; }
        if (DataBase.questCompleted[7] == 0) { DataBase.questCompleted[7] = 1; }
        if (DataBase.questCompleted[8] == 0) { DataBase.questCompleted[8] = 1; }
        if (DataBase.questCompleted[11] == 0) { DataBase.questCompleted[11] = 1; }
        if (DataBase.questCompleted[12] == 0) { DataBase.questCompleted[12] = 1; }
        if (DataBase.questCompleted[17] == 0) { DataBase.questCompleted[17] = 1; } // esta sólo tiene 1 unidireccional




        //estado inicial el tablón cerrado
        animTablon.runtimeAnimatorController = animatorTablon[0];

        // Si hay misiones completadas. La posición del tablón cambiará (animatorTablon[1])
        for (int i = 0; i < DataBase.questCompleted.Length; i++)
        {
            // The loop has no break, so it scans the whole array, but a single status-2 quest is
            // enough to end on the second controller. For statuses {3, 2, 1, 0} the board ends on
            // animatorTablon[1].
            if (DataBase.questCompleted[i] == 2)
            {
                animTablon.runtimeAnimatorController = animatorTablon[1];
            }
        }
        // inicializo el número random de la misión diaria
        if (DataBase.questCompleted[0] != 1)
        {
            // Unity's int Random.Range excludes its upper bound, so this gives 0 to 13, one of the
            // fourteen daily variants in OpenInfoQuest. A new variant is drawn on every start
            // unless the daily quest is at status 1, so an untaken or claimed daily can change
            // between sessions.
            randomDaily = Random.Range(0, 14);
        }
        else
        {
            // While the daily is active, ActiveQuest has stored the variant, not the quest index,
            // in questActiveNum. Reading it back here keeps the same daily task across sessions.
            randomDaily = DataBase.questActiveNum;
        }
    }

    //Abre el modo estantería, en el numer de quest le paso el número de misión en el iterador de la estantería 
    public void OpenQuestSelector(int numQuestSelector)
    {
        // Switches from the shelf to the selector view, shows the panel for the chosen button and
        // refreshes every status icon from questCompleted. The detail panel's visibility is not
        // changed here.
        objQuest.SetActive(true);
        objMenuQuest.SetActive(false); //quita el menu de estanteria

        //desactiva todos los textos
        for (int i = 0; i < scrollQuest.Length; i++)
        {
            // Every panel is hidden first, so exactly one stays visible even if a different
            // selector was open before.
            scrollQuest[i].SetActive(false);
        }
        //activa el texto correspondiente al botón correcto
        scrollQuest[numQuestSelector].SetActive(true);

        //indicador de la cuestión completada
        for (int i = 0; i < imageQuestCompleted.Length; i++)
        {
            // Each status from 0 to 3 maps to the same index in spriteQuestIndicator, and any
            // other value leaves the icon unchanged. The four checks are separate ifs, but at most
            // one can match a given value.
            if (DataBase.questCompleted[i] == 0)
            {
                imageQuestCompleted[i].sprite = spriteQuestIndicator[0];
            }

            if (DataBase.questCompleted[i] == 1)
            {
                imageQuestCompleted[i].sprite = spriteQuestIndicator[1];
            }

            if (DataBase.questCompleted[i] == 2)
            {
                imageQuestCompleted[i].sprite = spriteQuestIndicator[2];
            }

            if (DataBase.questCompleted[i] == 3)
            {
                imageQuestCompleted[i].sprite = spriteQuestIndicator[3];
            }
        }
        // Selector 0 opens the daily quest's details at once, so that view never shows an empty
        // panel. Other selectors open no details here.
        if (numQuestSelector == 0) { OpenInfoQuest(numQuestSelector); }
    }

    public void CloseQuestSelector()
    {
        // Returns to the shelf and also hides the detail panel, so the next OpenQuestSelector does
        // not show the previous quest's details unless it opens the daily.
        objMenuQuest.SetActive(true);
        objQuest.SetActive(false);
        objInfoQuest.SetActive(false);
    }

    //abre la información de la misión determinada
    public void OpenInfoQuest(int numQuest)
    {
        // Both buttons are hidden first, and at most one is shown again at the end, based on the
        // quest's status. A quest at status 1 or 3 shows neither.
        buttonAccept.SetActive(false);
        buttonReward.SetActive(false);
        if (DataBase.questCompleted[numQuest] == 3)
        {
            stamp.SetActive(true);
        }
        else { stamp.SetActive(false); }

        // GiveRewards reads this index too, so the reward paid always belongs to the quest last
        // shown in the panel.
        questSelected = numQuest; //engancho el número de misión para el botón de acceptar

        // The case number is the quest index used throughout DataBase. Its texts and reward
        // numbers must agree with the same case in GiveRewards, which holds the actual payout.
        switch (numQuest)
        {
            case 0: //--------------- MISIÓN DIARIA ---------------

                //una de las catorce misiones diarias
                switch (randomDaily)
                {
                    // The variant comes from randomDaily, but progress is always read from
                    // questInt[0], the daily quest's own slot, so all fourteen variants share one
                    // counter. For variant 2 with questInt[0] = 3, the objective reads "3/5".
                    case 0: // ES
                        Traduccion(titleQuest, "Pile of bones", "Pila de huesos");
                        Traduccion(infoQuest, "Kill 20 skeletons", "Mata a 20 esqueletos");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/20";
                        // Every daily variant shows the same reward, 3 summon stones and 250 gold,
                        // which matches what GiveRewards pays in case 0.
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 1: // ES
                        Traduccion(titleQuest, "Goblin extermination", "Exterminación goblin");
                        Traduccion(infoQuest, "Kill 20 goblins", "Mata a 20 goblins");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/20";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 2: // ES
                        Traduccion(titleQuest, "Are you sure?", "¿Estás seguro?");
                        Traduccion(infoQuest, "Kill 5 big goblins", "Mata a 5 goblins grandes");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/5";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 3: // ES
                        Traduccion(titleQuest, "Daily poison", "Veneno diario");
                        Traduccion(infoQuest, "Poison 10 enemies", "Envenena 10 enemigos");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/10";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 4: // ES
                        Traduccion(titleQuest, "First blood", "Primera sangre");
                        Traduccion(infoQuest, "Bleed 10 enemies", "Sangra 10 enemigos");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/10";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 5: // ES
                        Traduccion(titleQuest, "STR Trip", "Viaje STR");
                        Traduccion(infoQuest, "Complete 3 missions using a STR character", "Completa 3 misiones usando un personaje STR");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/3";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 6: // ES
                        Traduccion(titleQuest, "DEX Trip", "Viaje DEX");
                        Traduccion(infoQuest, "Complete 3 missions using a DEX character", "Completa 3 misiones usando un personaje DEX");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/3";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 7: // ES
                        Traduccion(titleQuest, "RNG Trip", "Viaje RNG");
                        Traduccion(infoQuest, "Complete 3 missions using a RNG character", "Completa 3 misiones usando un personaje RNG");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/3";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 8: // ES
                        Traduccion(titleQuest, "WIS Trip", "Viaje WIS");
                        Traduccion(infoQuest, "Complete 3 missions using a WIS character", "Completa 3 misiones usando un personaje WIS");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/3";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    // Variants 9 to 13 have a target of 1, so the counter only shows whether the
                    // single event has happened yet.
                    case 9:
                        Traduccion(titleQuest, "Perfect", "Perfecto");
                        Traduccion(infoQuest, "Complete 1 mission without anyone dying", "Completa 1 misión sin que muera nadie");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/1";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 10:
                        Traduccion(titleQuest, "Exhumer", "Exhumador");
                        Traduccion(infoQuest, "Steal 150g and disgrace the skeleton knight", "Roba 150g y deshonra al caballero esqueleto");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/1";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 11:
                        Traduccion(titleQuest, "Pure skill", "Habilidad pura");
                        Traduccion(infoQuest, "Try to open the chest without taking damage", "Intenta abrir el cofre sin recibir daño");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/1";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 12: // ES
                        Traduccion(titleQuest, "Run!", "Corre!");
                        Traduccion(infoQuest, "Try to escape from the ambush", "Intenta huir de la emboscada");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/1";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                    case 13: // ES
                        Traduccion(titleQuest, "I need healing!", "¡Necesito curación!");
                        Traduccion(infoQuest, "Beg the magician and he heals you", "Suplica al mago y que te cure");
                        objective.text = (DataBase.questInt[numQuest]).ToString() + "/1";
                        Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                        rewardNum1.text = "3";
                        Traduccion(rewardTitle2, "250 Gold", "250 Oro");
                        imgRewards.sprite = spriteRewards[1];
                        imgRewards2.sprite = spriteRewards[0];
                        break;
                }

                break;
            // Non-daily quests read their own questInt slot for progress. A single reward goes in
            // rewardTitle1, rewardTitle2 is blanked, and imgRewards2 is always set to
            // spriteRewards[8].
            case 1: //--------------- MISIÓN DE COMBATE 1 ---------------            
                Traduccion(titleQuest, "Bone extermination", "Exterminación ósea");
                Traduccion(infoQuest, "Kill 20 skeletons in the mountain", "Mata a 20 esqueletos en la montaña");
                // The count is not capped. With questInt[1] = 12 the text reads "12/20", and a
                // count of 25 would show as "25/20".
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/20";
                Traduccion(rewardTitle1, "500 Gold", "500 Oro");
                // rewardNum1 is blank because the gold amount is already part of the title text.
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 2: //--------------- MISIÓN DE COMBATE 3 ---------------            
                Traduccion(titleQuest, "Goblin extermination", "Exterminación goblin");
                Traduccion(infoQuest, "Kill 40 goblins in the mountain", "Mata a 40 goblins en la montaña");
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/40";
                Traduccion(rewardTitle1, "1000 Gold", "1000 Oro");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 3: //--------------- MISIÓN DE UTILIZACIÓN DE LOS MAPAS ---------------
                Traduccion(titleQuest, "Who needs a map?", "¿Quién necesita un mapa?");
                Traduccion(infoQuest, "Use a combat map and treasures map in the same game", "Utiliza un mapa de combate y tesoros en la misma partida");
                // Quests without a counter blank the objective. Their progress shows only through
                // the status icon, the stamp and the buttons.
                objective.text = "";
                Traduccion(rewardTitle1, "1100 Gold", "1100 Oro");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 4: //--------------- MISIÓN DE SUBIDA DE NIVEL 1 ---------------
                Traduccion(titleQuest, "Leveling up!", "¡Subir de nivel!");
                Traduccion(infoQuest, "Level up a total of 20 levels among all your allies", "Sube un total de 20 niveles entre todos tus aliados");
                objective.text = "";
                Traduccion(rewardTitle1, "Scrolls set", "Set de pergaminos");
                // The set is shown as one item, but GiveRewards case 4 adds one to each of three
                // currency slots.
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[2];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 5: //--------------- MISIÓN DE SUBIDA DE NIVEL 3 ---------------
                Traduccion(titleQuest, "Train to win", "Entrena para ganar");
                Traduccion(infoQuest, "Upgrade one of your allies to level 10", "Mejora uno de tus aliados al nivel 10");
                objective.text = "";
                Traduccion(rewardTitle1, "Books set", "Set de libros");
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[3];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 6: //--------------- MISIÓN ESTRELLAS ---------------
                Traduccion(titleQuest, "Star Collector", "Coleccionista de estrellas");
                Traduccion(infoQuest, "Get 30 stars", "Obten 30 estrellas");
                objective.text = "";
                Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                // The 25 here matches the currency[1] += 25 in GiveRewards case 6. The same
                // pairing holds for cases 7, 11 and 12.
                rewardNum1.text = "25";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[1];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 7: //--------------- MISIÓN ASCENDER ---------------
                Traduccion(titleQuest, "The great ascension", "La gran ascensión");
                Traduccion(infoQuest, "Ascend an ally", "Asciende un aliado");
                objective.text = "";
                Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                rewardNum1.text = "25";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[1];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 8: //--------------- MISIÓN COMBO EXPERIENCIA ---------------
                Traduccion(titleQuest, "Wombo Combo", "Wombo Combo");
                Traduccion(infoQuest, "Train an ally with experience combo 5 times", "Entrena un aliado con combo de experiencia 5 veces");
                // Counter with a target of 5, read from questInt[8]. Like every counter here, it
                // is not clamped to the target.
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/5";
                Traduccion(rewardTitle1, "1000 Gold", "1000 Oro");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 9: //--------------- MISIÓN VENENOS ---------------
                Traduccion(titleQuest, "Posion", "Veneno");
                Traduccion(infoQuest, "Poison 10 enemies", "Envenena a 10 enemigos");
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/10";
                Traduccion(rewardTitle1, "500 Gold", "500 Oro");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 10: //--------------- MISIÓN SANGRE ---------------
                Traduccion(titleQuest, "Blood", "Sangre");
                Traduccion(infoQuest, "Bleed 10 enemies", "Sangra a 10 enemigos");
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/10";
                Traduccion(rewardTitle1, "500 Gold", "500 Oro");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[0];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 11: //--------------- MISIÓN ORO DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "Money, Money, Money!", "¡Dinero, Dinero, Dinero!");
                Traduccion(infoQuest, "Get 10000 gold in total", "Obten 10000 de oro en total");
                objective.text = "";
                Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                rewardNum1.text = "25";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[1];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 12: //--------------- MISIÓN INVOCACIONES DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "The invocator", "El invocador");
                Traduccion(infoQuest, "Make 10 invocations of 5", "Realiza 10 invocaciones de 5");
                objective.text = (DataBase.questInt[numQuest]).ToString() + "/10";
                Traduccion(rewardTitle1, "Summon Stone", "Piedra de Invocación");
                rewardNum1.text = "25";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[1];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 13: //--------------- MISIÓN NO DESHONRAR DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "The honored", "El honrado");
                Traduccion(infoQuest, "Do not dishonor the forgotten skeleton knight", "No deshonres al caballero esqueleto olvidado");
                objective.text = "";
                // As with the scroll and book sets, one listed set becomes three separate currency
                // increments in GiveRewards.
                Traduccion(rewardTitle1, "Set wisdom de exp", "Set sabiduria de exp");
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[4];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 14: //--------------- MISIÓN ABRIR CON FUERZA DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "Ah! That hurts!", "Ah! ¡Eso duele!");
                Traduccion(infoQuest, "Open the chest with all your strength", "Abre el cofre con todas tus fuerzas");
                objective.text = "";
                Traduccion(rewardTitle1, "Set strength de exp", "Set fuerza de exp");
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[5];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 15: //--------------- MISIÓN SER MAS ORGULLOSO DE MI DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "I am even more proud", "Soy más orgulloso");
                Traduccion(infoQuest, "Ignore the proud magician", "Ignora al mago orgulloso");
                objective.text = "";
                Traduccion(rewardTitle1, "Set range de exp", "Set rango de exp");
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[6];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 16: //--------------- MISIÓN LUCHAR DESBLOQUEA MATERIAL ---------------
                Traduccion(titleQuest, "Ready to Fight", "Listo para pelear");
                Traduccion(infoQuest, "Face the ambush", "Enfréntate a la emboscada");
                objective.text = "";
                Traduccion(rewardTitle1, "Set dexterity de exp", "Set destreza de exp");
                rewardNum1.text = "1";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[7];
                imgRewards2.sprite = spriteRewards[8];
                break;
            case 17: //--------------- MISIÓN 2º BANNER DE INVOCACIÓN ---------------
                Traduccion(titleQuest, "Second part", "Segunda parte");                
                Traduccion(infoQuest, "Complete level 10 on any difficulty", "Completa el nivel 10 en cualquier dificultad");
                objective.text = "";
                // Only a label is set. GiveRewards case 17 adds no currency and only marks the
                // quest as claimed.
                Traduccion(rewardTitle1, "2º Summon Banner", "2º Banner de Invocación");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                imgRewards.sprite = spriteRewards[1];
                imgRewards2.sprite = spriteRewards[8];
                break;
            // An index above 17 blanks the texts but leaves both reward images from the last quest
            // shown, and questSelected still takes that index.
            default:
                Traduccion(titleQuest, "", "");
                Traduccion(infoQuest, "", "");
                objective.text = "";
                Traduccion(rewardTitle1, "", "");
                rewardNum1.text = "";
                Traduccion(rewardTitle2, "", "");
                break;
        }
        objInfoQuest.SetActive(true);

        // Accept is offered only at status 0 and the reward only at status 2. OpenInfoQuest never
        // changes the status itself.
        if (DataBase.questCompleted[numQuest] == 0)
        {
            buttonAccept.SetActive(true);
        }

        if (DataBase.questCompleted[numQuest] == 2)
        {
            buttonReward.SetActive(true);
        }
    }

    // ACTIVACIÓN DE LA QUEST QUE HAYAS SELECCIONADO.
    public void ActiveQuest()
    {
        //evitar que coja dos misiones activas. Resetea el resto de misiones
        if (DataBase.questCompleted[0] == 1)
        {
            // Any quest at status 1 among these ten indices goes back to 0 with the default icon,
            // so at most one of them is active after this method. Indices 4 to 8, 11, 12 and 17
            // are not in this list and stay as they are.
            DataBase.questCompleted[0] = 0;
            imageQuestCompleted[0].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[1] == 1)
        {
            DataBase.questCompleted[1] = 0;
            imageQuestCompleted[1].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[2] == 1)
        {
            DataBase.questCompleted[2] = 0;
            imageQuestCompleted[2].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[3] == 1)
        {
            DataBase.questCompleted[3] = 0;
            imageQuestCompleted[3].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[9] == 1)
        {
            DataBase.questCompleted[9] = 0;
            imageQuestCompleted[9].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[10] == 1)
        {
            DataBase.questCompleted[10] = 0;
            imageQuestCompleted[10].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[13] == 1)
        {
            DataBase.questCompleted[13] = 0;
            imageQuestCompleted[13].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[14] == 1)
        {
            DataBase.questCompleted[14] = 0;
            imageQuestCompleted[14].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[15] == 1)
        {
            DataBase.questCompleted[15] = 0;
            imageQuestCompleted[15].sprite = spriteQuestIndicator[0];
        }
        if (DataBase.questCompleted[16] == 1)
        {
            DataBase.questCompleted[16] = 0;
            imageQuestCompleted[16].sprite = spriteQuestIndicator[0];
        }

        //asigna la misión a completed y a activa en la misión seleccionada
        DataBase.questActiveNum = questSelected;
        // The resets run first so they cannot undo this write. Re-accepting a quest that was
        // already at 1 clears it above and sets it back to 1 here.
        DataBase.questCompleted[DataBase.questActiveNum] = 1;

        // questCompleted[0] can only be 1 here when questSelected is 0, because any earlier 1 was
        // cleared above. In that case questActiveNum is replaced by the daily variant: accepting
        // the daily with randomDaily = 7 stores 7, which Start reads back. For any other quest,
        // questActiveNum keeps the quest index.
        if (DataBase.questCompleted[0] == 1)
        {
            DataBase.questActiveNum = randomDaily;
        }
        //imagen de misión activa
        imageQuestCompleted[questSelected].sprite = spriteQuestIndicator[1];

        // Guardo el DataBase en el servidor
        scriptAPIBehaviour.ForcePostOnLobby();
        //quitar el botón de get quest
        buttonAccept.SetActive(false);
    }

    //Input de traducción
    void Traduccion(Text texto, string english, string spanish)
    {
        // Only a Spanish system language picks the Spanish string. English and every other
        // language fall back to English, so the English branch and the default branch give the
        // same result.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                texto.text = english;
                break;
            case SystemLanguage.Spanish:
                texto.text = spanish;
                break;
            default:
                texto.text = english;
                break;
        }
    }

    // RECOGE LA RECOMPENSA DE LOS MAPAS
    public void GiveRewards()
    {
        // Pays by questSelected without checking the status, relying on the reward button being
        // shown only at status 2. Each case adds its reward to DataBase.currency and sets the
        // status to 3. An index outside 0 to 17 changes neither currency nor status.
        switch (questSelected)
        {
            case 0: //misión diaria
                // Slot 1 takes the summon stone count and slot 0 the gold, matching the 3 and 250
                // shown for every daily variant. The payout is the same whichever variant was
                // active.
                DataBase.currency[1] = DataBase.currency[1] + 3;
                DataBase.currency[0] = DataBase.currency[0] + 250;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 1: //misión 1
                DataBase.currency[0] = DataBase.currency[0] + 500;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 2: //misión 3
                DataBase.currency[0] = DataBase.currency[0] + 1000;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 3: //misión 6
                DataBase.currency[0] = DataBase.currency[0] + 1100;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 4: //misión pergamino
                // Three consecutive slots each gain one. Cases 5 and 13 to 16 follow the same
                // pattern over their own ranges of three slots.
                DataBase.currency[55]++;
                DataBase.currency[56]++;
                DataBase.currency[57]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 5: //misión libros
                DataBase.currency[58]++;
                DataBase.currency[59]++;
                DataBase.currency[60]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 6: //misión estrellas
                DataBase.currency[1] += 25;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 7: //misión ascender
                DataBase.currency[1] += 25;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 8: //misión combo de experiencia
                DataBase.currency[0] += 1000;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 9: //misión veneno
                DataBase.currency[0] = DataBase.currency[0] + 500;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 10: //misión sangre
                DataBase.currency[0] = DataBase.currency[0] + 500;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 11: //misión oro
                DataBase.currency[1] += 25;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 12: //misión invocacion
                DataBase.currency[1] += 25;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 13: //mision no deshonrar
                DataBase.currency[52]++;
                DataBase.currency[53]++;
                DataBase.currency[54]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 14: //misión impacto
                DataBase.currency[43]++;
                DataBase.currency[44]++;
                DataBase.currency[45]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 15: //misión reto
                DataBase.currency[49]++;
                DataBase.currency[50]++;
                DataBase.currency[51]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 16: //congelar
                DataBase.currency[46]++;
                DataBase.currency[47]++;
                DataBase.currency[48]++;
                DataBase.questCompleted[questSelected] = 3;
                break;
            case 17: //2º Banner de invocación
                // No balance changes here; only the status moves to 3.
                DataBase.questCompleted[questSelected] = 3;
                break;
        }

        //statistics
        scriptMenuInventarioBehaviour.ActuTextCurrencyLobby();
        //estado inicial el tablón cerrado
        animTablon.runtimeAnimatorController = animatorTablon[0];
        // The stamp is shown whichever case matched, even for an index the switch did not handle.
        stamp.SetActive(true);
        // Si quedan misiones completadas. La posición del tablón cambiará (animatorTablon[1])
        for (int i = 0; i < DataBase.questCompleted.Length; i++)
        {
            // The board was reset to entry 0 just above and is rescanned here. Claiming the last
            // status-2 quest therefore returns it to animatorTablon[0], while another quest still
            // at 2 keeps it on animatorTablon[1].
            if (DataBase.questCompleted[i] == 2)
            {
                animTablon.runtimeAnimatorController = animatorTablon[1];
            }
        }
        //imagen de misión completada y recogida de recompensa
        imageQuestCompleted[questSelected].sprite = spriteQuestIndicator[3];
        // Guardo el DataBase en el servidor
        scriptAPIBehaviour.ForcePostOnLobby();
        //quitar el botón de get reward
        buttonReward.SetActive(false);
    }
}
