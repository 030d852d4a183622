/*
 * Runs a scripted walkthrough of the hub. Start fills two 34-entry text tables, copies the Spanish
 * one into textosTutorial when the system language is Spanish and the English one otherwise, and
 * launches the walkthrough when DataBase.allySlotId[1] is not 2. EventoTutorial is a step machine
 * keyed by counter. Each call hides every tutorial button and arrow, then runs the step for the
 * current counter value: it may set text on one of two panels, open hub menus, or drive the ally,
 * guardian, invocation and quest managers. It then shows that step's button and increments
 * counter, so steps advance one per call. ButtonActiveTutorial rewinds counter to 0 to replay from
 * the first step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Hub panels opened by individual steps. m_Tutorial is the only one this class also
    /// deactivates (steps 17 and 34); the others it uses are only activated.
    /// </summary>
    public GameObject m_Tutorial;
    public GameObject m_Allies;
    public GameObject m_Kepper;
    public GameObject m_Selecmap;
    public GameObject m_Inventory;
    public GameObject m_Invocation;
    public GameObject m_Shop;
    public GameObject m_BuyItems;
    public GameObject m_Options;
    public GameObject m_Quest;

    /// <summary>
    /// imageTutorial with textTutorial form the first text panel, and imageTutorial2 with
    /// textTutorial2 the second. Steps 16, 21 to 24 and 29 to 32 write to the second panel; every
    /// other step that sets text uses the first.
    /// </summary>
    public GameObject imageTutorial;
    public GameObject imageTutorial2;
    public GameObject sceneMap;
    public GameObject sceneCombat;
    /// <summary>
    /// Indexed by step number. Steps 0 to 33 each show buttonsTutorial[counter], so at least 34
    /// entries are needed; step 34 shows none.
    /// </summary>
    public GameObject[] buttonsTutorial;
    /// <summary>
    /// Also indexed by step number, but only some steps show an arrow (none for 0, 8, 10 to 12, 14,
    /// 20, 23, 24, 26, 28, 30 and 33). Those slots may be null because the hide loop skips nulls.
    /// The highest index any step uses is 32.
    /// </summary>
    public GameObject[] arrows;
    public Text textTutorial;
    public Text textTutorial2;
    /// <summary>
    /// Number of the step the next EventoTutorial call runs. It is incremented after every call,
    /// including calls past the final step.
    /// </summary>
    private int counter = 0;
    /// <summary>
    /// Sized to steps 0 to 33. Step 34 ends the walkthrough and reads no text.
    /// </summary>
    private string[] textosTutorial = new string[34];
    private string[] textosTutorialENG = new string[34];
    private string[] textosTutorialESP = new string[34];

    public GameObject buttonsManagerScript;
    ButtonsManager buttonsManager;
    public GameObject menuAlliesManagerScript;
    MenuAlliesManager menuAlliesManager;
    public GameObject menuKepperManagerScript;
    MenuKepperManager menuKepperManager;
    public GameObject invocationManagerScript;
    InvocationManager invocationManager;
    public GameObject questBehaviourScript;
    QuestBehaviour questBehaviour;
    void Start()
    {
        // Each referenced object must carry the named component. The steps call into all five, and
        // questBehaviour, for example, is used at step 23.
        buttonsManager = buttonsManagerScript.gameObject.GetComponent<ButtonsManager>();
        menuAlliesManager = menuAlliesManagerScript.gameObject.GetComponent<MenuAlliesManager>();
        menuKepperManager = menuKepperManagerScript.gameObject.GetComponent<MenuKepperManager>();
        invocationManager = invocationManagerScript.gameObject.GetComponent<InvocationManager>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Entry i is the text for step i, so both language tables must keep the same indices for
        // the steps to line up.
        textosTutorialENG[0] = "This is No Man's Land. Recruit allies, get stronger and travel through the sacred tree.";
        textosTutorialESP[0] = "Esto es Tierra de nadie. Reclutarás aliados, los fortalecerás y viajarás a través del árbol sagrado.";

        textosTutorialENG[1] = "Here you can organize your allies' team.";
        textosTutorialESP[1] = "Aquí podrás organizar tu equipo de aliados.";

        textosTutorialENG[2] = "Click on the Brute to see his stats and to equip it.";
        textosTutorialESP[2] = "Pulsa encima del Bruto para ver sus estadísticas y poder equiparlo.";

        // Empty entries belong to steps that also hide the panel image, leaving only the arrow,
        // the button and whatever menu the step opened.
        textosTutorialENG[3] = "";
        textosTutorialESP[3] = "";

        textosTutorialENG[4] = "Make the Brute leader to activate his passive. You can make leader to any ally.";
        textosTutorialESP[4] = "Haz líder al Bruto para activar la pasiva de líder. Puedes liderar con cualquier aliado.";

        textosTutorialENG[5] = "";
        textosTutorialESP[5] = "";

        textosTutorialENG[6] = "I am the Tree Guardian. I will help you improving your allies in all aspects.";
        textosTutorialESP[6] = "Soy la Guardiana del Árbol. Podré ayudarte mejorando los aliados en todos los aspectos.";

        textosTutorialENG[7] = "";
        textosTutorialESP[7] = "";

        textosTutorialENG[8] = "Combining experience objects you can train your allies.";
        textosTutorialESP[8] = "Combinando objetos de experiencia puedes entrenar a tus aliados.";

        textosTutorialENG[9] = "";
        textosTutorialESP[9] = "";

        textosTutorialENG[10] = "Here you can see all the rewards that you will get after training your allies.";
        textosTutorialESP[10] = "Aquí podrás ver todas las recompensas que obtendrás al entrenar a tus aliados.";

        textosTutorialENG[11] = "Fighting you will get medals to promote and strengthen your allies.";
        textosTutorialESP[11] = "Luchando obtendrás medallas para ascender y fortalecer a tus aliados.";

        textosTutorialENG[12] = "Using orbs to improve the allies' skills.";
        textosTutorialESP[12] = "Utilizando orbes podrás mejorar las habilidades de tus aliados.";

        textosTutorialENG[13] = "";
        textosTutorialESP[13] = "";

        textosTutorialENG[14] = "Here you can see detailed information of the skills.";
        textosTutorialESP[14] = "Aquí puedes ver información detallada de las habilidades.";

        textosTutorialENG[15] = "In the Altar you can invoke new allies.";
        textosTutorialESP[15] = "En el Altar invocarás nuevos aliados.";

        textosTutorialENG[16] = "Invoke a new ally. The first time it will be free.";
        textosTutorialESP[16] = "Invoca un nuevo aliado. Por ser la primera vez será gratis.";

        textosTutorialENG[17] = "Using these arrows you will see all the invocation banners.";
        textosTutorialESP[17] = "Utilizando estas flechas podrás ver todos los banners de invocación.";

        textosTutorialENG[18] = "";
        textosTutorialESP[18] = "";

        textosTutorialENG[19] = "This chest contains all of your objects.";
        textosTutorialESP[19] = "Este baúl contiene todos tus objetos.";

        textosTutorialENG[20] = "";
        textosTutorialESP[20] = "";

        textosTutorialENG[21] = "On the quest board you can start missions to get rewards.";
        textosTutorialESP[21] = "En el tablón de misiones podrás iniciar misiones para obtener recompensas.";

        textosTutorialENG[22] = "";
        textosTutorialESP[22] = "";

        textosTutorialENG[23] = "Here you will see all the active and passive missions related to the first realm.";
        textosTutorialESP[23] = "Aquí podrás ver todas las misiones activas y pasivas relacionadas con el primer reino.";

        textosTutorialENG[24] = "You can only have one active mission at a time. Passives are completed automatically.";
        textosTutorialESP[24] = "Sólo podrás tener una misión activa a la vez. Las pasivas se completan automáticamente.";

        textosTutorialENG[25] = "This door will take you to new realms.";
        textosTutorialESP[25] = "Esta puerta te llevará a nuevos reinos.";

        textosTutorialENG[26] = "Here you can select the realm, the level and its difficulty,";
        textosTutorialESP[26] = "Aquí podrás seleccionar el reino, el nivel y su dificultad";

        textosTutorialENG[27] = "";
        textosTutorialESP[27] = "";

        textosTutorialENG[28] = "In the Store you can buy objects that will help you in this mission.";
        textosTutorialESP[28] = "En el Almacén podrás comprar objetos que te ayudarán en esta misión.";

        textosTutorialENG[29] = "This badge represents your team. You can move by clicking on the adjacent boxes.";
        textosTutorialESP[29] = "Esta insignia representa tu equipo. Podrás moverte pulsando por las casillas adyacentes.";

        textosTutorialENG[30] = "Along the way you will find events: Combats, Loot, Traps and Secrets.";
        textosTutorialESP[30] = "Durante el camino encontrarás eventos: Combates, Botines, Trampas y Secretos.";

        textosTutorialENG[31] = "The combat is turn-based strategy. This indicator shows who are the objectives.";
        textosTutorialESP[31] = "El combate está basado en estrategia por turnos. Este indicador señala quién debe atacar.";

        textosTutorialENG[32] = "When you press an ability you can choose your objectives by this indicator.";
        textosTutorialESP[32] = "Cuando pulsas una habilidad podrás elegir tus objetivos señalados por este indicador.";

        textosTutorialENG[33] = "If you want to repeat the tutorial, you can do it from the Options menu.";
        textosTutorialESP[33] = "Si quieres repetir el tutorial, podrás hacerlo desde el menú de Opciones.";

        // The language cannot change within the loop, so every entry comes from one table. Any
        // language other than Spanish gets English.
        for (int i = 0; i < textosTutorial.Length; i++)
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English: textosTutorial[i] = textosTutorialENG[i]; break;
                case SystemLanguage.Spanish: textosTutorial[i] = textosTutorialESP[i]; break;
                default: textosTutorial[i] = textosTutorialENG[i]; break;
            }
        }

        // Start runs on each load of this scene. While allySlotId[1] differs from 2, the 5000 and
        // 50 are added to currency[0] and currency[1] every time, and the walkthrough begins again
        // at step 0, since counter starts at 0 on a new component.
        if (DataBase.allySlotId[1] != 2)
        {
            DataBase.currency[0] += 5000;
            DataBase.currency[1] += 50;
            m_Tutorial.SetActive(true);
            EventoTutorial();
        }
    }
    void Update()
    {

    }
    /// <summary>
    /// Clearing every button and arrow first means only the current step's controls stay visible,
    /// so no step has to undo what the previous one showed.
    /// </summary>
    public void EventoTutorial()
    {
        for (int i = 0; i < buttonsTutorial.Length; i++)
        {
            buttonsTutorial[i].SetActive(false);
        }
        for (int i = 0; i < arrows.Length; i++)
        {
            if(arrows[i] != null)
            {
                arrows[i].SetActive(false);
            }
        }
        // Once counter is above 34, no case matches, so further calls only hide the controls and
        // bump counter.
        switch (counter)
        {
            case 0:
                m_Tutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 1:
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 2:
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_Allies.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            // Step 3 sets no text, so textTutorial keeps step 2's text while its image is hidden
            // and the info for ally 0 opens.
            case 3:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                menuAlliesManager.ButtonOpenInfo(0);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 4:
                // The leader index is cleared to -1 before the scripted ButtonEquip, and step 5
                // then calls ButtonMakeLeader.
                DataBase.allyLeader = -1;
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuAlliesManager.ButtonEquip();
                buttonsTutorial[counter].SetActive(true);
                break;

            case 5:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                menuAlliesManager.ButtonMakeLeader();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 6:
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                // ButtonHome is called when the walkthrough moves to a new hub area (steps 6, 15,
                // 19, 21, 25 and 29). That area's menu opens in the following step, or in the same
                // step for 29, where sceneMap is shown.
                buttonsManager.ButtonHome();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 7:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_Kepper.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 8:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                // Steps 8 to 14 open guardian sub-panels through MenuKepperManager, passing index
                // 0 wherever an index is taken.
                menuKepperManager.ButtonOpenInfo(0);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 9:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 10:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.OpenInfoLevelRewards();
                buttonsTutorial[counter].SetActive(true);
                break;

            case 11:
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.ButtonOpenInfoInfoAscend();
                buttonsTutorial[counter].SetActive(true);
                break;

            case 12:
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.ButtonOpenInfoSpell();
                buttonsTutorial[counter].SetActive(true);
                break;

            case 13:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 14:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                menuKepperManager.OpenInfoSpell(0);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 15:
                // Puts the invocation screen on banner 0, sets its sprite and hides the lock image
                // before step 16 opens the Altar.
                invocationManager.bannerActive = 0;
                invocationManager.bannerImg.sprite = invocationManager.bannerSprites[invocationManager.bannerActive];
                invocationManager.imgLocked.SetActive(false);
                
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 16:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                m_Invocation.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 17:
                imageTutorial.SetActive(true);
                imageTutorial2.SetActive(false);
                arrows[counter].SetActive(true);
                // The overlay is switched off while the three ButtonInvocationTutorial calls (0,
                // 1, 2) run, and switched back on before the step's text is set.
                m_Tutorial.SetActive(false);
                invocationManager.ButtonInvocationTutorial(0);
                invocationManager.ButtonInvocationTutorial(1);
                invocationManager.ButtonInvocationTutorial(2);
                m_Tutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 18:
                arrows[counter].SetActive(true);
                imageTutorial.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                invocationManager.SelectBanner(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 19:
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();

                // Step 18 called SelectBanner(true). This returns to banner 0 with its sprite and
                // the lock image hidden before the inventory step.
                invocationManager.bannerActive = 0;
                invocationManager.bannerImg.sprite = invocationManager.bannerSprites[invocationManager.bannerActive];
                invocationManager.imgLocked.SetActive(false);

                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 20:
                imageTutorial.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                m_Inventory.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 21:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                arrows[counter].SetActive(true);
                buttonsManager.ButtonHome();
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 22:
                imageTutorial2.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                m_Quest.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 23:
                imageTutorial2.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                // Opens the quest selector with argument 1. Step 24 then only changes the text and
                // image.
                questBehaviour.OpenQuestSelector(1);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 24:
                imageTutorial2.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 25:
                imageTutorial2.SetActive(false);
                imageTutorial.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsManager.ButtonHome();
                buttonsTutorial[counter].SetActive(true);
                break;

            case 26:
                textTutorial.text = textosTutorial[counter];
                m_Selecmap.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 27:
                imageTutorial.SetActive(false);
                arrows[counter].SetActive(true);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 28:
                imageTutorial.SetActive(true);
                textTutorial.text = textosTutorial[counter];
                m_BuyItems.SetActive(true);
                buttonsTutorial[counter].SetActive(true);
                break;

            case 29:
                imageTutorial.SetActive(false);
                imageTutorial2.SetActive(true);
                buttonsManager.ButtonHome();
                // sceneMap and sceneCombat are shown in turn. Step 31 swaps the map for combat,
                // and step 33 hides both before the closing text.
                sceneMap.SetActive(true);
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 30:
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 31:
                arrows[counter].SetActive(true);
                sceneMap.SetActive(false);
                sceneCombat.SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 32:
                arrows[counter].SetActive(true);
                textTutorial2.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 33:
                imageTutorial2.SetActive(false);
                imageTutorial.SetActive(true);
                sceneMap.SetActive(false);
                sceneCombat.SetActive(false);
                textTutorial.text = textosTutorial[counter];
                buttonsTutorial[counter].SetActive(true);
                break;

            case 34:
                // Final step: hides the overlay and shows no button. counter moves on to 35, past
                // every case.
                m_Tutorial.SetActive(false);
                break;
        }
        // Incremented after the switch, so once a call returns, the step just run is counter - 1.
        counter++;
    }

    public void ButtonActiveTutorial()
    {
        // Calls ButtonUnequip before replaying, the counterpart of the ButtonEquip call in step 4.
        // counter returns to 0 so the next EventoTutorial runs step 0, which also shows the
        // overlay.
        menuAlliesManager.ButtonUnequip();
        m_Tutorial.SetActive(true);
        counter = 0;
        EventoTutorial();
    }
}
