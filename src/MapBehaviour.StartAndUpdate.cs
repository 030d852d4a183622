/*
 * Sets up the map scene and runs its per-frame loop. On Start it records the scene and clears the
 * combat and popup flags. Only when ButtonsManager.sceneLobby is set does it reset the run's
 * shared DataBase state, pick the boss slot from the GameObject's name, seed ally HP from
 * InitManager.allies and apply the leader's passive, then clear that flag. Every Start then
 * redraws the player marker, portraits and HP labels and opens the current slot through ButtonMap.
 * Each frame reveals popup contents once their background is fully opaque, and a raised combat
 * flag shows the overlay for one second before loading the "Game" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class MapBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Written on every Start, before the lobby check, so DataBase.lastSceneLoaded names this
        // scene whether or not the level reset below runs.
        DataBase.lastSceneLoaded = "Map";
        // GetComponent returns null when objectQuestBehaviour carries no GameQuestBehaviour, so
        // that object must have one for later uses of scriptQuestBehaviour.
        this.scriptQuestBehaviour = this.objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();

        // Iniciar combate sin activar
        flag = true;
        // Both combat flags start false, so ControlCombats does nothing until something raises
        // one. The timers start at 0, so the one-second overlay counts from the frame a flag is
        // raised.
        combate = false;
        bossFinal = false;
        combateTimer = 0;
        bossFinalTimer = 0;
        // Both popup flags start false, so EventsBG reveals nothing until a popup is opened.
        obtainedItemFlag = false;
        eventFlag = false;

        // The whole level reset runs only while ButtonsManager.sceneLobby is true, and it clears
        // that flag at its end. Any later Start without the flag skips this block and only redraws
        // from the state already held.
        if (ButtonsManager.sceneLobby)
        {
            #region INIT LEVEL AND BOSS FIGHT SLOT
            // Picks the boss box index from this GameObject's name. Three levels use the last box:
            // with 20 boxes, bossSlot becomes 19. The fixed indexes must be below boxes.Length. A
            // name not listed leaves bossSlot as it was.
            switch (this.gameObject.name)
            {
                case "LevelS01":
                    this.bossSlot = boxes.Length - 1;
                    break;
                case "LevelS02":
                    this.bossSlot = boxes.Length - 1;
                    break;
                case "LevelS03":
                    this.bossSlot = 18;
                    break;
                case "LevelS04":
                    this.bossSlot = 14;
                    break;
                case "LevelS05":
                    this.bossSlot = 15;
                    break;
                case "LevelM01":
                    this.bossSlot = boxes.Length - 1;
                    break;
                case "LevelM02":
                    this.bossSlot = 25;
                    break;
                case "LevelM03":
                    this.bossSlot = 29;
                    break;
                case "LevelM04":
                    this.bossSlot = 29;
                    break;
                case "LevelM05":
                    this.bossSlot = 24;
                    break;
            }
            #endregion

            #region INIT LEVEL STATE
            // Estado de bufos
            int num = 0;
            // All seven buff values are zeroed here because AllyPassives, called further down,
            // sets some of them to fixed amounts. This reset must come first, or it would wipe the
            // leader's bonus.
            DataBase.noCombatAfterEvent = num;
            DataBase.combatAfterEvent = num;
            DataBase.extraLoot = num;
            DataBase.healAfterLoot = num;
            DataBase.extraGold = num;
            DataBase.lessDmgTrap = num;
            DataBase.avoidTrap = num;
            // Zeroed for the same reason: several leader passives set healingIncrease to the
            // leader's Passive value.
            DataBase.healingIncrease = 0;
            // One flag per party slot, 0 to 3, all starting false at the beginning of the level.
            DataBase.alliesDeadOnce = new bool[4];
            DataBase.alliesDeadOnce[0] = false;
            DataBase.alliesDeadOnce[1] = false;
            DataBase.alliesDeadOnce[2] = false;
            DataBase.alliesDeadOnce[3] = false;

            // Iniciando estado de loot
            DataBase.trashItems = new int[0];
            DataBase.expItems = new int[0];
            DataBase.ascendItems = new int[0];
            // Each loot array ends up as a new zero-filled array of counters, with 15, 18 and 21
            // entries, so nothing gathered in an earlier run carries over.
            DataBase.trashItems = new int[15];
            DataBase.expItems = new int[18];
            DataBase.ascendItems = new int[21];

            // Iniciando estado de experiencia del mapa
            DataBase.experience = 0;

            // Iniciando slots de eventos en el mapa
            eventSlotsId = new int[0];

            // Iniciando lista de IDs de los slots
            eventSlotsId = new int[this.boxes.Length];
            // Runs only after eventSlotsId has been given one entry per box, so every box index
            // has a slot in the array.
            InitFunctEvents();

            // Se pone la llave en el slot 1, y se desactivan los demas
            btnMap = 0;
            // -1 lies outside every box index. DesactiveBoxes gets btnMap + 1, which is 1 here.
            btnMapAnterior = -1;
            DesactiveBoxes(btnMap + 1);

            //Iniciando Hp aliados en Metamon Mansion
            DataBase.alliesAlive = new int[4];
            // Every entry is set to -1 first, then the loop below writes each of the four slots
            // again.
            DataBase.alliesAlive[0] = -1;
            DataBase.alliesAlive[1] = -1;
            DataBase.alliesAlive[2] = -1;
            DataBase.alliesAlive[3] = -1;
            // A present ally's max HP is a snapshot of its current Hp, taken before passives are
            // applied, and alliesAlive holds its Id. An empty slot stores -1 in both arrays.
            // DataBase.maxHP is not reallocated here, so it must already hold at least four
            // entries.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    DataBase.maxHP[i] = InitManager.allies[i].Hp;
                    DataBase.alliesAlive[i] = InitManager.allies[i].Id;
                }
                else
                {
                    DataBase.maxHP[i] = -1;
                    DataBase.alliesAlive[i] = -1;
                }
            }

            // Iniciando influencias de los pasivos de los aliados
            AllyPassives();


            // Cleared only after all the setup above has finished, so the reset and the passive
            // bonuses apply once for each entry from the lobby.
            ButtonsManager.sceneLobby = false;

            // Reiniciar posicion del scroll
            positionOfScroll = 0;
            #endregion
        }

        // Poner la llave en el slot correcto, y no activar los demás
        boxesImages[btnMap].sprite = player;

        // Iniciar funciones para el mapa
        ActuSprite();
        // These redraws run on every Start, with or without the reset. They read
        // InitManager.allies and DataBase.maxHP as they stand at this point.
        ActuAlliesPortrait();
        ActuHPAlliesMap();

        // Iniciar imagenes de slot y funcion
        ButtonMap(btnMap);
    }

    // Update is called once per frame
    void Update()
    {
        // Efectos de animaciones
        EventsBG();

        // Funcionalidad de inicio de combate
        ControlCombats();
    }

    /// <summary>
    /// Polled every frame from Update. Either flag shows both overlay objects, and once its own
    /// timer reaches one second it sets up the fight and loads the "Game" scene.
    /// </summary>
    private void ControlCombats()
    {
        // Comprobar si el combate se activa, y mostrar animación durante 1 segundo
        if (combate)
        {
            // The timer sums frame times. At 60 fps, deltaTime is about 0.0167, so about 60 frames
            // pass before it reaches 1. SetActive(true) is called on every one of those frames.
            combateTimer += Time.deltaTime;
            combatGameobject.SetActive(true);
            combatGameobject2.SetActive(true);
            if (combateTimer >= 1f)
            {
                InitRandomCombats();
                SceneManager.LoadScene("Game");
            }
        }

        // Comprobar si el combate se activa, y mostrar animación durante 1 segundo
        if (bossFinal)
        {
            // The boss branch runs on its own timer and calls InitRandomBossCombats instead of
            // InitRandomCombats. If both flags are set, both blocks run in the same frame.
            bossFinalTimer += Time.deltaTime;
            combatGameobject.SetActive(true);
            combatGameobject2.SetActive(true);
            if (bossFinalTimer >= 1f)
            {
                InitRandomBossCombats();
                SceneManager.LoadScene("Game");
            }
        }
    }

    /// <summary>
    /// Each case adds the leader's Passive to stats of every present ally, the leader's own slot
    /// included, and some cases also set a fixed DataBase buff. The additions stack, so a second
    /// call would apply them twice. Example: if the leader's Passive is 3 and an ally has Armor 10,
    /// that ally ends at Armor 13.
    /// </summary>
    private void AllyPassives()
    {
        // A leader index of -1 (no leader) applies no passive; the index picks the leader from
        // InitManager.allies, any slot from 0 to 3, and an empty leader slot gives no bonus.
        if (DataBase.allyLeader != -1 && InitManager.allies[DataBase.allyLeader] != null)
        {
            // The cases cover leader ids 1 to 33. Any other id applies nothing, and the buffs keep
            // the zeros set earlier in Start.
            switch (InitManager.allies[DataBase.allyLeader].Id)
            {
                #region Warrior passives
                case 1:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // The bonus is read from the leader's Passive on every pass. The
                            // leader's slot is included in the loop, so it raises its own Armor as
                            // well.
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 4:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 5:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 6:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 7:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // Max HP and current HP rise by the same amount, so the label stays
                            // full. Hp 30 with Passive 5 shows "35 / 35".
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 8:
                    // healingIncrease is set to the Passive value, not added to it, so it replaces
                    // the 0 written in Start.
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                #endregion
                #region Sorcerer passives
                case 17:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 18:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 19:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 20:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 21:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 22:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 23:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }

                        // The labels are refreshed on every pass of the loop, once per slot. The
                        // final text matches a single refresh after the loop.
                        ActuHPAlliesMap();
                    }
                    break;
                case 24:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                #endregion

                #region Cleric passives
                case 25:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // This case adds HP only and leaves Armor unchanged, unlike the
                            // similar cases 7, 23, 9 and 13.
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 26:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                case 27:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 28:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                #endregion

                #region Monk passives
                case 9:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    // Besides the HP and Armor bonus, this leader sets a fixed lessDmgTrap of 15,
                    // whatever its Passive value is.
                    DataBase.lessDmgTrap = 15;
                    ActuHPAlliesMap();
                    break;
                case 10:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 11:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    // The Critical bonus follows Passive, while extraGold is a fixed 10.
                    DataBase.extraGold = 10;
                    break;
                case 12:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    break;
                #endregion
                #region Priest passives
                case 13:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    ActuHPAlliesMap();
                    break;
                case 14:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 15:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    // Critical and Dodge both get Passive, and avoidTrap is fixed at 25.
                    DataBase.avoidTrap = 25;
                    break;
                case 16:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    // This case sets healingIncrease, adds Initiative to every present ally and
                    // fixes healAfterLoot at 20.
                    DataBase.healAfterLoot = 20;
                    break;
                #endregion
                #region Thief passives
                case 29:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Initiative += InitManager.allies[DataBase.allyLeader].Passive;
                            // Dodge gets one more point than Initiative. With Passive 4,
                            // Initiative rises by 4 and Dodge by 5.
                            InitManager.allies[i].Dodge += InitManager.allies[DataBase.allyLeader].Passive + 1;
                        }
                    }
                    DataBase.extraLoot = 10;
                    break;
                case 30:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive;
                        }
                    }
                    break;
                case 31:
                    DataBase.healingIncrease = InitManager.allies[DataBase.allyLeader].Passive;
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            // Max HP and current HP both rise by Passive + 1, which keeps them
                            // equal. With Passive 4, Hp 30 becomes "35 / 35".
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive + 1;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive + 1;
                        }
                    }
                    DataBase.noCombatAfterEvent = 15;
                    ActuHPAlliesMap();
                    break;
                case 32:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            InitManager.allies[i].Accuracy += InitManager.allies[DataBase.allyLeader].Passive;
                            // Critical gets Passive - 3, so a Passive below 3 lowers it. With
                            // Passive 2, Accuracy rises by 2 and Critical drops by 1.
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive - 3;
                        }
                    }
                    break;
                case 33:
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            DataBase.maxHP[i] += InitManager.allies[DataBase.allyLeader].Passive;
                            InitManager.allies[i].Hp += InitManager.allies[DataBase.allyLeader].Passive;
                            // The offsets differ per stat. With Passive 5, HP rises by 5, Armor by
                            // 3 and Critical by 6, and combatAfterEvent is fixed at 15.
                            InitManager.allies[i].Armor += InitManager.allies[DataBase.allyLeader].Passive - 2;
                            InitManager.allies[i].Critical += InitManager.allies[DataBase.allyLeader].Passive + 1;
                        }
                    }
                    DataBase.combatAfterEvent = 15;
                    ActuHPAlliesMap();
                    break;
                    #endregion
            }
        }
    }

    /// <summary>
    /// Writes "Hp / maxHP" for each present ally, for example "42 / 50". Empty slots keep whatever
    /// text their label already had.
    /// </summary>
    void ActuHPAlliesMap()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                alliesHP[i].text = InitManager.allies[i].Hp + " / " + DataBase.maxHP[i];
            }
        }
    }

    void ActuAlliesPortrait()
    {
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                // portraits is indexed by ally Id, so it needs more entries than the highest Id.
                // Index 0 is the image shown for an empty slot.
                alliesPortrait[i].sprite = portraits[InitManager.allies[i].Id];
                // The HP bar sprite follows the class string. A class other than these four leaves
                // the bar sprite unchanged. HPBars needs at least five entries, because index 4 is
                // used for empty slots.
                switch (InitManager.allies[i].Class)
                {
                    case "STR":
                        alliesHPBar[i].sprite = HPBars[0];
                        break;
                    case "DEX":
                        alliesHPBar[i].sprite = HPBars[1];
                        break;
                    case "RNG":
                        alliesHPBar[i].sprite = HPBars[2];
                        break;
                    case "WIS":
                        alliesHPBar[i].sprite = HPBars[3];
                        break;
                }
            }
            else
            {
                alliesPortrait[i].sprite = portraits[0];
                alliesHPBar[i].sprite = HPBars[4];
            }
        }
    }

    /// <summary>
    /// Polled every frame. Each popup's child objects are shown only once its background Image
    /// alpha equals exactly 1. The flag is then cleared, so the children are activated once for
    /// each opening.
    /// </summary>
    void EventsBG()
    {
        if (this.obtainedItemFlag == true)
        {
            if (ObtainedItemGameObject.GetComponent<Image>().color.a == 1)
            {
                for (int i = 0; i < ObtainedItemGameObjects.Length; i++)
                {
                    ObtainedItemGameObjects[i].SetActive(true);
                }
                obtainedItemFlag = false;
            }
        }

        if (this.eventFlag == true)
        {
            if (eventBGAnimator.GetComponent<Image>().color.a == 1)
            {
                for (int i = 0; i < EventGameObjects.Length; i++)
                {
                    EventGameObjects[i].SetActive(true);
                }
                eventFlag = false;
            }
        }
    }

    /// <summary>
    /// 0 closes the obtained-item popup and 1 closes the event popup. Any other value does nothing.
    /// </summary>
    public void CloseMenus(int num)
    {
        switch (num)
        {
            case 0: // Quitar pantalla de ObtainedItem
                // Clearing the flag first stops EventsBG from showing the popup's children again
                // while it is being torn down.
                this.obtainedItemFlag = false;
                for (int i = 0; i < ObtainedItemGameObjects.Length; i++)
                {
                    ObtainedItemGameObjects[i].SetActive(false);
                }
                // The animators lose their controllers and the image and text are blanked, so the
                // next opening starts from an empty popup.
                ObtainedItemAnimator.runtimeAnimatorController = null;
                ObtainedItemBGAnimator.runtimeAnimatorController = null;
                ObtainedItem.sprite = transparente;
                ObtainedItemText.text = string.Empty;
                ObtainedItemGameObject.SetActive(false);
                ObtainedItemGameObjectBG.SetActive(false);
                // The alpha is reset to 0 so that, on the next opening, EventsBG waits for the
                // background to reach full opacity again instead of showing the children at once.
                ObtainedItemGameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);

                break;
            case 1: // Quitar pantalla del evento
                // After CloseEvents, the three option buttons are restored to opaque white and
                // their transparent overlays are hidden. Each of the three arrays must hold at
                // least three entries.
                CloseEvents();
                for (int i = 0; i < 3; i++)
                {
                    eventButtonsTransparente[i].SetActive(false);
                    eventOptionsBtnFunction[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

                    eventOptions[i].color = new Color(1f, 1f, 1f, 1f);
                }
                break;
            default:
                break;
        }
    }
}
