/*
 * Runs the player side of a turn-based battle scene. Awake caches the turn, quest, action, enemy
 * and GUI behaviour components from their assigned GameObjects. Start then fills the text colors,
 * gives each occupied party slot its animator controller by ally Id, hides empty slots, and
 * snapshots the enemy and death-animation positions. The three spell handlers and three item
 * handlers are button callbacks that share one pattern: stop if the active ally is stunned, mark
 * their slot as pending, cancel any other pending slot of the same kind, and strip the listeners
 * from every character button. They then start the coroutine chosen by the ally's or item's Id and
 * show that slot's cancel object, reading turn state from static fields on TurnBehaviour,
 * GuiBehaviour, ActionBehaviour and InitManager.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    #region Variables_Clases_Ki

    #region Componentes
    public GameObject spellBlock;
    /// <summary>
    /// Clip table for ControlItemsSfx, indexed by its audio argument; an index past the end throws
    /// IndexOutOfRangeException whenever SFX is not muted.
    /// </summary>
    public AudioClip[] itemSFX;
    /// <summary>
    /// One AudioSource per caster slot, indexed by casterSlot in both SFX helpers; each play
    /// replaces that source's clip, so a new sound on the same slot cuts off the one still playing
    /// there.
    /// </summary>
    public AudioSource[] charAS;
    /// <summary>
    /// Clips used by ControlSpellSfx when repetido is false, indexed by its audio argument.
    /// </summary>
    public AudioClip[] spellSFX;
    /// <summary>
    /// Clip table used by ControlSpellSfx when repetido is true; it is indexed by the same audio
    /// argument but on its own, so an index valid in spellSFX is not checked against this array.
    /// </summary>
    public AudioClip[] spellSFXRepetidos;
    public Sprite transparente;
    /// <summary>
    /// Start reads the positions of entries 0 to 3, so this needs at least four elements or Start
    /// throws before it finishes.
    /// </summary>
    public GameObject[] enemyDeathAnimators;
    public Sprite[] attackRangeSprites;
    public Image attackRangeImage;
    public GameObject[] attackRangeIndicators;
    /// <summary>
    /// Parallel to alliesAnimators: Initialitation deactivates entry i when party slot i is empty,
    /// so it must be at least as long as alliesAnimators.
    /// </summary>
    public GameObject[] alliesGameObjects;
    /// <summary>
    /// Its Length sets how many party slots Initialitation visits, so InitManager.allies and
    /// alliesGameObjects must each have at least this many entries.
    /// </summary>
    public Animator[] alliesAnimators;
    public Animator[] enemiesAnimators;
    public Animator[] spellsAnimators;
    public Animator[] effectAnimators;
    public Animator[] textAnimators;
    public Animator[] textBleedAnimators;
    /// <summary>
    /// Indexed directly by ally Id, not by party slot: an ally with Id 33 reads element 33, so the
    /// array needs one more element than the highest Id in use.
    /// </summary>
    public RuntimeAnimatorController[] alliesAnimations;
    public RuntimeAnimatorController[] effectAnimations;
    public RuntimeAnimatorController spellAnimation;
    private int dmg;
    private int heal;
    private int boost;
    private int debuff;
    private bool guard;
    public Text[] textDamage;
    public Text[] textBleed;
    public RuntimeAnimatorController textAnimation;
    #endregion Componentes

    #region Caracteristicas_Clases
    public Button[] itemBtns;
    /// <summary>
    /// Records which item slot the current item action belongs to. Each ItemN handler sets its own
    /// flag true and the other two false, but only when it actually starts an item coroutine.
    /// </summary>
    private bool item1, item2, item3;
    public Button[] spellsBtns;
    /// <summary>
    /// Every spell and item handler removes all onClick listeners from each of these before
    /// starting its coroutine, so a target listener left from an earlier selection cannot fire for
    /// the new one.
    /// </summary>
    public Button[] charBtns;
    private int target;
    /// <summary>
    /// Pending-selection flags, one per spell slot and one per item slot. A press sets its own flag
    /// before the turn, Id and Uses checks, so the flag turns true even when the handler then
    /// starts nothing. Switching to another slot of the same kind calls CancelSpell or CancelItem
    /// and clears the other two flags.
    /// </summary>
    private bool spellActivated1, spellActivated2, spellActivated3, itemActivated1, itemActivated2, itemActivated3;
    #endregion Caracteristicas_Clases

    #region GameObjects_Scripts
    /// <summary>
    /// atkIndicators needs at least eight entries because RstAtkIndicators hides indexes 0 to 7.
    /// cancelSpells and cancelItems are indexed 0 to 2 by slot, so Spell2 shows cancelSpells[1] and
    /// Item3 shows cancelItems[2].
    /// </summary>
    public GameObject[] atkIndicators, cancelSpells, cancelItems;
    public GameObject objectQuestBehaviour;
    /// <summary>
    /// Each of these component references is resolved once in Awake from the GameObject field just
    /// above it.
    /// </summary>
    private GameQuestBehaviour scriptQuestBehaviour;
    public GameObject objectTurnBehaviour;
    private TurnBehaviour scriptTurnBehaviour;
    public GameObject objectActionBehaviour;
    private ActionBehaviour scriptActionBehaviour;
    public GameObject objectEnemyBehaviour;
    private EnemyBehaviour scriptEnemyBehaviour;
    public GameObject objectGuiBehaviour;
    private GuiBehaviour scriptGuiBehaviour;
    #endregion GameObjects_Scripts

    #region Elementos_Item_Spell
    public Image[] imgItems, imgSpells, imgBorders;
    public Text[] itemsUses;
    public Sprite[] spriteItems, spriteSpells, spriteBorders;
    #endregion Elementos_Item_Spell

    #region SPAWNEANDO_ENEMIGOS
    private int enemyObj1;
    private int enemyObj2;
    private int enemyObj3;
    private int enemyObj4;
    #endregion SPAWNEANDO_ENEMIGOS

    #region Datos_Temporales_Combate
    /// <summary>
    /// Static, so these two flags are shared by every AllyBehaviour instance and can be read from
    /// other classes without a component reference.
    /// </summary>
    public static bool spellActivated;
    public static bool itemActivated;
    private static Dictionary<string, int> vu;
    //Posiciones de los enemigos
    private Color[] textColors = new Color[6];
    /// <summary>
    /// Snapshots taken in Start. Vector3 is a struct, so these keep the positions from that moment
    /// and do not follow later movement of the enemy objects.
    /// </summary>
    private Vector3[] positionEnemies = new Vector3[4];
    /// <summary>
    /// Same kind of snapshot for the first four death animators, taken in the same Start call.
    /// </summary>
    private Vector3[] positionAnimDeathEnemies = new Vector3[4];
    #endregion Datos_Temporales_Combate
    #endregion Variables_Clases_Ki

    #region Cosas_Start_Update
    /// <summary>
    /// Awake runs before this component's Start, which is why Start can read scriptEnemyBehaviour.
    /// GetComponent yields null when the assigned GameObject has no component of that type.
    /// </summary>
    private void Awake()
    {
        scriptTurnBehaviour = objectTurnBehaviour.gameObject.GetComponent<TurnBehaviour>();
        scriptQuestBehaviour = objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();
        scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
    }

    /// <summary>
    /// Initialitation runs first, then the position snapshots. A missing enemy or death-animator
    /// entry throws partway through, and the snapshots not yet taken stay at Vector3.zero, the
    /// default of the new arrays.
    /// </summary>
    private void Start()
    {
        #region Inicializador
        // Colors and party animators are set up before any position is read, so a failure in the
        // snapshots below does not stop them.
        Initialitation();
        #endregion Inicializador

        #region PosicionesEnemigos
        //Posiciones de los enemigos
        positionEnemies[0] = scriptEnemyBehaviour.enemiesGameObjects[0].transform.position;
        // Together with the line above, this requires scriptEnemyBehaviour.enemiesGameObjects to
        // hold at least four objects; indexes 0 to 3 map one to one onto positionEnemies.
        positionEnemies[1] = scriptEnemyBehaviour.enemiesGameObjects[1].transform.position;
        positionEnemies[2] = scriptEnemyBehaviour.enemiesGameObjects[2].transform.position;
        positionEnemies[3] = scriptEnemyBehaviour.enemiesGameObjects[3].transform.position;
        // Death-animator positions are stored in the same 0 to 3 order as positionEnemies.
        positionAnimDeathEnemies[0] = enemyDeathAnimators[0].transform.position;
        positionAnimDeathEnemies[1] = enemyDeathAnimators[1].transform.position;
        positionAnimDeathEnemies[2] = enemyDeathAnimators[2].transform.position;
        positionAnimDeathEnemies[3] = enemyDeathAnimators[3].transform.position;
        #endregion PosicionesEnemigos
    }

    private void Update()
    {
    }
    #endregion Cosas_Start_Update

    #region Llamada_Funciones
    /// <summary>
    /// Called once from Start. It writes "Game" to DataBase.lastSceneLoaded, fills all six
    /// textColors, and then walks the party slots to bind or hide each one.
    /// </summary>
    private void Initialitation()
    {
        //Actualiza el estado del botón previo
        DataBase.lastSceneLoaded = "Game";
        //Instanciado de los colores
        textColors[0] = new Color(1f, 1f, 1f);
        // The three-argument Color constructor leaves alpha at 1, so every text color is fully
        // opaque.
        textColors[1] = new Color(0.83f, 0f, 0f);
        textColors[2] = new Color(0f, 0.83f, 0.03f);
        textColors[3] = new Color(0f, 0.75f, 1f);
        textColors[4] = new Color(1f, 0.43f, 0f);
        textColors[5] = new Color(0.74f, 0.09f, 0.97f);
        //Instanciador de los aliados y sus animator
        for (int i = 0; i < alliesAnimators.Length; i++)
        {
            // A null party slot hides that slot's GameObject instead of setting a controller. With
            // allies {A, null, B}, slot 1 is deactivated and slots 0 and 2 get controllers.
            if (InitManager.allies[i] != null)
            {
                // The Id selects the controller, so two slots holding allies with the same Id get
                // the same controller; an ally with Id 12 gets alliesAnimations[12].
                alliesAnimators[i].runtimeAnimatorController = alliesAnimations[InitManager.allies[i].Id];
            }
            else
            {
                // Only the GameObject is deactivated; alliesAnimators[i] keeps whatever controller
                // it already had.
                alliesGameObjects[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// casterSlot picks the AudioSource and audio picks the clip, so both must be valid indexes
    /// into charAS and itemSFX. When SFX is muted, the source keeps its previous clip and nothing
    /// plays.
    /// </summary>
    private void ControlItemsSfx(int casterSlot, int audio)
    {
        if (!DataBase.muteSFX)
        {
            charAS[casterSlot].clip = itemSFX[audio];
            charAS[casterSlot].Play();
        }
    }

    /// <summary>
    /// Like ControlItemsSfx, but it chooses between two clip tables. repetido false plays
    /// spellSFX[audio] and true plays spellSFXRepetidos[audio], each on charAS[casterSlot]. Both
    /// branches check DataBase.muteSFX, so when muted neither assigns a clip and the source keeps
    /// its old one. Example: casterSlot 2, audio 4 and repetido true play spellSFXRepetidos[4] on
    /// charAS[2].
    /// </summary>
    private void ControlSpellSfx(int casterSlot, int audio, bool repetido)
    {
        if (!repetido)
        {
            if (!DataBase.muteSFX)
            {
                charAS[casterSlot].clip = spellSFX[audio];
                charAS[casterSlot].Play();
            }
        }
        else if (!DataBase.muteSFX)
        {
            charAS[casterSlot].clip = spellSFXRepetidos[audio];
            charAS[casterSlot].Play();
        }
    }

    /// <summary>
    /// Button handler for spell slot 1. The gates run in this order: the active ally's stun, then
    /// TurnBehaviour.enemyTurn, then GuiBehaviour.notYourTurn inside each case. The slot flag and
    /// the listener reset happen before the last two gates, so a press during the enemy turn still
    /// cancels another pending spell and clears the character buttons.
    /// </summary>
    public void Spell1()
    {
        // TurnBehaviour.activeTurn indexes the stun array here and the party list below, so it
        // must be a valid index into both.
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            spellActivated1 = true;
            // CancelSpell is called while the previous slot's flag is still true; the other flags
            // are cleared only after it returns.
            if (spellActivated2 || spellActivated3)
            {
                CancelSpell();
                spellActivated2 = spellActivated3 = false;
            }
            for (int i = 0; i < charBtns.Length; i++)
            {
                charBtns[i].onClick.RemoveAllListeners();
            }
            // During the enemy turn the handler stops here, after the pending flag and button
            // listeners have already been changed.
            if (!TurnBehaviour.enemyTurn)
            {
                // InitManager.allies[activeTurn] is dereferenced without a null check, so the
                // active slot must be occupied. Ids without a case, such as 0 or any Id above 33,
                // start nothing and show no cancel object. Several Ids share a coroutine: 1 and 17
                // start GolpeFuerte, 2 and 27 DisparoPerforante, 3 and 19 SentenciaVenenosa, 4 and
                // 20 CorteSangrante, 5 and 21 FlechaCertera, 7 and 23 GolpeDoble, 8 and 24
                // GolpeMagico. The case order is not numeric, which has no effect on matching.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    case 1:
                        // notYourTurn is rechecked in every case; when it is set the case exits
                        // without starting anything or showing the cancel object.
                        if (!GuiBehaviour.notYourTurn)
                        {
                            // Unity runs the coroutine up to its first yield inside
                            // StartCoroutine, so that first step happens before cancelSpells[0] is
                            // activated.
                            StartCoroutine(GolpeFuerte());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 2:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoPerforante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 3:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SentenciaVenenosa());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 4:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSangrante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 5:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaCertera());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 6:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Corte());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 7:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeDoble());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 8:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMagico());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 25:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Meditacion());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 26:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Anulacion());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 27:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoPerforante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 28:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteLigero());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 9:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Espadazo());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 10:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaVoraz());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 11:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePreciso());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 12:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaMagica());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 13:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspadazoLlameante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 14:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoEnLaCabeza());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 15:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Ejecucion());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 16:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(RunaOfensiva());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 29:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Punalada());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 30:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspadaJusticiera());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 31:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(RafagaMagica());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 32:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Canonazo());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 33:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EspadonFatuo());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 17:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeFuerte());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 18:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoPreciso());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 19:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SentenciaVenenosa());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 20:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSangrante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 21:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaCertera());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 22:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(TajoSangrante());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 23:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeDoble());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                    case 24:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMagico());
                            cancelSpells[0].SetActive(true);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as Spell1 for slot 2, using spellActivated2 and cancelSpells[1]. A press during an
    /// enemy turn, or with notYourTurn set, still marks the slot and clears the character buttons.
    /// </summary>
    public void Spell2()
    {
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            spellActivated2 = true;
            if (spellActivated1 || spellActivated3)
            {
                // CancelSpell sees the earlier flag still set, because the flags for slots 1 and 3
                // are cleared only after it returns.
                CancelSpell();
                spellActivated1 = spellActivated3 = false;
            }
            for (int i = 0; i < charBtns.Length; i++)
            {
                charBtns[i].onClick.RemoveAllListeners();
            }
            if (!TurnBehaviour.enemyTurn)
            {
                // Shared coroutines in this slot: Cura for Ids 8, 12 and 24; BrisaSanadora for 3,
                // 19 and 26; CortePerforante for 4 and 25; DisparoVenenoso for 2 and 18;
                // LluviaDeFlechas for 5 and 21; CorteSuperficial for 6 and 22. Ids with no case
                // fall through the switch and start nothing.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    case 1:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeContundente());
                            // Every case of this switch shows cancelSpells[1], the cancel object
                            // for slot 2.
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 2:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoVenenoso());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 3:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 4:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 5:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LluviaDeFlechas());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 6:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSuperficial());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 7:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeSeco());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 8:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 25:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CortePerforante());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 26:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 27:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(TripleDisparo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 28:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteTangente());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 9:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Aplastar());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 10:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaEnsartadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 11:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVisceral());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 12:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 13:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(TorbellinoDeFuego());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 14:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoMultiple());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 15:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(EstocadaProfunda());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 16:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Brebaje());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 29:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Regicida());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 30:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeMaestro());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 31:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CuraSagrada());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 32:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoAtronador());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 33:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Rabia());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 17:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeProfundo());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 18:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(DisparoVenenoso());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 19:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(BrisaSanadora());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 20:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteDoble());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 21:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LluviaDeFlechas());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 22:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteSuperficial());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 23:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeAturdidor());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                    case 24:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Cura());
                            cancelSpells[1].SetActive(true);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same flow as Spell1 for slot 3, using spellActivated3 and cancelSpells[2], with the same
    /// gate order and the same early flag and listener reset.
    /// </summary>
    public void Spell3()
    {
        if (!ActionBehaviour.stuned[TurnBehaviour.activeTurn])
        {
            spellActivated3 = true;
            if (spellActivated1 || spellActivated2)
            {
                // CancelSpell runs while the flag for slot 1 or 2 is still true; both are cleared
                // afterwards.
                CancelSpell();
                spellActivated1 = spellActivated2 = false;
            }
            for (int i = 0; i < charBtns.Length; i++)
            {
                charBtns[i].onClick.RemoveAllListeners();
            }
            if (!TurnBehaviour.enemyTurn)
            {
                // Shared coroutines in this slot: Guardia for Ids 1, 9 and 17; CorteVertical for
                // 4, 20 and 25; MejoriaNotable for 6, 22 and 28; SoplidoToxico for 2 and 18; Furia
                // for 7 and 23. Each remaining Id from 1 to 33 has its own coroutine, and any
                // other Id starts nothing.
                switch (InitManager.allies[TurnBehaviour.activeTurn].Id)
                {
                    case 1:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Guardia());
                            // Every case of this switch shows cancelSpells[2], the cancel object
                            // for slot 3.
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 2:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SoplidoToxico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 3:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Reduccion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 4:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 5:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Diana());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 6:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 7:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Furia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 8:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SanacionMultiple());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 25:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 26:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Sentencia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 27:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Senalar());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 28:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 9:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Guardia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 10:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(NubeDeFlechas());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 11:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Culatazo());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 12:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Merma());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 13:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(LlamaInterna());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 14:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(VistaElfica());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 15:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(HojaIncapacitante());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 16:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Drenaje());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 29:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GolpeCruzado());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 30:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(GritoDeGuerra());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 31:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Destello());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 32:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Nuke());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 33:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(PoderIndomito());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 17:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Guardia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 18:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(SoplidoToxico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 19:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Absorcion());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 20:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(CorteVertical());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 21:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(FlechaParalizante());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 22:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(MejoriaNotable());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 23:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(Furia());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                    case 24:
                        if (!GuiBehaviour.notYourTurn)
                        {
                            StartCoroutine(AumentoMagico());
                            cancelSpells[2].SetActive(true);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Like the spell buttons, items do nothing for a stunned ally. Unlike them, they do not check
    /// TurnBehaviour.enemyTurn; the other gates are notYourTurn and the remaining uses of the slot.
    /// </summary>
    public void Item1()
    {
        // The stun check reads ActionBehaviour.stuned at TurnBehaviour.activeTurn; returning here
        // leaves every flag and button listener as it was.
        if (ActionBehaviour.stuned[TurnBehaviour.activeTurn])
            return;
        #region ResetPanel
        // Set before the Id and Uses checks, so the slot counts as pending even when the item has
        // no uses left and nothing starts.
        itemActivated1 = true;
        if (itemActivated2 || itemActivated3)
        {
            // CancelItem runs while the earlier item flag is still true; the flags for slots 2 and
            // 3 are cleared afterwards.
            CancelItem();
            itemActivated2 = itemActivated3 = false;
        }
        for (int i = 0; i < charBtns.Length; i++)
        {
            charBtns[i].onClick.RemoveAllListeners();
        }
        #endregion ResetPanel
        #region Items
        // Item slot 1 reads InitManager.items[0]. Ids 1 to 3 each map to one coroutine, and any
        // other Id leaves only the reset above.
        switch (InitManager.items[0].Id)
        {
            case 1:
                // This handler only reads Uses. With Uses at 0 the press still marks
                // itemActivated1 and clears the character buttons, but starts nothing and shows no
                // cancel object.
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    // The three item flags are written before StartCoroutine, so they already name
                    // slot 1 when the coroutine's first step runs inside that call.
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(ManojoSetus());
                    // The cancel object index matches the slot: 0 for Item1, 1 for Item2, 2 for
                    // Item3.
                    cancelItems[0].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[0].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[0].Uses > 0)
                {
                    item1 = true;
                    item2 = false;
                    item3 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[0].SetActive(true);
                }
                break;
        }
        #endregion Items
    }

    /// <summary>
    /// Same flow as Item1 for the second item slot, with the same stun, notYourTurn and Uses gates
    /// and no enemyTurn check.
    /// </summary>
    public void Item2()
    {
        // Returns before touching any flag, so a stunned ally's press leaves the pending selection
        // unchanged.
        if (ActionBehaviour.stuned[TurnBehaviour.activeTurn])
            return;
        #region ResetPanel
        itemActivated2 = true;
        if (itemActivated1 || itemActivated3)
        {
            // CancelItem sees the flag for slot 1 or 3 still set; both are cleared only after it
            // returns.
            CancelItem();
            itemActivated1 = itemActivated3 = false;
        }
        //Remueve todos los eventos del boton
        for (int i = 0; i < charBtns.Length; i++)
        {
            charBtns[i].onClick.RemoveAllListeners();
        }
        #endregion ResetPanel
        #region Items
        // Item slot 2 reads InitManager.items[1], one below the handler's number; the
        // Id-to-coroutine mapping is the same as in Item1.
        switch (InitManager.items[1].Id)
        {
            case 1:
                // Uses of items[1] must be above 0. A slot with no uses left stays marked as
                // pending in itemActivated2 but starts nothing.
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    // item2 becomes the only true slot flag before the coroutine starts.
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(ManojoSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[1].Uses > 0)
                {
                    item2 = true;
                    item1 = false;
                    item3 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[1].SetActive(true);
                }
                break;
        }
        #endregion Items
    }

    /// <summary>
    /// Same flow as Item1 for the third item slot, reading InitManager.items[2] and showing
    /// cancelItems[2].
    /// </summary>
    public void Item3()
    {
        // As in the other item handlers, a stunned active ally stops the press before any state
        // changes.
        if (ActionBehaviour.stuned[TurnBehaviour.activeTurn])
            return;
        #region ResetPanel
        itemActivated3 = true;
        if (itemActivated1 || itemActivated2)
        {
            // CancelItem runs with the flag for slot 1 or 2 still true; both are cleared
            // afterwards.
            CancelItem();
            itemActivated1 = itemActivated2 = false;
        }
        //Remueve todos los eventos del boton
        for (int i = 0; i < charBtns.Length; i++)
        {
            charBtns[i].onClick.RemoveAllListeners();
        }
        #endregion ResetPanel
        #region Items
        // Item slot 3 reads InitManager.items[2]; Ids 1 to 3 select the same three coroutines as
        // in the other item handlers.
        switch (InitManager.items[2].Id)
        {
            case 1:
                // Requires at least one remaining use of items[2]; the count is not changed here.
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    // item3 becomes the only true slot flag before StartCoroutine runs the
                    // coroutine's first step.
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(ManojoSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 2:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(MiniPocionSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
            case 3:
                if (!GuiBehaviour.notYourTurn && InitManager.items[2].Uses > 0)
                {
                    item3 = true;
                    item1 = false;
                    item2 = false;
                    StartCoroutine(PocionSetus());
                    cancelItems[2].SetActive(true);
                }
                break;
        }
        #endregion Items
    }

    /// <summary>
    /// Hides attack indicators 0 to 7 with a fixed count rather than atkIndicators.Length. A
    /// shorter array throws IndexOutOfRangeException, and entries from index 8 on are left as they
    /// are.
    /// </summary>
    private void RstAtkIndicators()
    {
        for (int i = 0; i < 8; i++)
        {
            atkIndicators[i].SetActive(false);
        }
    }
    #endregion Llamada_Funciones
}
