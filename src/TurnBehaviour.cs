/*
 * Runs one turn-based battle and what follows it. After a three-second countdown it orders four
 * ally slots and four enemy slots by initiative, lets each present fighter act once per round, and
 * at the start of every turn ticks guard, buffs, debuffs, poison, bleed and stun. When one side
 * has no filled slot it rolls drops and experience and shows a victory or defeat panel; the final
 * screen then levels allies up, grants milestone and first-clear rewards, turns drops into gold
 * and restores the party. Turn state sits in static fields that other behaviours read; rewards go
 * straight into DataBase arrays.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fighters are addressed by slot: 0–3 are InitManager.allies and 4–7 are EnemyManager.enemies, and
/// passedTurn, inits, initsIDs and the ActionBehaviour counters all use that 0–7 numbering.
/// activeTurn holds the 0–7 slot only while GetTurns chooses and while DesactiveSpells starts. Once
/// an enemy is chosen it becomes 0–3 with enemyTurn set, so any code running after that adds 4 to
/// get back to the slot.
/// </summary>
public class TurnBehaviour : MonoBehaviour
{
    public GameObject combatBackground;
    public GameObject combatBackground2;
    public GameObject blockBG;
    /// <summary>
    /// ActuLvlAlly switches an entry on each time a level-up crosses a multiple of 5. The index is
    /// the ally's position among filled slots as ObtainedExp counts them, not the slot number: with
    /// allies only in slots 1 and 3, the ally in slot 3 uses entry 1.
    /// </summary>
    public GameObject[] rewardsBtn;
    /// <summary>
    /// Set to spritesStar[Tier] by OpenInfoLevelRewards, so spritesStar is indexed directly by the
    /// ally's tier number; with tiers 1 to 5, entry 0 is never read by this class.
    /// </summary>
    public Image imgStar;
    public Sprite[] spritesStar;
    /// <summary>
    /// Ten images for the milestone levels 5, 10, 15 and so on up to 50, in that order;
    /// OpenInfoLevelRewards fills them so they mirror the payouts ActuLvlAlly makes when an ally
    /// crosses those levels.
    /// </summary>
    public Image[] imgRewards;
    /// <summary>
    /// spritesRewards[n] pictures the payout ActuLvlAlly adds to DataBase.currency[n + 1]: entry 0
    /// goes with currency[1], entry 1 with currency[2] and entry 21 with currency[22]. The highest
    /// index read is 40, so the array needs at least 41 entries.
    /// </summary>
    public Sprite[] spritesRewards;
    /// <summary>
    /// Receives the animation controller of the ally whose milestone list is being opened, picked
    /// by that ally's Id from AllyBehaviour.alliesAnimations.
    /// </summary>
    public Animator allyRewarded;
    /// <summary>
    /// Milestone panel; OpenInfoLevelRewards shows it and CloseInfoLevelRewards hides it, each time
    /// together with blockBG, so the two are always switched in step.
    /// </summary>
    public GameObject m_RewardLevelUp;

    /// <summary>
    /// Set in ChangeTurn when the enemies are the side left standing, and cleared by Initialization
    /// at every round start. ObtainedItemsLS reads it on the final screen to withhold the extra
    /// item after a loss.
    /// </summary>
    bool defeat;
    /// <summary>
    /// Highest initiative found so far in the current GetTurns scan. ChangeTurn zeroes it before
    /// every scan after the first; the opening scan relies on the field's default of 0. A fighter
    /// whose initiative is below this value is passed over for the rest of the scan.
    /// </summary>
    int initMax, whileCont;
    bool whileFlag;

    /// <summary>
    /// True while an enemy holds the turn. Within this class GetTurns is the only place that sets
    /// it, and only to true; ChangeTurn and Initialization clear it. Static, so other behaviours
    /// can read whose turn it is.
    /// </summary>
    public static bool enemyTurn;
    public Text turnText;
    /// <summary>
    /// Round counter shown in turnText: 1 when the battle opens, then one more each time ResetTurns
    /// finds that every slot has acted and opens a fresh round.
    /// </summary>
    private int turn;
    /// <summary>
    /// Who is acting. GetTurns fills it with a slot 0–7 and subtracts 4 for an enemy, so outside
    /// that short window it reads 0–3 and enemyTurn tells the side. Static, so that other
    /// behaviours can address the acting fighter.
    /// </summary>
    public static int activeTurn;
    /// <summary>
    /// One flag per slot: true once that slot has acted this round, or from round start if the slot
    /// is empty. When all eight are true, ResetTurns opens the next round. Static and shared with
    /// other behaviours.
    /// </summary>
    public static bool[] passedTurn = new bool[8];
    /// <summary>
    /// Skull overlays on the final screen, indexed by slot; LastScreen shows one over alliesFS[i],
    /// instead of assigning a portrait, when DataBase.alliesDeadOnce[i] is set.
    /// </summary>
    public GameObject[] alliesSkull;
    /// <summary>
    /// Initiative snapshot per slot, taken by GetInitiatives at battle start and at each new round.
    /// An empty slot holds -1, which is below any initMax a scan can reach, since initMax starts at
    /// 0.
    /// </summary>
    private int[] inits = new int[8];
    /// <summary>
    /// Slots tied at the top initiative during a GetTurns scan, held in entries 0 to cont − 1.
    /// Update fills every entry with -1 before the first scan, and GetTurns does so again after
    /// each random draw between tied slots.
    /// </summary>
    private int[] initsIDs = new int[8];
    /// <summary>
    /// Experience that one level costs, by table entry: 1000 + 250·i for i = 0 to 20, built in
    /// Start. Each tier reads five consecutive entries, one per band of ten levels, in ActuLvlAlly
    /// and ExpRemaining.
    /// </summary>
    private int[] experienceRequiredforLvlUp = new int[21];
    /// <summary>
    /// Each slot's level before this battle's experience is spent, kept by ObtainedExp so the old
    /// and new levels can be shown side by side and a level-up marker decided.
    /// </summary>
    private int[] alliesLvlTemp = new int[4];

    /// <summary>
    /// Victory ends by showing continueBtn; VictoryLS and Defeat show continueBtnLS instead, and
    /// LastScreen hides continueBtnLS when the final screen opens.
    /// </summary>
    public GameObject continueBtn;
    public GameObject continueBtnLS;
    public GameObject separators;
    public GameObject titleObtainedItems;
    public GameObject titleObtainedExp;

    /// <summary>
    /// Objects of the final screen, those with the FS suffix among them; LastScreen hides the
    /// victory or defeat panel, shows BGLastScreen, and switches these on after a 1.5-second wait.
    /// </summary>
    public GameObject BGLastScreen;
    public GameObject backtolobbyBtn;
    public GameObject separatorsFS;
    public GameObject titleObtainedItemsFS;
    public GameObject titleObtainedExpFS;
    public GameObject victoryFS;
    public GameObject defeatFS;
    /// <summary>
    /// Portrait per slot on the final screen; LastScreen sets the sprite from
    /// GuiBehaviour.portraitSprites by ally Id, or, for an ally flagged in DataBase.alliesDeadOnce,
    /// only shows the frame and its skull.
    /// </summary>
    public Image[] alliesFS;
    /// <summary>
    /// Icons and count texts on the final screen, filled left to right by ObtainedItemsLS with
    /// every drop kind whose tally is above 0, followed by the extra item when one is earned.
    /// </summary>
    public Image[] obtainedItemsFS;
    public Text[] obtainedItemsTextFS;
    /// <summary>
    /// Single drop icon of the victory or defeat panel; NormalCombat sets its sprite to the one
    /// drop it rolls for the battle.
    /// </summary>
    public Image ObtainedItems;
    public Image[] ObtainedItems2;
    public Image[] ObtainedItems3;
    /// <summary>
    /// Label under each final-screen icon; ObtainedItemsLS switches entry 0 on, and ExtraItem and
    /// CheckLevelforReward write 'extra' into the entry at the extra item's icon position.
    /// </summary>
    public Text[] obtainedExtraItems;
    /// <summary>
    /// Icon for the first-clear reward that ExtraItem gives, which adds 5 to DataBase.currency[1].
    /// </summary>
    public Sprite summonGem;
    /// <summary>
    /// Result of CheckLevelCompleted: whether DataBase.levelCompleted already records a clear of
    /// this map at the current difficulty. It persists between calls, so a stored value
    /// CheckLevelCompleted does not handle leaves the previous answer in place.
    /// </summary>
    bool levelCompleted;

    /// <summary>
    /// Icon tables, each indexed like the DataBase tally it pictures: goldItems like trashItems (15
    /// read by ObtainedItemsLS), expItems like DataBase.expItems (18), ascendItems like
    /// DataBase.ascendItems (21). A gold icon at index i stands for 50·(i + 1) gold, both in
    /// ObtainedGoldfromTrash and in CheckLevelforReward.
    /// </summary>
    public Sprite[] goldItems;
    public Sprite[] expItems;
    public Sprite[] ascendItems;


    /// <summary>
    /// Final-screen texts: obtainedGoldText shows obtainedGold before any DataBase.extraGold bonus
    /// is added, and obtainedExpText shows the battle's whole DataBase.experience.
    /// </summary>
    public Text obtainedGoldText;
    public Text obtainedExpText;
    /// <summary>
    /// Cost of the next level at an ally's current tier and level, set by ExpRemaining and used as
    /// the denominator of that ally's experience bar. It keeps its last value when ExpRemaining
    /// matches no band.
    /// </summary>
    int expRequiredTemp;
    /// <summary>
    /// Per-slot widgets of the experience summary: bar fill, level before, level after, and a
    /// marker that ObtainedExp shows only when the level went up.
    /// </summary>
    public Image[] alliesExpBar;
    public Text[] alliesLvl;
    public Text[] alliesLvlUp;
    public GameObject[] lvlUpAllies;

    /// <summary>
    /// Running total while Start builds experienceRequiredforLvlUp; it ends at 6000 and is not read
    /// afterwards.
    /// </summary>
    int initExperience;

    /// <summary>
    /// Gold earned in the current battle: NormalCombat's roll, any extra-item gold, and, in
    /// ObtainedGoldfromTrash, the value of the drops. Static; this class sets it back to 0 only
    /// near the end of LastScreen, so until then every addition accumulates.
    /// </summary>
    public static int obtainedGold;

    /// <summary>
    /// Parts of the victory or defeat panel: the gold icon, the experience text and the gold text,
    /// filled by NormalCombat and switched on by Victory, VictoryLS or Defeat after their 3-second
    /// wait.
    /// </summary>
    public GameObject goldImage;
    public Text obtainedExp;
    public Text goldObtained;
    /// <summary>
    /// Full-screen image changed at battle end: its animator controller is removed and
    /// raycastTarget is set, which makes it a target for UI pointer events from then on.
    /// </summary>
    public Image objetoTransparente;

    /// <summary>
    /// Animators of the end panel, enabled by Victory, VictoryLS and Defeat; enabling them is what
    /// starts whatever their controllers play.
    /// </summary>
    public Animator BGVictoryDefeat;
    public Animator TitleVictory;
    public Animator TitleDefeat;
    public Animator BGFinal;
    /// <summary>
    /// Each GameObject field in this group holds the behaviour that Awake caches into the private
    /// field declared beside it.
    /// </summary>
    public GameObject objectQuestBehaviour;
    GameQuestBehaviour scriptQuestBehaviour;
    public GameObject objectEnemyBehaviour;
    EnemyBehaviour scriptEnemyBehaviour;
    public GameObject objectAllyBehaviour;
    AllyBehaviour scriptAllyBehaviour;
    public GameObject objectGuiBehaviour;
    GuiBehaviour scriptGuiBehaviour;
    public GameObject objectActionBehaviour;
    ActionBehaviour scriptActionBehaviour;
    public GameObject objectInterstitialAds;
    InterstitialAds scriptInterstitialAds;

    /// <summary>
    /// Seconds left before the battle opens; Start sets 3 and Update lowers it by the frame time
    /// while flag is false.
    /// </summary>
    private float timer;
    /// <summary>
    /// False until Update has opened the battle; once true, Update neither counts down nor opens
    /// the battle again.
    /// </summary>
    bool flag;
    /// <summary>
    /// Runs before Start and the first Update, so the five behaviours and the ad component are
    /// cached before any turn logic calls them. Each referenced object has to carry its component,
    /// because GetComponent yields null otherwise.
    /// </summary>
    void Awake()
    {
        //Gets the scripts from their objetcs
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();
        scriptQuestBehaviour = objectQuestBehaviour.gameObject.GetComponent<GameQuestBehaviour>();
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
        scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        scriptInterstitialAds = objectInterstitialAds.gameObject.GetComponent<InterstitialAds>();
    }
    /// <summary>
    /// Runs once before the first Update: switches on both combat backgrounds, arms the countdown
    /// that Update uses to open the battle, and fills the level cost table.
    /// </summary>
    void Start()
    {
        //Activates the background
        combatBackground.SetActive(true);
        combatBackground2.SetActive(true);

        //Starts the countdown of 3 seconds to start the game of turns.
        timer = 3.0f;
        flag = false;

        //Adds the experience needed to level Up to the allies
        initExperience = 1000;
        // Entry i ends up as 1000 + 250·i: [0] = 1000, [1] = 1250, [4] = 2000, [8] = 3000, [20] =
        // 6000. Tier t reads entries 4(t − 1) to 4(t − 1) + 4, so neighbouring tiers share one
        // entry: tier 1's last band and tier 2's first band both cost 2000.
        experienceRequiredforLvlUp[0] = initExperience;
        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience += 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }
    }
    /// <summary>
    /// Counts timer down by Time.deltaTime each frame until it reaches 0, then opens the battle
    /// once. On a long frame the timer may end below 0; only the comparison with 0 matters, so the
    /// overshoot has no effect.
    /// </summary>
    void Update()
    {
        //If the count is enabled
        if(!flag)
            timer -= Time.deltaTime;

        //If the count reaches 0, gets the initiatives from the characters and continues to the first turn,  sets the count to false so it doesn't repeat.
        if (timer <= 0 && !flag) {
            scriptGuiBehaviour.GUIActive();
            turn = 1;
            // Spanish gets 'Turnos'; English and every other system language get 'Turns'.
            // ResetTurns repeats the same choice each time a later round begins.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    turnText.text = "Turns: " + turn;
                    break;
                case SystemLanguage.Spanish:
                    turnText.text = "Turnos: " + turn;
                    break;
                default:
                    turnText.text = "Turns: " + turn;
                    break;
            }
            // initsIDs has to start at -1 in every entry, the mark of an unused entry; 0 is a
            // real slot.
            for (int i = 0; i < 8; i++)
            {
                initsIDs[i] = -1;
            }
            // Order matters: Initialization rebuilds passedTurn and marks empty slots,
            // GetInitiatives then snapshots initiatives, and only after both can GetTurns pick the
            // first fighter. flag is set last so this block never runs again.
            Initialization();
            GetInitiatives();
            GetTurns();
            flag = true;
        }
    }
    /// <summary>
    /// The initial method, It sets the turns to false with the exception of the dead allies and enemies.
    /// </summary>
    public void Initialization()
    {
        // Opens a round: every slot starts unpassed, then slots with no ally (0–3) or no enemy
        // (4–7) are marked passed, so GetTurns never picks them and ResetTurns never waits for
        // them. Example: allies in slots 0 and 2 and enemies in 4, 5 and 6 leave slots 1, 3 and 7
        // passed from the start.
        defeat = false;
        for (int i = 0; i < passedTurn.Length; i++)
        {
            passedTurn[i] = false;
        }

        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] == null)
                passedTurn[i] = true;
            if (EnemyManager.enemies[i] == null)
                passedTurn[i + 4] = true;
        }
        // activeTurn returns to 0 and enemyTurn to false before the next pick; GetTurns replaces
        // activeTurn only when a slot beats initMax or wins a tie draw.
        activeTurn = 0;
        enemyTurn = false;
    }
    /// <summary>
    /// Remove the alliance leader's passive
    /// </summary>
    void RemoveAllyPassives()
    {
        // Takes the leader's Passive back off every present ally at the end of a battle. The
        // subtractions act on the allies' own stat fields, so an amount here that differs from
        // what the passive grants leaves a lasting change. allyLeader is used as a slot index into
        // InitManager.allies, any slot from 0 up (-1 is no leader). Ids 8, 12, 16, 24, 26 and 31
        // reset healingIncrease to 0 rather than subtracting from it. Some Ids (29, 31, 32, 33)
        // subtract Passive shifted by the same fixed offset the passive added for certain stats.
        // Ids not listed change nothing.
        if (DataBase.allyLeader != -1)
        {
            // An empty leader slot skips every removal that follows, so each ally keeps whatever
            // the passive added.
            if (InitManager.allies[DataBase.allyLeader] != null)
            {
                // Ids sharing a pattern: Armor for 1, 17 and 30; Accuracy for 2, 5, 10, 14, 18, 21
                // and 27; Initiative and Dodge for 3, 19 and 28; Critical for 4, 11 and 20;
                // Initiative alone for 6 and 22; maxHP and Armor for 7, 9, 13 and 23; Critical and
                // Dodge for 15 only.
                switch (InitManager.allies[DataBase.allyLeader].Id)
                {
                    // Passive is read from the leader on every pass but never changed here, so
                    // each present ally, the leader included, loses the same amount: Passive 3
                    // takes 3 Armor from every filled slot.
                    case 1:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                // For a slot that LastScreen refilled, the ally object is the
                                // roster entry itself, so the subtraction lands on that roster
                                // entry.
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Passive 5 takes 5 Accuracy from each present ally; empty slots are skipped
                    // by the null check, so nothing is subtracted on their behalf.
                    case 2:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Two stats in one pass: with Passive 4, each present ally loses 4 Initiative
                    // and 4 Dodge.
                    case 3:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Passive 2 takes 2 Critical from each present ally.
                    case 4:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 5:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 6:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // maxHP is a DataBase array indexed by slot like the allies, so slot i's cap
                    // shrinks alongside that ally's Armor. LastScreen copies maxHP into Hp right
                    // after this method, so with Passive 10 and a cap of 250 the ally is restored
                    // to 240 Hp.
                    case 7:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 8:
                        DataBase.healingIncrease = 0;
                        break;
                    case 17:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 18:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Same pattern as Ids 3 and 28: Passive 2 takes 2 Initiative and 2 Dodge from
                    // each present ally.
                    case 19:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 20:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 21:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 22:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // With Passive 8, a slot whose maxHP is 300 and whose ally has Armor 20 ends
                    // at 292 and 12; the 292 becomes that ally's Hp once LastScreen copies maxHP
                    // over.
                    case 23:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 24:
                        DataBase.healingIncrease = 0;
                        break;
                    // Hp is lowered together with maxHP, but LastScreen overwrites Hp from maxHP
                    // as soon as this method returns, so only the maxHP change outlasts that step:
                    // Passive 15 on a cap of 200 leaves the ally at 185 Hp.
                    case 25:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Hp -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 26:
                        DataBase.healingIncrease = 0;
                        break;
                    case 27:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 28:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 9:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 10:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 11:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 12:
                        DataBase.healingIncrease = 0;
                        break;
                    case 13:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    case 14:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Critical and Dodge both drop by Passive; Id 15 is the only one using this
                    // pair of stats.
                    case 15:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // healingIncrease is a single DataBase value, not a per-slot one, so it is
                    // cleared once before the loop; the loop then takes Passive from each present
                    // ally's Initiative.
                    case 16:
                        DataBase.healingIncrease = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Dodge loses one more than Initiative: Passive 4 gives Initiative −4 and
                    // Dodge −5 for each present ally.
                    case 29:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Initiative -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Dodge -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                            }
                        }
                        break;
                    case 30:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive;
                            }
                        }
                        break;
                    // Only slot caps change, by Passive + 1: Passive 3 lowers each filled slot's
                    // maxHP by 4. No stat on the ally objects themselves is touched.
                    case 31:
                        DataBase.healingIncrease = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                            }
                        }
                        break;
                    // Passive 5 gives Accuracy −5 and Critical −2 for each present ally.
                    case 32:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                InitManager.allies[i].Accuracy -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive - 3;
                            }
                        }
                        break;
                    // Three offsets from one Passive: with 6, each filled slot's maxHP drops by 6,
                    // its ally's Armor by 4 and Critical by 7.
                    case 33:
                        for (int i = 0; i < 4; i++)
                        {
                            if (InitManager.allies[i] != null)
                            {
                                DataBase.maxHP[i] -= InitManager.allies[DataBase.allyLeader].Passive;
                                InitManager.allies[i].Armor -= InitManager.allies[DataBase.allyLeader].Passive - 2;
                                InitManager.allies[i].Critical -= InitManager.allies[DataBase.allyLeader].Passive + 1;
                            }
                        }
                        break;
                    default:

                        break;
                }
            }
        }
    }
    /// <summary>
    /// Get all initiatives from the allies and enemies.
    /// </summary>
    void GetInitiatives()
    {
        // Snapshots initiative by slot: ally i lands in inits[i], enemy i in inits[i + 4], and an
        // empty slot stores -1. It runs at battle start and at each new round only, so an
        // Initiative change during a round counts from the next round on. Example: allies with 12,
        // 15, none and 9 give inits[0..3] = 12, 15, -1, 9.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                inits[i] = InitManager.allies[i].Initiative;
            }
            else
            {
                inits[i] = -1;
            }
            if (EnemyManager.enemies[i] != null)
            {
                inits[i + 4] = EnemyManager.enemies[i].Initiative;
            }
            else
            {
                inits[i + 4] = -1;
            }
        }
    }
    /// <summary>
    /// Gets the character with the greatest initiative
    /// </summary>
    public void GetTurns()
    {
        // cont counts the slots tied at the current maximum, which sit in initsIDs[0..cont − 1]. A
        // strictly higher initiative restarts the list at entry 0, raises initMax and also sets
        // activeTurn, so when no tie follows, activeTurn already holds the answer and no draw
        // happens.
        int cont = 1;
        // mathID turns slot i into the side's own array index: 0–3 stay as they are, 4–7 become
        // 0–3.
        int mathID = 0;
        // Example: inits 12, 15, -1, 9 for allies and 15, 7, -1, -1 for enemies, nobody passed,
        // initMax 0. Slot 0 raises initMax to 12; slot 1 restarts the list at 15 with activeTurn
        // 1; slots 2 and 3 fall short; slot 4 ties at 15, so initsIDs[1] = 4 and cont = 2; slot 5
        // falls short. The draw then gives activeTurn 1 or 4 with equal chance.
        for (int i = 0; i < 8; i++)
        {
            if (i < 4)
                mathID = i;
            else
                mathID = i - 4;

            if (i<4) {
                // A slot qualifies only if its initiative reaches initMax, it has not acted this
                // round, and its fighter still exists. The last test matters because inits is a
                // snapshot: an ally killed earlier in the round keeps its number there.
                if (inits[i] >= initMax && !passedTurn[i] && InitManager.allies[mathID] != null)
                {
                    // Equal to the best so far: the slot joins the tie list and activeTurn stays
                    // on the slot that first reached this value until the draw.
                    if (initMax == inits[i])
                    {
                        initsIDs[cont] = i;
                        cont++;
                    }
                    else
                    {
                        // Strictly higher: the tie list restarts with this slot alone. Entries
                        // from 1 up keep whatever they held, but only entries below cont are ever
                        // drawn.
                        initsIDs[0] = i;
                        cont = 1;
                        initMax = inits[i];
                        activeTurn = i;
                    }
                }
            }
            else
            {
                // Same test for enemy slots 4–7, with the existence check made against
                // EnemyManager.enemies through mathID.
                if (inits[i] >= initMax && !passedTurn[i] && EnemyManager.enemies[mathID] != null)
                {
                    if (initMax == inits[i])
                    {
                        initsIDs[cont] = i;
                        cont++;
                    }
                    else
                    {
                        initsIDs[0] = i;
                        cont = 1;
                        initMax = inits[i];
                        activeTurn = i;
                    }
                }
            }

            
        }
        // cont above 1 means more than one slot shared the top initiative, and one of them is
        // drawn. Random.Range with int bounds excludes the upper bound, so c lies in 0..cont-1.
        // The list is emptied after the draw so the next call starts clean.
        if(cont > 1)
        {
            int c = Random.Range(0, cont);
            activeTurn = initsIDs[c];
            for (int i = 0; i < initsIDs.Length; i++)
            {
                initsIDs[i] = -1;
            }
        }
        // StartCoroutine runs DesactiveSpells up to its first yield before returning, so its
        // upkeep reads activeTurn as the 0–7 slot, before the lines that follow turn an enemy slot
        // into 0–3.
        StartCoroutine(DesactiveSpells());
        // Enemy turns are kept as enemyTurn = true with activeTurn 0–3; ChangeTurn and the end of
        // DesactiveSpells add 4 to reach the slot again. Slot 6 becomes activeTurn 2:
        // EnemyBehaviour.Spells receives 2 while TurnBarController receives 6.
        if (activeTurn >= 4)
        {
            activeTurn = (activeTurn-4);
            enemyTurn = true;
            if (!passedTurn[activeTurn + 4])
            {
                StartCoroutine(scriptEnemyBehaviour.Spells(activeTurn));
                scriptGuiBehaviour.TurnBarController(activeTurn + 4);
            }
        }
        else {
            // An ally turn opens that ally's info buttons through GuiBehaviour and moves the turn
            // bar; unlike the enemy branch, no coroutine is started here, so the turn stays open
            // until ChangeTurn is called.
            if (!passedTurn[activeTurn])
            {
                scriptGuiBehaviour.ButtonOpenInfoAllies(activeTurn);
                scriptGuiBehaviour.TurnBarController(activeTurn);
            }
        }
    }
    /// <summary>
    /// Change the turn to the next character
    /// </summary>
    public void ChangeTurn()
    {
        // Counts filled slots on each side. While both sides have someone the turn passes on;
        // otherwise the battle is over and an end screen starts. The count looks only at null
        // slots, so a fighter at 0 Hp still counts until its slot has been emptied.
        int numAllies = 0;
        int numEnemies = 0;
        for (int i = 0; i < 4; i++)
        {
            if(InitManager.allies[i] != null)
            {
                numAllies++;
            }
            if (EnemyManager.enemies[i] != null)
            {
                numEnemies++;
            }
        }
        if (numAllies > 0 && numEnemies > 0)
        {
            // Within this class GetTurns only ever sets enemyTurn to true, so it is cleared here;
            // left set, an ally picked next would be handled as an enemy when DesactiveSpells
            // finishes. The enemy's passedTurn slot is activeTurn + 4 because activeTurn was
            // reduced to 0–3.
            if (enemyTurn)
            {
                passedTurn[activeTurn + 4] = true;
                enemyTurn = false;

            }
            else
            {
                passedTurn[activeTurn] = true;
            }
            // ResetTurns runs before the next pick so a finished round is replaced by a fresh one;
            // initMax is zeroed because a scan starting from the last maximum would pass over
            // every slower fighter.
            ResetTurns();
            initMax = 0;
            GetTurns();
        }
        else {
            // One side is empty on this path, so at most one of the two screens starts; if both
            // sides are empty neither test holds and no end screen begins. A win while
            // MapBehaviour.bossBattle is set goes through VictoryLS.
            if (numAllies > 0)
            {
                if (MapBehaviour.bossBattle)
                    StartCoroutine(VictoryLS());
                else
                    StartCoroutine(Victory());
            }
            if (numEnemies > 0)
            {
                // defeat is set before the coroutine starts; ObtainedItemsLS, which runs much
                // later on the final screen, reads it to withhold the extra item.
                defeat = true;
                StartCoroutine(Defeat());
            }
        }
    }
    /// <summary>
    /// Reset the turns for all characters
    /// </summary>
    public void ResetTurns()
    {
        // Searches for a slot still owed a turn. cont walks 0 to 7 and the loop stops at the first
        // unpassed slot. Only when all eight are passed does cont reach 8, and then a new round
        // opens: passedTurn is rebuilt, initiatives are re-read, ActionBehaviour.TurnController
        // runs and the round counter goes up.
        bool isTrue = false;
        int cont = 0;
        while(!isTrue){
            // cont <= 7 is tested first, so when cont is 8 the && stops before passedTurn[8],
            // which is outside the eight-entry array.
            if(cont <= 7 && !passedTurn[cont])
            {
                isTrue = true;
           }
            // Example: slots 1 and 7 are empty and the other six have acted, giving eight true
            // flags, so the loop reaches cont 8, this block runs and turn goes from 3 to 4.
            if(cont > 7)
            {
                // Initialization also sets activeTurn to 0 and enemyTurn to false; once this
                // method returns, ChangeTurn zeroes initMax and GetTurns picks the first fighter
                // of the new round.
                Initialization();
                GetInitiatives();
                scriptActionBehaviour.TurnController();
                turn++;
                // Same language choice as in Update: 'Turnos' for Spanish, 'Turns' for every other
                // system language.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        turnText.text = "Turns: " + turn;
                        break;
                    case SystemLanguage.Spanish:
                        turnText.text = "Turnos: " + turn;
                        break;
                    default:
                        turnText.text = "Turns: " + turn;
                        break;
                }
                isTrue = true;
            }
            cont++;
        }
    }
    /// <summary>
    /// Desactive spells and dots from the character in their turn
    /// </summary>
    IEnumerator DesactiveSpells()
    {
        /// <summary>
        /// This action reduces the Guard Bubble in the character with buffs.
        /// </summary>
        if (scriptActionBehaviour.turnsProtect[activeTurn] > 0)
        {
            // Upkeep for the fighter whose turn starts, run from GetTurns. While this part runs
            // activeTurn is still the 0–7 slot, so every ActionBehaviour counter here is indexed
            // by slot. turnsProtect belongs to the guarding fighter, so one point is used per turn
            // of the guard, not of the guarded.
            scriptActionBehaviour.turnsProtect[activeTurn]--;
            // targetProtector[i] names who guards slot i, so each slot this fighter guards gets
            // its Guard counter display refreshed.
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == activeTurn)
                {
                    scriptActionBehaviour.NumberTurnsStatesController(i, "Guard");
                }
            }
        }
        // Runs whenever the count is 0, so a guard that reached 0 just before ends in this same
        // call: every slot it covered loses its Guard counter and icon, and Protect(activeTurn, i)
        // is called for it.
        if (scriptActionBehaviour.turnsProtect[activeTurn] == 0)
        {
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == activeTurn)
                {
                    scriptActionBehaviour.DesactivaNumberTurnsStates(i, "Guard");
                    scriptActionBehaviour.DesactiveStatesImage(i, "Guard");
                    scriptActionBehaviour.Protect(activeTurn, i);
                }
            }
        }

        /// <summary>
        /// This action reduces the Attack Buff in the character with buffs.
        /// </summary>
        if (scriptActionBehaviour.turnsBuffDmg[activeTurn] > 0)
        {
            // A count of 2 becomes 1 now and 0 on the fighter's next turn, when the removal block
            // runs. That removal runs on every turn where the count is 0, so Buff with amount 0 is
            // also called for fighters that never had the buff.
            scriptActionBehaviour.turnsBuffDmg[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "AtkUp");
        }
        /// <summary>
        /// This action reduces the Armor Buff in the character with buffs.
        /// </summary>
        if (scriptActionBehaviour.turnsBuffArmor[activeTurn] > 0)
        {
            // The armor buff counts down the same way as the attack buff, only on the buffed
            // fighter's own turns.
            scriptActionBehaviour.turnsBuffArmor[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "DefUp");
        }
        /// <summary>
        /// This action removes the Attack Buff in the character with buffs when this reaches a zero.
        /// </summary>
        if (scriptActionBehaviour.turnsBuffDmg[activeTurn] == 0)
        {
            // With a count of 1, the decrement before this makes it 0 and the buff is removed at
            // the start of this same turn; the counter display and icon go first, and Buff is then
            // called with amount 0.
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "AtkUp");
            scriptActionBehaviour.Buff(activeTurn, 0, "dmg");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "AtkUp");
        }
        /// <summary>
        /// This action removes the Armor Buff in the character with buffs when this reaches a zero.
        /// </summary>
        if (scriptActionBehaviour.turnsBuffArmor[activeTurn] == 0)
        {
            // Armor buff removal follows the same rule: it happens in the same call that brings
            // the count to 0.
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "DefUp");
            scriptActionBehaviour.Buff(activeTurn, 0, "armor");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "DefUp");
        }

        /// <summary>
        /// This action reduces the Attack Debuff in the character with debuffs.
        /// </summary>
        if (scriptActionBehaviour.turnsDebuffDmg[activeTurn] > 0)
        {
            // Debuffs count down on the debuffed fighter's own turns, exactly like buffs, and the
            // counter display is refreshed after each decrement.
            scriptActionBehaviour.turnsDebuffDmg[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "AtkDown");
        }
        /// <summary>
        /// This action reduces the Armor Debuff in the character with debuffs.
        /// </summary>
        if (scriptActionBehaviour.turnsDebuffArmor[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsDebuffArmor[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "DefDown");
        }

        /// <summary>
        /// This action removes the Attack Debuff in the character with debuffs when this reaches a zero.
        /// </summary>
        if (scriptActionBehaviour.turnsDebuffDmg[activeTurn] == 0)
        {
            // Debuff with amount 0 is called on every turn with a count of 0, whether or not a
            // debuff was ever applied; the counter display and icon are cleared before it.
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "AtkDown");
            scriptActionBehaviour.Debuff(activeTurn, 0, "dmg");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "AtkDown");
        }
        /// <summary>
        /// This action removes the Armor Debuff in the character with debuffs when this reaches a zero.
        /// </summary>
        if (scriptActionBehaviour.turnsDebuffArmor[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "DefDown");
            scriptActionBehaviour.Debuff(activeTurn, 0, "armor");
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "DefDown");
        }
        /// <summary>
        /// This action makes the character with an effect, receive a small damage and reduces the turns that the effect occurs.
        /// When this reaches a zero, the state normalises.
        /// </summary>
        if (scriptActionBehaviour.turnsPoison[activeTurn] > 0)
        {
            // turno keeps the 0–7 slot for the tick; from here, slots under 4 are read from
            // InitManager.allies and the rest from EnemyManager.enemies at turno − 4. ManageTexts
            // receives code 5 for poison.
            int turno = activeTurn;
            scriptActionBehaviour.States(turno, 0, "Poison",0);
            if (turno < 4)
            {
                scriptAllyBehaviour.ManageTexts(5, turno);
                if (InitManager.allies[turno] != null)
                {
                    if (InitManager.allies[turno].Hp > 0)
                    {
                        // Hp still above 0: only the ally's Hp bar is refreshed, and the upkeep
                        // goes on to the poison counter.
                        scriptGuiBehaviour.UpdateAllyHP(turno, true);
                    }
                    else
                    {
                        // A tick that leaves Hp at 0 or below waits a second before IsDead and
                        // ChangeTurn pass the turn on; the coroutine ends there, as the next
                        // fighter's turn has begun.
                        yield return new WaitForSeconds(1);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
            else
            {
                // The enemy side mirrors the ally side, with code 5 passed to
                // EnemyBehaviour.ManageTexts and the enemy's Hp bar refreshed by its 0–3 index.
                scriptEnemyBehaviour.ManageTexts(5, turno);
                if (EnemyManager.enemies[turno - 4] != null)
                {
                    if (EnemyManager.enemies[turno - 4].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateEnemyHP(turno - 4);
                    }
                    else {
                        // As on the ally side, a tick that takes the enemy to 0 Hp or below waits
                        // a second, lets IsDead handle the slot and passes the turn on.
                        yield return new WaitForSeconds(1);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
        }
        // The tick comes before the decrement, so a poison count of N deals N ticks: a count of 2
        // ticks and becomes 1, then on the next turn ticks again, becomes 0 and is cleared in that
        // same call.
        if (scriptActionBehaviour.turnsPoison[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsPoison[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "Poison");
        }
        if (scriptActionBehaviour.turnsPoison[activeTurn] == 0)
        {
            // Cleared in the call that brings the count to 0, right after the last tick, together
            // with the status display and icon.
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "Poison");
            scriptActionBehaviour.States(activeTurn, 0, "Poison",0);
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "Poison");
        }
        /// <summary>
        /// This action makes the character with an effect, receive a small damage and reduces the turns that the effect occurs.
        /// When this reaches a zero, the state normalises.
        /// </summary>
        if (scriptActionBehaviour.turnsBleeding[activeTurn] > 0)
        {
            // Bleeding works like poison, with text code 9 and its own counter; a fighter carrying
            // both statuses takes both ticks in one turn, poison first.
            int turno = activeTurn;
            scriptActionBehaviour.States(turno, 0, "Bleed",0);
            if (turno < 4)
            {
                scriptAllyBehaviour.ManageTexts(9, turno);
                if (InitManager.allies[turno] != null)
                {
                    if (InitManager.allies[turno].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateAllyHP(turno, true);
                    }
                    else
                    {
                        yield return new WaitForSeconds(1);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
            else
            {
                scriptEnemyBehaviour.ManageTexts(9, turno);
                if (EnemyManager.enemies[turno - 4] != null)
                {
                    if (EnemyManager.enemies[turno - 4].Hp > 0)
                    {
                        scriptGuiBehaviour.UpdateEnemyHP(turno - 4);
                    }
                    else {
                        yield return new WaitForSeconds(1);
                        scriptActionBehaviour.IsDead(turno);
                        ChangeTurn();
                        yield break;
                    }
                }
            }
        }

        // Same order as poison, tick then decrement, so a bleed count of 3 deals 3 ticks before it
        // is cleared.
        if (scriptActionBehaviour.turnsBleeding[activeTurn] > 0)
        {
            scriptActionBehaviour.turnsBleeding[activeTurn]--;
            scriptActionBehaviour.NumberTurnsStatesController(activeTurn, "Bleed");
        }
        if (scriptActionBehaviour.turnsBleeding[activeTurn] == 0)
        {
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurn, "Bleed");
            scriptActionBehaviour.States(activeTurn, 0, "Bleed",0);
            scriptActionBehaviour.DesactiveStatesImage(activeTurn, "Bleed");
        }
        /// <summary>
        /// This action makes the wait for a turn of the character under lockdown status.
        /// </summary>
        int activeTurnTemp = activeTurn;
        // activeTurnTemp, taken just before, keeps the 0–7 slot across the wait: GetTurns reduces
        // activeTurn to 0–3 for an enemy as soon as this coroutine first yields.
        if (ActionBehaviour.stuned[activeTurn]==true)
        {
            // A stunned character loses this turn: after one second the stun is cleared and
            // ChangeTurn moves on, which ends this coroutine.
            yield return new WaitForSeconds(1);
            ActionBehaviour.stuned[activeTurnTemp] = false;
            scriptActionBehaviour.DesactivaNumberTurnsStates(activeTurnTemp, "Stun");
            scriptActionBehaviour.DesactiveStatesImage(activeTurnTemp, "Stun");
            ChangeTurn();
            yield break;
        }
        // No stun: after a second ManageTexts is called with code -1 for the acting fighter. For
        // an enemy, activeTurn is 0–3 by now because GetTurns reduced it during the wait, so 4 is
        // added back to pass the slot.
        yield return new WaitForSeconds(1);
        if (enemyTurn)
        {
            scriptEnemyBehaviour.ManageTexts(-1, activeTurn + 4);
        }
        else {
            scriptAllyBehaviour.ManageTexts(-1, activeTurn);
        }

    }
    /// <summary>
    /// If there is one or more allies alive, the game goes to a victory screen where it shows you the exp and items obtained.
    /// </summary>
    IEnumerator Victory()
    {
        // NormalCombat comes first: it rolls and books the drops and experience and empties the
        // enemy slots before the panel animates in.
        NormalCombat();
        // objetoTransparente loses its animator controller and becomes a raycast target for the
        // rest of the end sequence.
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleVictory.enabled = true;
        // Only wins call CompleteQuest for DataBase.questActiveNum; Defeat skips this call.
        scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        // The panel contents appear 3 seconds after the animators are enabled.
        yield return new WaitForSeconds(3);
        separators.SetActive(true);

        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);

        titleObtainedItems.SetActive(true);
        ObtainedItems.gameObject.SetActive(true);

        // The standard win ends with continueBtn; VictoryLS and Defeat show continueBtnLS instead.
        continueBtn.SetActive(true);
    }
    /// <summary>
    /// If there is one or more allies alive, the game goes to a victory screen where it shows you the exp and items obtained, If the fight was a Level Story.
    /// </summary>
    IEnumerator VictoryLS()
    {
        // Same steps as Victory, quest completion included; the only difference is the button
        // shown at the end, continueBtnLS.
        NormalCombat();
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleVictory.enabled = true;
        scriptQuestBehaviour.CompleteQuest(DataBase.questActiveNum);
        yield return new WaitForSeconds(3);
        separators.SetActive(true);

        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);

        titleObtainedItems.SetActive(true);
        ObtainedItems.gameObject.SetActive(true);

        continueBtnLS.SetActive(true);
    }
    /// <summary>
    /// If all allies are dead, the game goes to a Defeat screen where it shows you the exp and items obtained.
    /// </summary>
    IEnumerator Defeat()
    {
        // A loss still calls NormalCombat, so drops and experience are rolled and booked as on a
        // win; what differs is the title, the skipped quest completion and, on the final screen,
        // no extra item and no clear record.
        NormalCombat();
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        BGVictoryDefeat.enabled = true;
        BGFinal.enabled = true;
        TitleDefeat.enabled = true;
        yield return new WaitForSeconds(3);
        separators.SetActive(true);

        titleObtainedExp.SetActive(true);
        obtainedExp.gameObject.SetActive(true);
        goldImage.SetActive(true);

        titleObtainedItems.SetActive(true);
        ObtainedItems.gameObject.SetActive(true);

        // Defeat ends with the same button as VictoryLS.
        continueBtnLS.SetActive(true);
    }
    //---------LAST SCREEN-----------
    public void LastScreenCaller(){
        // ShowIntersitital is called first and LastScreen starts as soon as that call returns;
        // nothing here waits for the ad to finish.
        scriptInterstitialAds.ShowIntersitital();
        StartCoroutine(LastScreen());
    }
    /// <summary>
    /// The last screen after a fight, here it shows the items and exp that you have earned or lost.
    /// </summary>
    IEnumerator LastScreen()
    {
        // alliesAlive is counted before fallen allies are put back into their slots later in this
        // method, so it measures who survived; it chooses between the victory and defeat headings.
        int alliesAlive = 0;
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                alliesAlive++;
            }
        }
        // Everything from the victory or defeat panel is hidden before BGLastScreen appears, both
        // titles included whichever was shown.
        objetoTransparente.GetComponent<Animator>().runtimeAnimatorController = null;
        objetoTransparente.raycastTarget = true;
        TitleDefeat.gameObject.SetActive(false);
        TitleVictory.gameObject.SetActive(false);
        separators.SetActive(false);

        titleObtainedExp.SetActive(false);
        obtainedExp.gameObject.SetActive(false);
        goldImage.SetActive(false);

        titleObtainedItems.SetActive(false);
        ObtainedItems.gameObject.SetActive(false);
        BGVictoryDefeat.gameObject.SetActive(false);
        BGFinal.gameObject.SetActive(false);
        TitleDefeat.gameObject.SetActive(false);
        continueBtnLS.SetActive(false);

        BGLastScreen.SetActive(true);

        // After 1.5 seconds the summary is built. Order matters: ObtainedItemsLS decides the extra
        // item from the stored clear record before LevelCompleted updates it, ObtainedExp reads
        // DataBase.experience before it is zeroed, and any extra-item gold is in obtainedGold
        // before ObtainedGoldfromTrash books it.
        yield return new WaitForSeconds(1.5f);
        separatorsFS.SetActive(true);
        ObtainedItemsLS();
        titleObtainedItemsFS.SetActive(true);
        // Experience goes only to allies still in their slots at this point, as fallen ones are
        // restored further down.
        ObtainedExp();
        titleObtainedExpFS.SetActive(true);

        ObtainedGoldfromTrash();
        obtainedGoldText.gameObject.SetActive(true);
        // Only a battle with survivors records the clear; on a first clear at this difficulty the
        // extra item shown has already been the gem.
        if (alliesAlive > 0)
        {
            victoryFS.SetActive(true);
            LevelCompleted();
        }
        else
        {
            defeatFS.SetActive(true);
        }
        // Experience and the boss flag are reset once the summary has read them.
        DataBase.experience = 0;
        MapBehaviour.bossBattle = false;
        // Uses is cleared on the roster items before the slots are dropped, so an item bought
        // for the next run does not start with this run's leftover uses.
        for (int i = 0; i < 3; i++)
        {
            if (InitManager.items[i] != null)
            {
                InitManager.items[i].Uses = 0;
            }
        }
        // All three item slots are emptied after their uses were cleared.
        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] == null)
            {
                if (DataBase.alliesAlive[i] != -1)
                {
                    // FirstOrDefault yields null when no roster entry has this Id, and the slot
                    // would then stay empty. alliesAlive[i] has to hold an Id present in
                    // allyRoster, or -1 for an empty slot.
                    InitManager.allies[i] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesAlive[i]).FirstOrDefault();
                }
            }
        }
        // This runs after the fallen allies are back in their slots, so the leader's passive is
        // taken off them as well, and a leader who fell is still found in its slot. It runs
        // before Hp is set from maxHP below, so Hp comes back without the passive's boost.
        RemoveAllyPassives();
        // Hp is restored from the slot's maxHP, after RemoveAllyPassives has taken the leader's
        // share off that cap; maxHP is then reset to -1.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                InitManager.allies[i].Hp = DataBase.maxHP[i];
                DataBase.maxHP[i] = -1;
            }
        }

        // Survivors and restored allies both get a frame; for an ally flagged in
        // DataBase.alliesDeadOnce the skull overlay is shown and no portrait sprite is assigned
        // here.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                if(!DataBase.alliesDeadOnce[i])
                {
                    alliesFS[i].gameObject.SetActive(true);
                    alliesFS[i].sprite = scriptGuiBehaviour.portraitSprites[InitManager.allies[i].Id];
                }
                else
                {
                    alliesFS[i].gameObject.SetActive(true);
                    alliesSkull[i].SetActive(true);
                }
                
            }
        }
        // Per-battle tallies are cleared last, after ObtainedItemsLS and ObtainedGoldfromTrash
        // have read them: obtainedGold goes to 0, every drop tally to -1, and the enemy slots are
        // emptied.
        obtainedGold = 0;
        for (int i = 0; i < DataBase.ascendItems.Length ; i++)
        {
            DataBase.ascendItems[i] = -1;
        }
        for (int i = 0; i < DataBase.expItems.Length; i++)
        {
            DataBase.expItems[i] = -1;
        }
        for (int i = 0; i < DataBase.trashItems.Length; i++)
        {
            DataBase.trashItems[i] = -1;
        }
        for (int i = 0; i < EnemyManager.enemies.Length; i++)
        {
            EnemyManager.enemies[i] = null;
        }
        // GameQuestBehaviour.checkBoolEvents is turned off and the button back to the lobby
        // appears as the final step of the screen.
        GameQuestBehaviour.checkBoolEvents = false;
        backtolobbyBtn.SetActive(true);
    }
    /// <summary>
    /// Rolls this battle's rewards by DataBase.difficulty: fixed experience, a random gold amount
    /// and exactly one drop, shown on the ObtainedItems icon. Three rolls of 0–99 are taken up
    /// front: goldGain picks the drop family, trashNum picks within it, typeOfRewardGain splits one
    /// further case. Any other difficulty string gives nothing, but the enemy slots are still
    /// emptied.
    /// </summary>
    private void NormalCombat()
    {
        // Int números provisorios para sacar que tan probable es el tipo de items que se van a obtener
        int goldGain = 0;
        int trashNum = 0;
        int typeOfRewardGain = 0;
        int temp = 0;
        int expGain = 0;
        int goldAmount = 0;
        // Random.Range with int bounds excludes the upper one, so each roll is 0–99: goldGain
        // above 20 (79 of 100 values) gives a trash drop, and 0–20 (21 values) an experience drop.
        goldGain = UnityEngine.Random.Range(0, 100);
        trashNum = UnityEngine.Random.Range(0, 100);
        typeOfRewardGain = UnityEngine.Random.Range(0, 100);
        switch (DataBase.difficulty)
        {
            // 'Fácil': 100 experience, or 200 on a boss battle, with gold 0–25, or 0–50 on a boss
            // battle; (50 / 2) + 1 is 26 and that upper bound is excluded.
            case "Fácil":
                if (!MapBehaviour.bossBattle)
                {
                    expGain = 100;
                    goldAmount = UnityEngine.Random.Range(0, (50 / 2) + 1);
                }
                else
                {
                    expGain = 200;
                    goldAmount = UnityEngine.Random.Range(0, 50 + 1);
                }
                // Experience adds to DataBase.experience and gold to obtainedGold, and both keep
                // accumulating until LastScreen; the panel texts show only this roll's amounts.
                DataBase.experience += expGain;
                obtainedExp.text = expGain + " Exp.";
                obtainedGold += goldAmount;
                goldObtained.text = goldAmount.ToString();
                if (goldGain > 20)
                {
                    // (100 − 50) / 2 is 25, so trashNum 26–99 (74 values) gives trash kind 0 and
                    // 0–25 (26 values) gives kind 1.
                    if (trashNum > (100 - 50) / 2)
                    {
                        DataBase.trashItems[0] += 1;
                        ObtainedItems.sprite = goldItems[0];
                    }

                    else
                    {
                        DataBase.trashItems[1] += 1;
                        ObtainedItems.sprite = goldItems[1];
                    }

                }
                else
                {
                    // Within an experience drop, trashNum 0–39 splits on typeOfRewardGain: above
                    // 25 (74 values) books currency[55] with expItems[0], otherwise currency[56]
                    // with expItems[1].
                    if (trashNum < 40)
                    {
                        if (typeOfRewardGain > (100 - 50) / 2)
                        {
                            DataBase.currency[55] += 1;
                            DataBase.expItems[0] += 1;
                            ObtainedItems.sprite = expItems[0];
                        }
                        else
                        {
                            DataBase.currency[56] += 1;
                            DataBase.expItems[1] += 1;
                            ObtainedItems.sprite = expItems[1];
                        }
                    }
                    else
                    {
                        // trashNum 40–99: temp is 43–54 (the bound 55 is excluded), booking
                        // currency[temp] and expItems[temp − 37], that is expItems 6 to 17. temp
                        // 50 books currency[50] and expItems[13]. Every difficulty uses this same
                        // draw.
                        temp = UnityEngine.Random.Range(43, 54 + 1);
                        DataBase.currency[temp] += 1;
                        DataBase.expItems[temp - 37] += 1;
                        ObtainedItems.sprite = expItems[temp - 37];
                    }
                }
                break;
            // 'Normal': 150 experience with gold 0–50, or 300 with 0–75 on a boss battle. Trash
            // uses kinds 5 and 6; the paired experience drops are currency[57] with expItems[2]
            // and currency[58] with expItems[3].
            case "Normal":
                if (!MapBehaviour.bossBattle)
                {
                    expGain = 150;
                    goldAmount = UnityEngine.Random.Range(0, (50) + 1);
                }
                else
                {
                    expGain = 300;
                    goldAmount = UnityEngine.Random.Range(0, 75 + 1);
                }
                DataBase.experience += expGain;
                obtainedExp.text = expGain + " Exp.";
                obtainedGold += goldAmount;
                goldObtained.text = goldAmount.ToString();
                // Same thresholds as 'Fácil': goldGain above 20 for trash, then trashNum above 25
                // for the first of the two trash kinds.
                if (goldGain > 20)
                {
                    if (trashNum > (100 - 50) / 2)
                    {
                        DataBase.trashItems[5] += 1;
                        ObtainedItems.sprite = goldItems[5];
                    }
                    else
                    {
                        DataBase.trashItems[6] += 1;
                        ObtainedItems.sprite = goldItems[6];
                    }
                }
                else
                {
                    if (trashNum < 40)
                    {
                        if (typeOfRewardGain > (100 - 50) / 2)
                        {
                            DataBase.currency[57] += 1;
                            DataBase.expItems[2] += 1;
                            ObtainedItems.sprite = expItems[2];
                        }
                        else
                        {
                            DataBase.currency[58] += 1;
                            DataBase.expItems[3] += 1;
                            ObtainedItems.sprite = expItems[3];
                        }

                    }
                    else
                    {
                        // Shared draw: temp 43 books currency[43] and expItems[6], temp 54 books
                        // currency[54] and expItems[17].
                        temp = UnityEngine.Random.Range(43, 54 + 1);
                        DataBase.currency[temp] += 1;
                        DataBase.expItems[temp -37] += 1;
                        ObtainedItems.sprite = expItems[temp - 37];
                    }
                }
                break;
            // 'Difícil': 200 experience with gold 0–75, or 400 with 0–100 on a boss battle. Trash
            // uses kinds 10 and 11; experience drops pair currency[59] with expItems[4] and
            // currency[60] with expItems[5].
            case "Difícil":
                if (!MapBehaviour.bossBattle)
                {
                    expGain = 200;
                    goldAmount = UnityEngine.Random.Range(0, 75 + 1);
                }
                else
                {
                    expGain = 400;
                    goldAmount = UnityEngine.Random.Range(0, (100) + 1);
                }
                DataBase.experience += expGain;
                obtainedExp.text = expGain + " Exp.";
                obtainedGold += goldAmount;
                goldObtained.text = goldAmount.ToString();
                if (goldGain > 20)
                {
                    if (trashNum > (100 - 50) / 2)
                    {
                        DataBase.trashItems[10] += 1;
                        ObtainedItems.sprite = goldItems[10];
                    }

                    else
                    {
                        DataBase.trashItems[11] += 1;
                        ObtainedItems.sprite = goldItems[11];
                    }

                }
                else
                {
                    if (trashNum < 40)
                    {
                        if (typeOfRewardGain > (100 - 50) / 2)
                        {
                            DataBase.currency[59] += 1;
                            DataBase.expItems[4] += 1;
                            ObtainedItems.sprite = expItems[4];
                        }
                        else
                        {
                            DataBase.currency[60] += 1;
                            DataBase.expItems[5] += 1;
                            ObtainedItems.sprite = expItems[5];
                        }
                    }
                    else
                    {
                        // Same 43–54 draw; the two bookings come in the other order here, with the
                        // same result.
                        temp = UnityEngine.Random.Range(43, 54 + 1);
                        DataBase.expItems[temp - 37] += 1;
                        DataBase.currency[temp] += 1;
                        ObtainedItems.sprite = expItems[temp - 37];
                    }
                }
                break;
            default:
                break;
        }
        // Enemy slots are emptied after the roll at every difficulty; LastScreen empties them once
        // more later.
        for (int i = 0; i < EnemyManager.enemies.Length; i++)
        {
            EnemyManager.enemies[i] = null;
        }
    }
    /// <summary>
    /// Gets the exp for all alive allies
    /// </summary>
    void ObtainedExp()
    {
        // tempN numbers the filled slots in order and is passed to ActuLvlAlly as the rewardsBtn
        // index: allies in slots 0, 2 and 3 use buttons 0, 1 and 2.
        int tempN = 0;
        obtainedExpText.gameObject.SetActive(true);
        obtainedExpText.text = "Exp: " + DataBase.experience.ToString();
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {

                // The roster entry with the slot's Id takes the experience and the levels;
                // FirstOrDefault gives null when no roster entry has that Id, and the lines that
                // follow need an entry.
                Ally actualAlly = (InitManager.allyRoster.Where(p => p.Id == InitManager.allies[i].Id).FirstOrDefault());
                // Every ally in a slot gets the battle's whole total, not a share: 400 experience
                // with three allies gives 400 to each.
                actualAlly.Experience += DataBase.experience;
                alliesLvlTemp[i] = actualAlly.Level;
                // ActuLvlAlly spends the experience on levels first, so ExpRemaining then prices
                // the next level from the new level.
                ActuLvlAlly(actualAlly.Id, tempN);
                ExpRemaining(actualAlly.Id);
                // The old level goes to alliesLvl and the new one to alliesLvlUp; the level-up
                // marker appears only when the new level is higher, so an ally already at 50 never
                // shows it.
                alliesLvl[i].text = alliesLvlTemp[i].ToString();
                alliesLvlUp[i].text = actualAlly.Level.ToString();
                if (actualAlly.Level > alliesLvlTemp[i]){
                    lvlUpAllies[i].SetActive(true);
                }
                // Bar fill is leftover experience over the next level's cost: a tier 1 ally at
                // level 10 with 100 left over fills 100 / 1250 = 0.08 of the bar.
                alliesExpBar[i].fillAmount = (float)actualAlly.Experience / (float)expRequiredTemp;
                tempN++;
            }
        }
    }
    /// <summary>
    /// Gets the items obtained and set them to the imagen of each item, then adds the extra reward if the fight wasn't lost
    /// </summary>
    void ObtainedItemsLS()
    {
        // cont is the next free icon position. Trash (15 kinds), experience (18) and ascension
        // (21) tallies are walked in that order, and each kind with a count above 0 takes the next
        // icon with its count. Example: trashItems[0] = 2 and expItems[4] = 1 fill icons 0 and 1,
        // and the extra item goes to icon 2.
        int cont = 0;
        // Only the first icon, count text and extra label are switched on here.
        obtainedItemsFS[0].gameObject.SetActive(true);
        obtainedItemsTextFS[0].gameObject.SetActive(true);
        obtainedExtraItems[0].gameObject.SetActive(true);
        for (int i = 0; i < 15; i++)
        {
            if (DataBase.trashItems[i] > 0)
            {
                obtainedItemsFS[cont].sprite = goldItems[i];
                obtainedItemsTextFS[cont].text = DataBase.trashItems[i].ToString();
                cont++;
            }
        }
        // Experience kinds follow the trash kinds, so with two trash kinds present the first
        // experience kind takes icon 2.
        for (int i = 0; i < 18; i++)
        {
            if (DataBase.expItems[i] > 0)
            {
                obtainedItemsFS[cont].sprite = expItems[i];
                obtainedItemsTextFS[cont].text = DataBase.expItems[i].ToString();
                cont++;
            }
        }
        for (int i = 0; i < 21; i++)
        {
            if (DataBase.ascendItems[i] > 0)
            {
                obtainedItemsFS[cont].sprite = ascendItems[i];
                obtainedItemsTextFS[cont].text = DataBase.ascendItems[i].ToString();
                cont++;
            }
        }
        // After a loss no extra item is given, and the clear record is neither checked here nor
        // updated by LastScreen.
        if (!defeat)
        {
            ExtraItem(cont);
        }
    }
    /// <summary>
    /// If the level hasn't been completed yet in this difficulty, the reward is a gem; otherwise it's the level's drop item
    /// </summary>
    void ExtraItem(int num)
    {
        // CheckLevelCompleted runs first to refresh levelCompleted for this map and difficulty. A
        // first clear gives 5 to currency[1] with the gem icon; a repeat clear gives the map's
        // drop through CheckLevelforReward at the same icon position.
        CheckLevelCompleted();
        if (!levelCompleted)
        {
            obtainedItemsFS[num].sprite = summonGem;
            obtainedExtraItems[num].text = "extra";
            DataBase.currency[1] += 5;
        }
        else
        {
            CheckLevelforReward(num);
        }

    }
    /// <summary>
    /// Obtains the drop item of each level when its completed.
    /// </summary>
    void CheckLevelforReward(int num)
    {
        // Repeat-clear reward, chosen by difficulty and DataBase.mapID in groups of five maps
        // (1–5, 6–10, 11–15, 16–20). Rolls use Random.Range(0, 101), so 0–100: 'above 50' covers
        // 50 of 101 values and 'above 66' 34 of 101. Gold goes into obtainedGold for
        // ObtainedGoldfromTrash to book; other rewards go straight into DataBase.currency.
        // Unlisted maps or difficulties add nothing and leave the icon at num untouched.
        int goldSack = 0;
        int cont = 0;
        switch (DataBase.difficulty)
        {
            case "Fácil":
                switch (DataBase.mapID)
                {
                    // 'Fácil', maps 1–5 all give goldItems[0] and 50 gold, with no roll.
                    case 1:
                        obtainedItemsFS[num].sprite = goldItems[0];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50;
                        break;
                    // Same fixed reward as map 1: 50 gold added to obtainedGold, which
                    // ObtainedGoldfromTrash later adds to currency[0].
                    case 2:
                        obtainedItemsFS[num].sprite = goldItems[0];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50;
                        break;
                    // Fixed 50 gold; the DataBase.extraGold percentage applies to it as to the
                    // rest of obtainedGold when it is booked.
                    case 3:
                        obtainedItemsFS[num].sprite = goldItems[0];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50;
                        break;
                    // Fixed 50 gold, shown with goldItems[0], the icon that stands for 50.
                    case 4:
                        obtainedItemsFS[num].sprite = goldItems[0];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50;
                        break;
                    // Last map with the fixed 50-gold reward at this difficulty.
                    case 5:
                        obtainedItemsFS[num].sprite = goldItems[0];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50;
                        break;
                    // 'Fácil', maps 6–10: goldSack 51–100 gives 50 gold; 0–50 gives the
                    // expItems[0] icon and one currency[55]. A roll of 73 gives the gold.
                    case 6:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[0];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55] += 1;
                        }
                        break;
                    // Same split as map 6; a roll of exactly 50 lands on the currency[55] side,
                    // since only values above 50 give gold.
                    case 7:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[0];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55] += 1;
                        }
                        break;
                    // Same split: 50 of the 101 roll values give 50 gold and the other 51 give one
                    // currency[55].
                    case 8:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[0];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55] += 1;
                        }
                        break;
                    // Same split as maps 6–8; a roll of 12 gives one currency[55].
                    case 9:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[0];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55] += 1;
                        }
                        break;
                    // Same split; the last map of the 6–10 group.
                    case 10:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[0];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55] += 1;
                        }
                        break;
                    // 'Fácil', maps 11–15: goldSack 51–100 leads to a second roll for 50 gold
                    // (above 50) or 100 gold; 0–50 leads to a five-band roll for an ascension
                    // item. Example: goldSack 30, then cont 70 falls in 61–80 and gives
                    // ascendItems[5] with currency[27].
                    case 11:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            // Bands of cont: 81–100, 61–80, 41–60, 21–40 and 0–20, the last one 21
                            // values wide. The chosen ascendItems[n] is booked as currency[n +
                            // 22]: 0 to 22, 5 to 27, 10 to 32, 15 to 37, 20 to 42.
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[0];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[22] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[5];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[27] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[10];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[32] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[15];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[37] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same two-stage draw as map 11; goldSack 90 then cont 40 gives goldItems[1]
                    // and 100 gold.
                    case 12:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[0];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[22] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[5];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[27] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[10];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[32] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[15];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[37] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; goldSack 10 then cont 95 gives ascendItems[0] and
                    // currency[22].
                    case 13:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[0];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[22] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[5];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[27] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[10];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[32] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[15];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[37] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; the gold side adds 50 or 100, matching the 50·(index + 1)
                    // value of goldItems[0] and goldItems[1].
                    case 14:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[0];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[22] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[5];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[27] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[10];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[32] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[15];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[37] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; cont 0–20 always gives ascendItems[20] and currency[42].
                    case 15:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[0];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[22] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[5];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[27] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[10];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[32] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[15];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[37] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // 'Fácil', maps 16–20: three ways on goldSack. 67–100 gives goldItems[5] and
                    // 300 gold, 34–66 gives expItems[1] with currency[56], 0–33 a five-band roll.
                    // Example: goldSack 20 then cont 50 gives ascendItems[11] and currency[33].
                    case 16:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            // The bands here sit one index above maps 11–15: ascendItems 1, 6, 11
                            // and 16 with currency 23, 28, 33 and 38, while the lowest band still
                            // gives ascendItems[20] and currency[42].
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same three-way split as map 16; goldSack 67 is the lowest roll that gives
                    // 300 gold.
                    case 17:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 34 is the lowest roll for currency[56], and 33
                    // falls to the band roll.
                    case 18:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 5 then cont 85 give ascendItems[1] with
                    // currency[23].
                    case 19:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; the 300 gold equals 50·(5 + 1), the value goldItems[5]
                    // stands for.
                    case 20:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    default:
                        break;
                }
                break;
            case "Normal":
                switch (DataBase.mapID)
                {
                    // 'Normal', maps 1–5: Random.Range(0, 2) gives 0 or 1, so goldItems[0] with 50
                    // gold or goldItems[1] with 100, each half the time.
                    case 1:
                        goldSack = UnityEngine.Random.Range(0, (2 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same coin flip as map 1: goldSack 1 gives 50·(1 + 1) = 100 gold.
                    case 2:
                        goldSack = UnityEngine.Random.Range(0, (2 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same coin flip; the gold is always 50·(goldSack + 1), matching the icon
                    // drawn.
                    case 3:
                        goldSack = UnityEngine.Random.Range(0, (2 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same coin flip as maps 1–3.
                    case 4:
                        goldSack = UnityEngine.Random.Range(0, (2 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Last map of the coin-flip group at this difficulty.
                    case 5:
                        goldSack = UnityEngine.Random.Range(0, (2 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // 'Normal', maps 6–10: goldSack 51–100 gives 50 gold; 0–50 draws cont as 0 or
                    // 1 and gives expItems[cont] with currency[55 + cont]. cont 1 books
                    // currency[56].
                    case 6:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (2 - 1) + 1);
                            obtainedItemsFS[num].sprite = expItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55 + cont] += 1;

                        }
                        break;
                    // Same as map 6: just under half the rolls give gold, and the rest split
                    // evenly between currency[55] and currency[56].
                    case 7:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (2 - 1) + 1);
                            obtainedItemsFS[num].sprite = expItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55 + cont] += 1;

                        }
                        break;
                    // Same as map 6; a goldSack of 51 is the lowest roll that gives gold.
                    case 8:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (2 - 1) + 1);
                            obtainedItemsFS[num].sprite = expItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55 + cont] += 1;

                        }
                        break;
                    // Same as map 6; goldSack 20 then cont 0 give expItems[0] with currency[55].
                    case 9:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (2 - 1) + 1);
                            obtainedItemsFS[num].sprite = expItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55 + cont] += 1;

                        }
                        break;
                    // Same as map 6; the last map of the 6–10 group.
                    case 10:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = goldItems[0];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (2 - 1) + 1);
                            obtainedItemsFS[num].sprite = expItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[55 + cont] += 1;

                        }
                        break;
                    // 'Normal', maps 11–15: goldSack 51–100 draws cont 0–2 for 50, 100 or 150
                    // gold; 0–50 goes to a five-band roll. There, goldSack 26–50 picks the lower
                    // item of each band and 0–25 the one above it; the 0–20 band always gives
                    // ascendItems[20].
                    case 11:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (3 - 1) + 1);
                            obtainedItemsFS[num].sprite = goldItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50 * (cont + 1);
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                // goldSack is reused as the second selector: goldSack 40 with cont
                                // 90 gives ascendItems[0] and currency[22]; goldSack 10 with the
                                // same cont gives ascendItems[1] and currency[23].
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[0];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[22] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[5];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[27] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[10];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[32] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[15];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[37] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; goldSack 60 then cont 2 give goldItems[2] and 150 gold.
                    case 12:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (3 - 1) + 1);
                            obtainedItemsFS[num].sprite = goldItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50 * (cont + 1);
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[0];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[22] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[5];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[27] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[10];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[32] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[15];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[37] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; goldSack 30 then cont 45 give ascendItems[10] with
                    // currency[32].
                    case 13:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (3 - 1) + 1);
                            obtainedItemsFS[num].sprite = goldItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50 * (cont + 1);
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[0];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[22] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[5];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[27] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[10];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[32] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[15];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[37] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; goldSack 25 then cont 45 give ascendItems[11] with
                    // currency[33], since 25 is not above 25.
                    case 14:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (3 - 1) + 1);
                            obtainedItemsFS[num].sprite = goldItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50 * (cont + 1);
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[0];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[22] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[5];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[27] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[10];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[32] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[15];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[37] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 11; goldSack 50 then cont 15 give ascendItems[20] with
                    // currency[42], whatever goldSack is within 0–50.
                    case 15:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (3 - 1) + 1);
                            obtainedItemsFS[num].sprite = goldItems[cont];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 50 * (cont + 1);
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[0];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[22] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[5];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[27] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[10];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[32] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[15];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[37] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // 'Normal', maps 16–20: goldSack 67–100 gives 300 gold, 34–66 expItems[1] with
                    // currency[56], and 0–33 a band roll whose item also depends on goldSack.
                    // Bands pair ascendItems 1/2, 6/7, 11/12 and 16/17 with currency 23/24, 28/29,
                    // 33/34 and 38/39; the lowest band gives ascendItems[20].
                    case 16:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                // goldSack is at most 33 here, so the lower item needs 26–33 (8
                                // values) and the higher one 0–25 (26 values): goldSack 30 with
                                // cont 85 gives ascendItems[1]; goldSack 12 gives ascendItems[2].
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[2];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[24] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[7];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[29] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[12];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[34] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[17];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[39] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 28 then cont 70 give ascendItems[6] with
                    // currency[28].
                    case 17:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[2];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[24] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[7];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[29] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[12];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[34] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[17];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[39] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 3 then cont 55 give ascendItems[12] with
                    // currency[34].
                    case 18:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[2];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[24] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[7];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[29] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[12];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[34] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[17];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[39] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 50 gives expItems[1] with currency[56] without a
                    // second roll.
                    case 19:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else

                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[2];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[24] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[7];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[29] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[12];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[34] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[17];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[39] += 1;
                                }
                            }
                            else

                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    // Same as map 16; goldSack 80 gives goldItems[5] and 300 gold.
                    case 20:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            obtainedItemsFS[num].sprite = goldItems[5];
                            obtainedExtraItems[num].text = "extra";
                            obtainedGold += 300;

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, 100 + 1);
                            if (cont > 80)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[1];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[23] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[2];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[24] += 1;
                                }
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[6];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[28] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[7];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[29] += 1;
                                }
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[11];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[33] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[12];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[34] += 1;
                                }
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                if (goldSack <= 50 && goldSack > 25)
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[16];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[38] += 1;
                                }
                                else
                                {
                                    obtainedItemsFS[num].sprite = ascendItems[17];
                                    obtainedExtraItems[num].text = "extra";
                                    DataBase.currency[39] += 1;
                                }
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;

                            }
                        }
                        break;
                    default:
                        break;
                }
                break;
            case "Difícil":
                switch (DataBase.mapID)
                {
                    // 'Difícil', maps 1–5: Random.Range(0, 3) gives 0, 1 or 2, so 50, 100 or 150
                    // gold with the matching gold icon, each a third of the time.
                    case 1:
                        goldSack = UnityEngine.Random.Range(0, (3 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same three-way draw as map 1; goldSack 2 gives 150 gold.
                    case 2:
                        goldSack = UnityEngine.Random.Range(0, (3 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same three-way draw; the gold is 50·(goldSack + 1).
                    case 3:
                        goldSack = UnityEngine.Random.Range(0, (3 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Same three-way draw as maps 1–3.
                    case 4:
                        goldSack = UnityEngine.Random.Range(0, (3 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // Last map of the three-way gold group.
                    case 5:
                        goldSack = UnityEngine.Random.Range(0, (3 - 1) + 1);
                        obtainedItemsFS[num].sprite = goldItems[goldSack];
                        obtainedExtraItems[num].text = "extra";
                        obtainedGold += 50 * (goldSack + 1);
                        break;
                    // 'Difícil', maps 6–10: goldSack 51–100 leads to a second roll, 50 gold above
                    // 50 or 100 gold otherwise; goldSack 0–50 gives expItems[1] with currency[56].
                    case 6:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }

                        break;
                    // Same as map 6; goldSack 70 then cont 30 give goldItems[1] and 100 gold.
                    case 7:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }

                        break;
                    // Same as map 6; goldSack 45 gives currency[56] with no second roll.
                    case 8:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        break;
                    // Same as map 6; goldSack 99 then cont 99 give 50 gold.
                    case 9:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        break;
                    // Same as map 6; the last map of this group.
                    case 10:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[0];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 50;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[1];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 100;
                            }
                        }
                        else
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        break;
                    // 'Difícil', maps 11–15: goldSack 51–100 gives expItems[1] with currency[56];
                    // 0–50 goes to the band roll over ascendItems 1, 6, 11, 16 and 20, booked as
                    // currency 23, 28, 33, 38 and 42. These maps give no gold.
                    case 11:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 11; goldSack 10 then cont 65 give ascendItems[6] with
                    // currency[28].
                    case 12:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 11; cont 20 falls in the lowest band, as that band is 0–20
                    // inclusive.
                    case 13:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 11; goldSack 51 gives currency[56].
                    case 14:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 11; goldSack 0 then cont 100 give ascendItems[1] with
                    // currency[23].
                    case 15:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 50)
                        {
                            obtainedItemsFS[num].sprite = expItems[1];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[56] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[1];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[23] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[6];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[28] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[11];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[33] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[16];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[38] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // 'Difícil', maps 16–20: goldSack 67–100 leads to 350 gold (second roll above
                    // 50, goldItems[6]) or 400 gold (goldItems[7]); 34–66 gives expItems[2] with
                    // currency[57]; 0–33 a band roll over ascendItems 3, 8, 13, 18 and 20, booked
                    // as currency 25, 30, 35, 40 and 42.
                    case 16:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 66)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[6];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 350;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[7];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 400;
                            }

                        }
                        
                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[2];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[57] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[3];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[25] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[8];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[30] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[13];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[35] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[18];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[40] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 16; 350 and 400 match 50·(6 + 1) and 50·(7 + 1), the values of
                    // goldItems[6] and goldItems[7].
                    case 17:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 66)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[6];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 350;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[7];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 400;
                            }

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[2];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[57] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[3];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[25] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[8];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[30] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[13];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[35] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[18];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[40] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 16; goldSack 40 gives currency[57].
                    case 18:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 66)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[6];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 350;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[7];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 400;
                            }

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[2];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[57] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[3];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[25] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[8];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[30] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[13];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[35] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[18];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[40] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 16; goldSack 15 then cont 35 give ascendItems[18] with
                    // currency[40].
                    case 19:
                        goldSack = UnityEngine.Random.Range(0, (100) + 1);
                        if (goldSack > 66)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[6];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 350;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[7];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 400;
                            }

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[2];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[57] += 1;
                        }

                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[3];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[25] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[8];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[30] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[13];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[35] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[18];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[40] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    // Same as map 16; goldSack 90 then cont 10 give 400 gold.
                    case 20:
                        goldSack = UnityEngine.Random.Range(0, 100 + 1);
                        if (goldSack > 66)
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 50)
                            {
                                obtainedItemsFS[num].sprite = goldItems[6];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 350;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = goldItems[7];
                                obtainedExtraItems[num].text = "extra";
                                obtainedGold += 400;
                            }

                        }

                        else if (goldSack <= 66 && goldSack > 33)
                        {
                            obtainedItemsFS[num].sprite = expItems[2];
                            obtainedExtraItems[num].text = "extra";
                            DataBase.currency[57] += 1;
                        }
                        else
                        {
                            cont = UnityEngine.Random.Range(0, (100) + 1);
                            if (cont > 80)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[3];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[25] += 1;
                            }
                            else if (cont <= 80 && cont > 60)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[8];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[30] += 1;
                            }
                            else if (cont <= 60 && cont > 40)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[13];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[35] += 1;
                            }
                            else if (cont <= 40 && cont > 20)
                            {
                                obtainedItemsFS[num].sprite = ascendItems[18];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[40] += 1;
                            }
                            else
                            {
                                obtainedItemsFS[num].sprite = ascendItems[20];
                                obtainedExtraItems[num].text = "extra";
                                DataBase.currency[42] += 1;
                            }
                        }
                        break;
                    default:
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Checks if the player has already completed the level in the current difficulty on the Story Mode
    /// </summary>
    void CheckLevelCompleted()
    {
        // DataBase.levelCompleted[mapID] records which difficulties of a map are cleared, as
        // LevelCompleted writes it: 0 none, 1 'Fácil', 2 'Normal', 3 'Difícil', 4 'Fácil' and
        // 'Normal', 5 'Fácil' and 'Difícil', 6 'Normal' and 'Difícil', 7 all three. This turns the
        // record into whether the current difficulty is among them; a value outside 0–7 leaves the
        // field unchanged.
        switch (DataBase.levelCompleted[DataBase.mapID])
        {
            case 0:
                levelCompleted = false;
                break;
            // Only 'Fácil' is recorded, so 'Normal' and 'Difícil' still count as first clears; any
            // other difficulty string counts as completed.
            case 1:
                if (DataBase.difficulty == "Normal" || DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }

                break;
            // Only 'Normal' is recorded; 'Fácil' and 'Difícil' read as not completed, and any
            // other string as completed.
            case 2:
                if (DataBase.difficulty == "Fácil" || DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;
            // Only 'Difícil' is recorded; 'Fácil' and 'Normal' still earn the gem.
            case 3:
                if (DataBase.difficulty == "Fácil" || DataBase.difficulty == "Normal")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;
            // 'Fácil' and 'Normal' are done, so only 'Difícil' still earns the gem.
            case 4:
                if (DataBase.difficulty == "Difícil")
                {
                    levelCompleted = false;
                }
                else
                {

                    levelCompleted = true;
                }
                break;
            // 'Fácil' and 'Difícil' are done; 'Normal' is the only difficulty left to clear.
            case 5:
                if (DataBase.difficulty == "Normal")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;
            // 'Normal' and 'Difícil' are done; only 'Fácil' is left.
            case 6:
                if (DataBase.difficulty == "Fácil")
                {
                    levelCompleted = false;
                }
                else
                {
                    levelCompleted = true;
                }
                break;
            // Every difficulty has been cleared, so every later win gets CheckLevelforReward's
            // drop.
            case 7:
                levelCompleted = true;
                break;
        }
    }
    /// <summary>
    /// Turns the obtained trash items into gold and adds the obtained gold to the player's currency.
    /// </summary>
    void ObtainedGoldfromTrash()
    {
        // Each trash kind i is worth 50·(i + 1) gold per piece. Example: trashItems[0] = 2 and
        // trashItems[5] = 1 add 2·50 + 1·300 = 400 to obtainedGold, on top of the battle roll and
        // any extra-item gold.
        for (int i = 0; i < 15; i++)
        { 
            if (DataBase.trashItems[i] > 0)
            {
                obtainedGold += 50 * (i + 1) * DataBase.trashItems[i];
            }

        }
        // DataBase.extraGold is a percentage bonus computed in integer arithmetic: 450 gold with
        // 10 books 450 + 4500 / 100 = 495. Zero or a negative value books obtainedGold alone.
        if(DataBase.extraGold > 0)
        {
            DataBase.currency[0] += (obtainedGold + ((obtainedGold * DataBase.extraGold) / 100));
        }
        else
        {
            DataBase.currency[0] += obtainedGold;
        }
        // currency[0] is capped at 999999 after the addition, so gold beyond that is dropped.
        if(DataBase.currency[0] > 999999)
        {
            DataBase.currency[0] = 999999;
        }
        // The text shows obtainedGold without the percentage bonus, so with a bonus it reads less
        // than what was booked.
        obtainedGoldText.text = obtainedGold.ToString();
    }
    /// <summary>
    /// Spends an ally's experience on levels, band by band, then pays milestone rewards for every
    /// multiple of 5 crossed. Levels 1–9 are band 0, 10–19 band 1 and so on; tier t's band k costs
    /// table entry 4(t − 1) + k per level. num picks the rewardsBtn to switch on. A Tier outside
    /// 1–5 changes nothing.
    /// </summary>
    void ActuLvlAlly(int ally, int num)
    {
        // ally is a roster Id; FirstOrDefault gives null when no roster entry has it, and the
        // accesses that follow need an entry.
        Ally actualAlly = (InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault());
        // tempLvl keeps the starting level so the milestone tests can tell which multiples of 5
        // this call crossed.
        int tempLvl = actualAlly.Level;
        switch (actualAlly.Tier)
        {
            // Tier 1 bands cost 1000, 1250, 1500, 1750 and 2000 per level, entries 0 to 4.
            case 1:
                // The bands run in sequence, so one call can climb several: level 9 with 3500 pays
                // 1000 for level 10 and leaves this loop, then the next band pays 1250 twice,
                // ending at level 12 with 0 left.
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    bool flag1= false;
                    // flag1 stops the loop once the level leaves this band, so the rest of the
                    // experience is priced by the next band's cost instead of this one.
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[0] && !flag1)
                    {
                        if (actualAlly.Level >= 10)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[0];
                            actualAlly.Level++;
                        }
                    }
                }
                // Runs whenever the level is 10–19, either from the start or after the band before
                // it finished; each level here costs entry 1, 1250.
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[1] && !flag1)
                    {
                        if (actualAlly.Level >= 20)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[1];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[2] && !flag1)
                    {
                        if (actualAlly.Level >= 30)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[2];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[3] && !flag1)
                    {
                        if (actualAlly.Level >= 40)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[3];
                            actualAlly.Level++;
                        }
                    }
                }
                // Last band: levels 40–49 at entry 4, 2000 each; the loop stops at level 50 and
                // the cap takes over.
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[4] && !flag1)
                    {
                        if (actualAlly.Level >= 50)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[4];
                            actualAlly.Level++;
                        }
                    }
                }
                // Reaching 50 caps the level and discards any experience left over.
                if (actualAlly.Level >= 50)
                {
                    actualAlly.Level = 50;
                    actualAlly.Experience = 0;
                }
                // Milestone pay for tier 1, by class: each test fires when the old level was below
                // the mark and the new one is at or above it, so a jump from 9 to 16 pays the 10
                // and 15 marks together. Every payout also switches on rewardsBtn[num]. A Class
                // other than the four handled pays nothing.
                switch (actualAlly.Class)
                {
                    // Tier 1 STR pays currency[2] at levels 5, 20, 30, 40 and 45, currency[22] at
                    // 15 and 35, and currency[1] at 10, 25 and 50. The amounts are the same for
                    // every tier and class; only the first two slots change.
                    case "STR":
                        //Level 5 pieza de oro
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[22] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de oro
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de oro
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[22] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de oro
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de oro
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[2] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 1 DEX uses currency[7] for the level 5, 20, 30, 40 and 45 marks and
                    // currency[27] for 15 and 35; the currency[1] marks match STR.
                    case "DEX":
                        //Level 5 pieza de plata
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[27] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de plata
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de plata
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[27] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de plata
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de plata
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[7] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 1 RNG uses currency[12] and currency[32]; the rest matches the other
                    // classes.
                    case "RNG":
                        //Level 5 pieza de latón
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[32] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de latón
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de latón
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[32] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de latón
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de latón
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[12] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 1 WIS uses currency[17] and currency[37]. Across tiers the slots step
                    // by one per tier: class slots start at 2, 7, 12 and 17 for STR, DEX, RNG and
                    // WIS, and level 15 and 35 slots at 22, 27, 32 and 37.
                    case "WIS":
                        //Level 5 pieza de bronce
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[37] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de bronce
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de bronce
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[37] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de bronce
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de bronce
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[17] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                }
                break;
            // Tier 2 bands cost 2000, 2250, 2500, 2750 and 3000, entries 4 to 8; a new tier 2 ally
            // at level 1 needs 2000 for level 2.
            case 2:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[4] && !flag1)
                    {
                        if (actualAlly.Level >= 10)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[4];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[5] && !flag1)
                    {
                        if (actualAlly.Level >= 20)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[5];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[6] && !flag1)
                    {
                        if (actualAlly.Level >= 30)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[6];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[7] && !flag1)
                    {
                        if (actualAlly.Level >= 40)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[7];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[8] && !flag1)
                    {
                        if (actualAlly.Level >= 50)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[8];
                            actualAlly.Level++;
                        }
                    }
                }
                // Same cap as tier 1: level held at 50 and leftover experience dropped.
                if (actualAlly.Level >= 50)
                {
                    actualAlly.Level = 50;
                    actualAlly.Experience = 0;
                }
                // Tier 2 milestones: the class slot and the level 15 and 35 slot are each one
                // above tier 1's.
                switch (actualAlly.Class)
                {
                    // Tier 2 STR: currency[3] at levels 5, 20, 30, 40 and 45; currency[23] +2 at
                    // 15 and +3 at 35; currency[1] +5, +10 and +20 at 10, 25 and 50.
                    case "STR":
                        //Level 5 pieza de hierro
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[23] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de hierro
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de hierro
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[23] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de hierro
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de hierro
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[3] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 2 DEX: currency[8] for the class marks and currency[28] for 15 and 35.
                    case "DEX":
                        //Level 5 pieza de acero
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[28] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de acero
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de acero
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[28] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de acero
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de acero
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[8] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 2 RNG: currency[13] and currency[33].
                    case "RNG":
                        //Level 5 pieza de mithril
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[13] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[33] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de mithril
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[13] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de mithril
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[13] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[33] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de mithril
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[13] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de mithril
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[13] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 2 WIS: currency[18] and currency[38].
                    case "WIS":
                        //Level 5 pieza de plata
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[38] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de plata
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de plata
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[38] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de plata
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de plata
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[18] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                }
                break;
            // Tier 3 bands cost 3000 to 4000 per level, entries 8 to 12: 40000 experience at level
            // 1 buys nine levels at 3000 (27000) and four at 3250 (13000), ending at level 14 with
            // 0 left.
            case 3:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[8] && !flag1)
                    {
                        if (actualAlly.Level >= 10)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[8];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[9] && !flag1)
                    {
                        if (actualAlly.Level >= 20)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[9];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[10] && !flag1)
                    {
                        if (actualAlly.Level >= 30)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[10];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[11] && !flag1)
                    {
                        if (actualAlly.Level >= 40)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[11];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[12] && !flag1)
                    {
                        if (actualAlly.Level >= 50)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[12];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 50)
                {
                    actualAlly.Level = 50;
                    actualAlly.Experience = 0;
                }
                // Tier 3 class slots are currency 4, 9, 14 and 19, and the level 15 and 35 slots
                // 24, 29, 34 and 39.
                switch (actualAlly.Class)
                {
                    // Tier 3 STR: currency[4] and currency[24]; a jump from level 4 to 11 pays
                    // currency[4] +5 and currency[1] +5.
                    case "STR":
                        //Level 5 pieza de Adamantino
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[24] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Adamantino
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Adamantino
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[24] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Adamantino
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Adamantino
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[4] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 3 DEX: currency[9] and currency[29].
                    case "DEX":
                        //Level 5 pieza de Cromita
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[29] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Cromita
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Cromita
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[29] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Cromita
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Cromita
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[9] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 3 RNG: currency[14] and currency[34].
                    case "RNG":
                        //Level 5 pieza de Titan
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[34] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Titan
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Titan
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[34] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Titan
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Titan
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[14] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 3 WIS: currency[19] and currency[39].
                    case "WIS":
                        //Level 5 pieza de Palladium
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[39] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Palladium
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Palladium
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[39] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Palladium
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Palladium
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[19] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                }
                break;
            // Tier 4 bands cost 4000, 4250, 4500, 4750 and 5000, entries 12 to 16.
            case 4:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[12] && !flag1)
                    {
                        if (actualAlly.Level >= 10)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[12];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[13] && !flag1)
                    {
                        if (actualAlly.Level >= 20)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[13];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[14] && !flag1)
                    {
                        if (actualAlly.Level >= 30)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[14];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[15] && !flag1)
                    {
                        if (actualAlly.Level >= 40)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[15];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[16] && !flag1)
                    {
                        if (actualAlly.Level >= 50)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[16];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 50)
                {
                    actualAlly.Level = 50;
                    actualAlly.Experience = 0;
                }
                // Tier 4 slots: class currency 5, 10, 15 and 20, and level 15 and 35 currency 25,
                // 30, 35 and 40.
                switch (actualAlly.Class)
                {
                    // Tier 4 STR: currency[5] and currency[25]; going from 44 to 50 pays the 45
                    // mark (+5 currency[5]) and the 50 mark (+20 currency[1]).
                    case "STR":
                        //Level 5 pieza de Mythril
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[25] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Mythril
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Mythril
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[25] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Mythril
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Mythril
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[5] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 4 DEX: currency[10] and currency[30].
                    case "DEX":
                        //Level 5 pieza de ianite
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[30] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de ianite
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de ianite
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[30] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de ianite
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de ianite
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[10] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 4 RNG: currency[15] and currency[35].
                    case "RNG":
                        //Level 5 pieza de Chorita
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[35] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Chorita
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Chorita
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[35] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Chorita
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Chorita
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[15] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 4 WIS: currency[20] and currency[40].
                    case "WIS":
                        //Level 5 pieza de Buratanio
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[40] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Buratanio
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Buratanio
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[40] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Buratanio
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Buratanio
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[20] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                }
                break;
            // Tier 5 bands cost 5000 to 6000 per level, entries 16 to 20, the last entries of the
            // table.
            case 5:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[16] && !flag1)
                    {
                        if (actualAlly.Level >= 10)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[16];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[17] && !flag1)
                    {
                        if (actualAlly.Level >= 20)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[17];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[18] && !flag1)
                    {
                        if (actualAlly.Level >= 30)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[18];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[19] && !flag1)
                    {
                        if (actualAlly.Level >= 40)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[19];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    bool flag1 = false;
                    while (actualAlly.Experience >= experienceRequiredforLvlUp[20] && !flag1)
                    {
                        if (actualAlly.Level >= 50)
                        {
                            flag1 = true;
                        }
                        else
                        {
                            actualAlly.Experience -= experienceRequiredforLvlUp[20];
                            actualAlly.Level++;
                        }
                    }
                }
                if (actualAlly.Level >= 50)
                {
                    actualAlly.Level = 50;
                    actualAlly.Experience = 0;
                }
                // Tier 5 slots: class currency 6, 11, 16 and 21, and level 15 and 35 currency 26,
                // 31, 36 and 41.
                switch (actualAlly.Class)
                {
                    // Tier 5 STR: currency[6] and currency[26].
                    case "STR":
                        //Level 5 pieza de Orichaclo
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[26] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Orichaclo
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Orichaclo
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[26] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Orichaclo
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Orichaclo
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[6] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 5 DEX: currency[11] and currency[31].
                    case "DEX":
                        //Level 5 pieza de Tecturita
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[31] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Tecturita
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Tecturita
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[31] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Tecturita
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Tecturita
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[11] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 5 RNG: currency[16] and currency[36].
                    case "RNG":
                        //Level 5 pieza de Palladium
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[36] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Palladium
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Palladium
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[36] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Palladium
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Palladium
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[16] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                    // Tier 5 WIS: currency[21] and currency[41].
                    case "WIS":
                        //Level 5 pieza de Cromolio
                        if (tempLvl < 5 && actualAlly.Level >= 5)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 10 piedra básica
                        if (tempLvl < 10 && actualAlly.Level >= 10)
                        {
                            DataBase.currency[1] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 15 fragmento del tiempo
                        if (tempLvl < 15 && actualAlly.Level >= 15)
                        {
                            DataBase.currency[41] += 2;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 20 pieza de Cromolio
                        if (tempLvl < 20 && actualAlly.Level >= 20)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 25 piedra básica
                        if (tempLvl < 25 && actualAlly.Level >= 25)
                        {
                            DataBase.currency[1] += 10;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 30 pieza de Cromolio
                        if (tempLvl < 30 && actualAlly.Level >= 30)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 35 fragmento del tiempo
                        if (tempLvl < 35 && actualAlly.Level >= 35)
                        {
                            DataBase.currency[41] += 3;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 40 pieza de Cromolio
                        if (tempLvl < 40 && actualAlly.Level >= 40)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 45 pieza de Cromolio
                        if (tempLvl < 45 && actualAlly.Level >= 45)
                        {
                            DataBase.currency[21] += 5;
                            rewardsBtn[num].SetActive(true);
                        }
                        //Level 50 piedra básica
                        if (tempLvl < 50 && actualAlly.Level >= 50)
                        {
                            DataBase.currency[1] += 20;
                            rewardsBtn[num].SetActive(true);
                        }
                        break;
                }
                break;
        }

    }
    /// <summary>
    /// Sets expRequiredTemp to the cost of the ally's next level, with the same tier and band
    /// layout as ActuLvlAlly. At level 50, or with a Tier outside 1–5, no branch matches and the
    /// previous value stays. Example: tier 2 at level 23 reads entry 6, 2500.
    /// </summary>
    public void ExpRemaining(int ally)
    {
        // ally is a roster Id; the lookup has to find an entry for the Tier read that follows.
        Ally actualAlly = (InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault());
        switch (actualAlly.Tier)
        {
            // Tier 1 reads entries 0 to 4: level 35 gives 1750.
            case 1:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[0];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[1];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[2];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[3];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                break;
            // Tier 2 reads entries 4 to 8: level 1 gives 2000, the same cost as tier 1's last
            // band.
            case 2:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[4];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[5];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[6];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[7];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                break;
            // Tier 3 reads entries 8 to 12: level 45 gives 4000.
            case 3:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[8];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[9];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[10];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[11];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                break;
            // Tier 4 reads entries 12 to 16: level 10 gives 4250.
            case 4:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[12];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[13];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[14];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[15];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                break;
            // Tier 5 reads entries 16 to 20: level 49 gives 6000, the largest cost in the table.
            case 5:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[16];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[17];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[18];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[19];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    expRequiredTemp = experienceRequiredforLvlUp[20];
                }
                break;
        }
    }
    /// <summary>
    /// Opens the milestone panel for the ally in slot allyId, which has to be filled. The images
    /// show what ActuLvlAlly pays at levels 5 to 50: imgRewards[k] is the mark at level 5·(k + 1),
    /// and spritesRewards[n] pictures currency[n + 1]. Entries 1, 4 and 9 (levels 10, 25 and 50)
    /// always show spritesRewards[0].
    /// </summary>
    public void OpenInfoLevelRewards(int allyId)
    {
        // Tier and Class come from the roster entry with the slot's Id, the same entry ObtainedExp
        // levels up.
        Ally actualAlly = (InitManager.allyRoster.Where(p => p.Id == InitManager.allies[allyId].Id).FirstOrDefault());
        allyRewarded.runtimeAnimatorController = scriptAllyBehaviour.alliesAnimations[InitManager.allies[allyId].Id];
        imgStar.sprite = spritesStar[actualAlly.Tier];
        switch (actualAlly.Tier)
        {
            // Tier 1: the class sprite is its class currency slot minus one (STR 1, DEX 6, RNG 11,
            // WIS 16), and the level 15 and 35 sprite is 21, 26, 31 or 36.
            case 1:
                switch (actualAlly.Class)
                {
                    // STR at tier 1 earns currency[2] and currency[22], pictured by sprites 1 and
                    // 21.
                    case "STR":
                        imgRewards[0].sprite = spritesRewards[1];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[21];
                        imgRewards[3].sprite = spritesRewards[1];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[1];
                        imgRewards[6].sprite = spritesRewards[21];
                        imgRewards[7].sprite = spritesRewards[1];
                        imgRewards[8].sprite = spritesRewards[1];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "DEX":
                        imgRewards[0].sprite = spritesRewards[6];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[26];
                        imgRewards[3].sprite = spritesRewards[6];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[6];
                        imgRewards[6].sprite = spritesRewards[26];
                        imgRewards[7].sprite = spritesRewards[6];
                        imgRewards[8].sprite = spritesRewards[6];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "RNG":
                        imgRewards[0].sprite = spritesRewards[11];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[31];
                        imgRewards[3].sprite = spritesRewards[11];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[11];
                        imgRewards[6].sprite = spritesRewards[31];
                        imgRewards[7].sprite = spritesRewards[11];
                        imgRewards[8].sprite = spritesRewards[11];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "WIS":
                        imgRewards[0].sprite = spritesRewards[16];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[36];
                        imgRewards[3].sprite = spritesRewards[16];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[16];
                        imgRewards[6].sprite = spritesRewards[36];
                        imgRewards[7].sprite = spritesRewards[16];
                        imgRewards[8].sprite = spritesRewards[16];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                }
                break;
            // Tier 2 moves every class sprite up by one: STR 2 and 22, DEX 7 and 27, RNG 12 and
            // 32, WIS 17 and 37.
            case 2:
                switch (actualAlly.Class)
                {
                    case "STR":
                        imgRewards[0].sprite = spritesRewards[2];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[22];
                        imgRewards[3].sprite = spritesRewards[2];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[2];
                        imgRewards[6].sprite = spritesRewards[22];
                        imgRewards[7].sprite = spritesRewards[2];
                        imgRewards[8].sprite = spritesRewards[2];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "DEX":
                        imgRewards[0].sprite = spritesRewards[7];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[27];
                        imgRewards[3].sprite = spritesRewards[7];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[7];
                        imgRewards[6].sprite = spritesRewards[27];
                        imgRewards[7].sprite = spritesRewards[7];
                        imgRewards[8].sprite = spritesRewards[7];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "RNG":
                        imgRewards[0].sprite = spritesRewards[12];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[32];
                        imgRewards[3].sprite = spritesRewards[12];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[12];
                        imgRewards[6].sprite = spritesRewards[32];
                        imgRewards[7].sprite = spritesRewards[12];
                        imgRewards[8].sprite = spritesRewards[12];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "WIS":
                        imgRewards[0].sprite = spritesRewards[17];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[37];
                        imgRewards[3].sprite = spritesRewards[17];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[17];
                        imgRewards[6].sprite = spritesRewards[37];
                        imgRewards[7].sprite = spritesRewards[17];
                        imgRewards[8].sprite = spritesRewards[17];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                }
                break;
            // Tier 3: sprites 3 and 23, 8 and 28, 13 and 33, 18 and 38 for STR, DEX, RNG and WIS.
            case 3:
                switch (actualAlly.Class)
                {
                    case "STR":
                        imgRewards[0].sprite = spritesRewards[3];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[23];
                        imgRewards[3].sprite = spritesRewards[3];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[3];
                        imgRewards[6].sprite = spritesRewards[23];
                        imgRewards[7].sprite = spritesRewards[3];
                        imgRewards[8].sprite = spritesRewards[3];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "DEX":
                        imgRewards[0].sprite = spritesRewards[8];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[28];
                        imgRewards[3].sprite = spritesRewards[8];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[8];
                        imgRewards[6].sprite = spritesRewards[28];
                        imgRewards[7].sprite = spritesRewards[8];
                        imgRewards[8].sprite = spritesRewards[8];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "RNG":
                        imgRewards[0].sprite = spritesRewards[13];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[33];
                        imgRewards[3].sprite = spritesRewards[13];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[13];
                        imgRewards[6].sprite = spritesRewards[33];
                        imgRewards[7].sprite = spritesRewards[13];
                        imgRewards[8].sprite = spritesRewards[13];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "WIS":
                        imgRewards[0].sprite = spritesRewards[18];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[38];
                        imgRewards[3].sprite = spritesRewards[18];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[18];
                        imgRewards[6].sprite = spritesRewards[38];
                        imgRewards[7].sprite = spritesRewards[18];
                        imgRewards[8].sprite = spritesRewards[18];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                }
                break;
            // Tier 4: sprites 4 and 24, 9 and 29, 14 and 34, 19 and 39.
            case 4:
                switch (actualAlly.Class)
                {
                    case "STR":
                        imgRewards[0].sprite = spritesRewards[4];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[24];
                        imgRewards[3].sprite = spritesRewards[4];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[4];
                        imgRewards[6].sprite = spritesRewards[24];
                        imgRewards[7].sprite = spritesRewards[4];
                        imgRewards[8].sprite = spritesRewards[4];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "DEX":
                        imgRewards[0].sprite = spritesRewards[9];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[29];
                        imgRewards[3].sprite = spritesRewards[9];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[9];
                        imgRewards[6].sprite = spritesRewards[29];
                        imgRewards[7].sprite = spritesRewards[9];
                        imgRewards[8].sprite = spritesRewards[9];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "RNG":
                        imgRewards[0].sprite = spritesRewards[14];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[34];
                        imgRewards[3].sprite = spritesRewards[14];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[14];
                        imgRewards[6].sprite = spritesRewards[34];
                        imgRewards[7].sprite = spritesRewards[14];
                        imgRewards[8].sprite = spritesRewards[14];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "WIS":
                        imgRewards[0].sprite = spritesRewards[19];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[39];
                        imgRewards[3].sprite = spritesRewards[19];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[19];
                        imgRewards[6].sprite = spritesRewards[39];
                        imgRewards[7].sprite = spritesRewards[19];
                        imgRewards[8].sprite = spritesRewards[19];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                }
                break;
            // Tier 5: sprites 5 and 25, 10 and 30, 15 and 35, 20 and 40; 40 is the highest
            // spritesRewards index read.
            case 5:
                switch (actualAlly.Class)
                {
                    case "STR":
                        imgRewards[0].sprite = spritesRewards[5];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[25];
                        imgRewards[3].sprite = spritesRewards[5];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[5];
                        imgRewards[6].sprite = spritesRewards[25];
                        imgRewards[7].sprite = spritesRewards[5];
                        imgRewards[8].sprite = spritesRewards[5];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "DEX":
                        imgRewards[0].sprite = spritesRewards[10];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[30];
                        imgRewards[3].sprite = spritesRewards[10];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[10];
                        imgRewards[6].sprite = spritesRewards[30];
                        imgRewards[7].sprite = spritesRewards[10];
                        imgRewards[8].sprite = spritesRewards[10];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "RNG":
                        imgRewards[0].sprite = spritesRewards[15];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[35];
                        imgRewards[3].sprite = spritesRewards[15];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[15];
                        imgRewards[6].sprite = spritesRewards[35];
                        imgRewards[7].sprite = spritesRewards[15];
                        imgRewards[8].sprite = spritesRewards[15];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                    case "WIS":
                        imgRewards[0].sprite = spritesRewards[20];
                        imgRewards[1].sprite = spritesRewards[0];
                        imgRewards[2].sprite = spritesRewards[40];
                        imgRewards[3].sprite = spritesRewards[20];
                        imgRewards[4].sprite = spritesRewards[0];
                        imgRewards[5].sprite = spritesRewards[20];
                        imgRewards[6].sprite = spritesRewards[40];
                        imgRewards[7].sprite = spritesRewards[20];
                        imgRewards[8].sprite = spritesRewards[20];
                        imgRewards[9].sprite = spritesRewards[0];
                        break;
                }
                break;
        }

        // Panel and blocker appear together once the images are set; a Tier or Class outside the
        // handled ones leaves the images from the previous opening.
        m_RewardLevelUp.SetActive(true);
        blockBG.SetActive(true);
    }
    /// <summary>
    /// Hides the panel and the blocker that OpenInfoLevelRewards showed, in the same pairing.
    /// </summary>
    public void CloseInfoLevelRewards()
    {
        m_RewardLevelUp.SetActive(false);
        blockBG.SetActive(false);
    }

    /// <summary>
    /// Adds the current difficulty to the map's clear record, using the codes CheckLevelCompleted
    /// reads. LastScreen calls it only after a battle with survivors, and after ExtraItem has read
    /// the old record. Winning again at a difficulty already recorded leaves the code as it is.
    /// </summary>
    void LevelCompleted()
    {
        switch (DataBase.levelCompleted[DataBase.mapID])
        {
            // Example: a first win on 'Normal' writes 2; a later 'Difícil' win turns 2 into 6, and
            // a 'Fácil' win after that turns 6 into 7.
            case 0:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 1;
                        break;
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 2;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 3;
                        break;
                    default:
                        break;
                }
                break;
            // From 1, with 'Fácil' done: 'Normal' gives 4 and 'Difícil' gives 5.
            case 1:
                switch (DataBase.difficulty)
                {
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 4;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 5;
                        break;
                    default:
                        break;
                }
                break;
            // From 2, with 'Normal' done: 'Fácil' gives 4 and 'Difícil' gives 6.
            case 2:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 4;
                        break;
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 6;
                        break;
                    default:
                        break;
                }
                break;
            // From 3, with 'Difícil' done: 'Fácil' gives 5 and 'Normal' gives 6.
            case 3:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 5;
                        break;
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 6;
                        break;
                    default:
                        break;
                }
                break;
            // From 4 only 'Difícil' is missing; clearing it completes the map with 7.
            case 4:
                switch (DataBase.difficulty)
                {
                    case "Difícil":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                    default:
                        break;
                }
                break;
            // From 5, a 'Normal' win completes the map.
            case 5:
                switch (DataBase.difficulty)
                {
                    case "Normal":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                    default:
                        break;
                }
                break;
            // From 6, a 'Fácil' win completes the map.
            case 6:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        DataBase.levelCompleted[DataBase.mapID] = 7;
                        break;
                    default:
                        break;
                }
                break;
            // 7 and any other stored value stay unchanged.
            default:
                break;
        }
    }
}
