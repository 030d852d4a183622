/*
 * Runs the allies menu: it rebuilds the live party in InitManager.allies from the saved ids in
 * DataBase, draws the ally inventory as a grid of portrait images, and lets the player highlight
 * one of the party slots, open an ally's detail panel, equip, unequip or make a leader, and
 * re-sort the grid by class or tier. Start has to run first, because it loads the party, fills the
 * grid, builds the experience table that ExpRemaining reads and advances two quests. Every party
 * change is written straight into the static DataBase and InitManager arrays. Sorting changes only
 * the view: allySlotIdTemp records which ally id each on-screen cell holds, so ButtonOpenInfo and
 * ButtonEquip act on what is shown rather than on saved order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MenuAlliesManager : MonoBehaviour
{
    /// <summary>
    /// Portrait sprites indexed directly by ally id, so entry n must be the picture of the ally
    /// whose Id is n; a saved inventory id of 0 shows entry 0.
    /// </summary>
    public Sprite[] infoAllies;
    /// <summary>
    /// Swapped onto the slots images so that after ButtonSelecSlot only the chosen party slot shows
    /// imgSlotSelected.
    /// </summary>
    public Sprite imgSlotSelected;
    public Sprite imgSlotUnselected;
    /// <summary>
    /// The two sort methods put this sprite on a cell to clear it. They also compare each cell's
    /// sprite against it by reference to find the first free cell, so no ally portrait may be this
    /// same sprite.
    /// </summary>
    public Sprite transparente;
    /// <summary>
    /// Party slot frames, indexed by the same slot number as InitManager.allies,
    /// DataBase.alliesEquiped, slotsAlliesObj, animSlots and learderMarcs.
    /// </summary>
    public Image[] slots;
    /// <summary>
    /// Inventory grid cells. Cell i shows DataBase.allySlotId[i] unless a sort has rearranged the
    /// view, in which case allySlotIdTemp says which ally the cell shows.
    /// </summary>
    public Image[] slotsInvtAllies;
    public GameObject menuInfoAllies;
    public GameObject menuSort;
    public GameObject buttonUnequip;
    public GameObject buttonMakeLeader;
    public GameObject[] slotsAlliesObj;
    /// <summary>
    /// Leader badge per party slot; ButtonMakeLeader switches all of them off before lighting the
    /// one matching DataBase.allyLeader.
    /// </summary>
    public GameObject[] learderMarcs;
    public Text nombre;
    public Text level;
    public Text exp;
    public Text hp;
    public Text dmg;
    public Text ini;
    public Text critical;
    public Text dodge;
    /// <summary>
    /// Animators on the party slots; their controller comes from animAllies by ally id, and entry 0
    /// is used when a slot is emptied.
    /// </summary>
    public Animator[] animSlots;
    public Animator infoAllyAnim;
    /// <summary>
    /// Controllers indexed by ally id, shared by the party slot animators and the detail panel
    /// animator.
    /// </summary>
    public RuntimeAnimatorController[] animAllies;
    /// <summary>
    /// Index of the highlighted party slot. ButtonSelecSlot sets it and equip, unequip and
    /// make-leader read it; Start resets it to 0.
    /// </summary>
    private int slotSelected;
    /// <summary>
    /// Ally id, not a cell index, last opened in the detail panel. ButtonEquip equips this id, so
    /// the panel has to be opened before equipping.
    /// </summary>
    private int allySelected;

    public Image[] imgSpells;
    public Image[] imgBorders;
    /// <summary>
    /// Spell icon sprites; ActuImgSpells indexes them with fixed numbers up to 68, so the array
    /// needs at least 69 entries.
    /// </summary>
    public Sprite[] spriteSpells;
    /// <summary>
    /// Border sprites, one per class, in the order DEX, RNG, STR, WIS used by ActuImgSpells.
    /// </summary>
    public Sprite[] spriteBorders;

    public Image starImg;
    /// <summary>
    /// Indexed directly by Ally.Tier, so the array must reach the highest tier in use.
    /// </summary>
    public Sprite[] starsSprites;

    public Image barExp;
    /// <summary>
    /// Experience needed for the next level of the ally on display. ExpRemaining writes it and
    /// ButtonOpenInfo reads it right afterwards to fill the bar.
    /// </summary>
    private int expRequiredTemp;
    /// <summary>
    /// Running total used only while Start builds experienceRequiredforLvlUp.
    /// </summary>
    private int initExperience;

    public Text[] textNameSpell;
    public Text[] textDescriptionSpell;

    public GameObject bgBlack;

    public Image[] attackRangeImage;
    public Sprite[] attackRangeSprites;
    /// <summary>
    /// The three arrays belong to the first, second and third spell. Each holds four indicator
    /// objects that ButtonOpenInfo switches according to that spell's RangeIndicators code.
    /// </summary>
    public GameObject[] attackRangeIndicators1;
    public GameObject[] attackRangeIndicators2;
    public GameObject[] attackRangeIndicators3;
    /// <summary>
    /// self and rangeIndicators are both indexed by spell position 0–2; after ButtonOpenInfo
    /// exactly one of each pair is active.
    /// </summary>
    public GameObject[] self;
    public GameObject[] rangeIndicators;

    public Text textLeaderPasive;

    public GameObject questBehaviourScript;
    /// <summary>
    /// Fetched from questBehaviourScript in Start and used to switch the quest board animator when
    /// a quest condition is met.
    /// </summary>
    private QuestBehaviour questBehaviour;

    /// <summary>
    /// Maps each displayed inventory cell to the ally id it shows, with 0 for empty, so sorting
    /// never reorders DataBase.allySlotId. It holds 33 entries, so the copy in Start needs
    /// DataBase.allySlotId to have no more than 33.
    /// </summary>
    int[] allySlotIdTemp = new int[33];

    /// <summary>
    /// Experience needed per level band: 21 entries that Start fills from 1000 in steps of 250,
    /// ending at 6000. ExpRemaining picks one by tier and level.
    /// </summary>
    int[] experienceRequiredforLvlUp = new int[21];

    // Start is called before the first frame update
    void Start()
    {
        // Rebuilds the live party from saved ids by looking each nonzero id up in allyRoster; an
        // id absent from the roster puts null in that slot. Zero entries are skipped and leave
        // InitManager.allies[j] untouched.
        for (int j = 0; j < DataBase.alliesEquiped.Length; j++)
        {
            if (DataBase.alliesEquiped[j] != 0)
            {
                InitManager.allies[j] = InitManager.allyRoster.Where(p => p.Id == DataBase.alliesEquiped[j]).FirstOrDefault(); ;
            }
        }

        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Forces the first inventory cell to hold ally id 1 on every load, overwriting the saved
        // value.
        DataBase.allySlotId[0] = 1;

        // Copied before any sort can run, so the view map starts in saved order.
        for (int i = 0; i < DataBase.allySlotId.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];
        }

        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            slotsInvtAllies[i].sprite = infoAllies[DataBase.allySlotId[i]];
        }

        // Party slot 0 starts highlighted; the other frames keep the sprite they already have in
        // the scene.
        slotSelected = 0;

        slots[0].sprite = imgSlotSelected;

        // Only the first four party slots are drawn. An empty slot hides its object and a filled
        // one gets its ally's animator by Id.
        for (int i = 0; i < 4; i++)
        {
            slotsAlliesObj[i].SetActive(InitManager.allies[i] != null);
            if (InitManager.allies[i] != null)
            {
                animSlots[i].runtimeAnimatorController = animAllies[InitManager.allies[i].Id];
            }
        }

        // Trace of the table: entry 0 is 1000 and each of entries 1 to 20 adds 250, so entry 4 is
        // 2000 and entry 20 is 6000.
        initExperience = 1000;

        experienceRequiredforLvlUp[0] = initExperience;

        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience += 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }

        // allyLeader -1 means no leader. The -1 test must come first, because the next condition
        // indexes the party array with it. The badge appears only when the leader slot holds an
        // ally with a nonzero Id.
        if (DataBase.allyLeader != -1 && InitManager.allies[DataBase.allyLeader] != null && InitManager.allies[DataBase.allyLeader].Id != 0)
        {
            learderMarcs[DataBase.allyLeader].SetActive(true);
        }

        // Quest 4 is checked only while its state is 1. It sums the levels of every inventory ally
        // found in the roster and skips empty (0) cells. Example: allies at levels 8, 7 and 5
        // total 20, so the state becomes 2 and the board switches to animatorTablon[1]. The check
        // runs only here, so progress is noticed when this menu starts.
        if(DataBase.questCompleted[4] == 1)
        {
            int totalLevel = 0;

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if(DataBase.allySlotId[i] != 0 && InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    totalLevel += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;
                }
            }

            if(totalLevel >= 20)
            {
                DataBase.questCompleted[4] = 2;

                this.questBehaviour.animTablon.runtimeAnimatorController = this.questBehaviour.animatorTablon[1];
            }
        }


        // Quest 5 is checked only while its state is 1: any single inventory ally at level 10 or
        // higher sets state 2 and swaps the board animator. The loop keeps running after a match
        // and repeats the same two assignments.
        if (DataBase.questCompleted[5] == 1)
        {

            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null && InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level >= 10)
                {
                    DataBase.questCompleted[5] = 2;

                    this.questBehaviour.animTablon.runtimeAnimatorController = this.questBehaviour.animatorTablon[1];
                }
            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Undoes any sort: each cell again shows, and maps to, its saved DataBase.allySlotId entry.
    /// </summary>
    public void ActuImgInvt()
    {
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];
            slotsInvtAllies[i].sprite = infoAllies[DataBase.allySlotId[i]];
        }
    }

    /// <summary>
    /// Every highlight is cleared before the chosen one is set, so only one slot shows
    /// imgSlotSelected. The two action buttons appear only when the slot holds an ally. The leader
    /// test must stay after the if/else so that it can hide make-leader again for the slot that
    /// already leads.
    /// </summary>
    public void ButtonSelecSlot(int slot)
    {
        this.slotSelected = slot;

        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].sprite = this.imgSlotUnselected;
        }

        slots[slot].sprite = this.imgSlotSelected;

        if (InitManager.allies[slot] == null)
        {
            this.buttonUnequip.SetActive(false);
            this.buttonMakeLeader.SetActive(false);
        }
        else
        {
            this.buttonUnequip.SetActive(true);
            this.buttonMakeLeader.SetActive(true);
        }

        if (DataBase.allyLeader == this.slotSelected)
        {
            this.buttonMakeLeader.SetActive(false);
        }
    }

    /// <summary>
    /// numAlly is a displayed cell index, resolved through allySlotIdTemp so that a sorted view
    /// opens the ally actually shown. A cell mapped to 0, either empty or cleared by a sort, does
    /// nothing.
    /// </summary>
    public void ButtonOpenInfo(int numAlly)
    {

        if (this.allySlotIdTemp[numAlly] > 0)
        {

            // Remembered so that ButtonEquip knows which ally to place.
            this.allySelected = this.allySlotIdTemp[numAlly];
            infoAllyAnim.runtimeAnimatorController = animAllies[this.allySlotIdTemp[numAlly]];


            // ActuImgSpells and the roster lookup both expect the id to be in allyRoster;
            // otherwise FirstOrDefault gives null and the member reads that follow throw.
            this.ActuImgSpells(this.allySlotIdTemp[numAlly]);

            Ally ally = InitManager.allyRoster.Where(p => p.Id == this.allySlotIdTemp[numAlly]).FirstOrDefault();

            // The tier is used as the star sprite index as it stands.
            this.starImg.sprite = starsSprites[ally.Tier];

            // ExpRemaining must run first because it writes expRequiredTemp. Example: tier 2 at
            // level 12 uses entry 5 = 2250, so 900 experience fills 900 / 2250 = 0.4 of the bar.
            // For a level outside 1–49 or a tier outside 1–5 nothing is written, and the value
            // from the previous ally is reused.
            this.ExpRemaining(this.allySlotIdTemp[numAlly]);

            barExp.fillAmount = (float)ally.Experience / (float)this.expRequiredTemp;

            // Opening the details closes the sort menu, so the two are not shown together.
            this.menuInfoAllies.SetActive(true);
            this.menuSort.SetActive(false);

            // The texts and range displays below read all three spells without null checks, so
            // each IdSpell must exist in spellRoster.
            Spell spell1 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell1).FirstOrDefault();
            Spell spell2 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell2).FirstOrDefault();
            Spell spell3 = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell3).FirstOrDefault();

            // Only Spanish selects the Spanish name and description fields and labels; English and
            // every other system language share the English texts, so the English and default
            // branches have to be edited together.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    this.nombre.text = ally.Name;
                    this.level.text = "LvL " + ally.Level;
                    this.exp.text = "Exp " + ally.Experience;
                    this.hp.text = "HP\n" + ally.Hp;
                    this.dmg.text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    this.ini.text = "INI\n" + ally.Initiative;
                    critical.text = "CRIT\n" + ally.Critical;
                    dodge.text = "DODGE\n" + ally.Dodge;

                    this.textNameSpell[0].text = spell1.Name;
                    this.textDescriptionSpell[0].text = spell1.Description;
                    this.textNameSpell[1].text = spell2.Name;
                    this.textDescriptionSpell[1].text = spell2.Description;
                    this.textNameSpell[2].text = spell3.Name;
                    this.textDescriptionSpell[2].text = spell3.Description;

                    this.textLeaderPasive.text = ally.PDescription;
                    break;

                case SystemLanguage.Spanish:
                    this.nombre.text = ally.Nombre;
                    this.level.text = "Nvl " + ally.Level;
                    this.exp.text = "Exp " + ally.Experience;
                    this.hp.text = "PV\n" + ally.Hp;
                    this.dmg.text = "DAÑO\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    this.ini.text = "INI\n" + ally.Initiative;
                    critical.text = "CRIT\n" + ally.Critical;
                    dodge.text = "ESQ\n" + ally.Dodge;

                    this.textNameSpell[0].text = spell1.Nombre;
                    this.textDescriptionSpell[0].text = spell1.Descripcion;
                    this.textNameSpell[1].text = spell2.Nombre;
                    this.textDescriptionSpell[1].text = spell2.Descripcion;
                    this.textNameSpell[2].text = spell3.Nombre;
                    this.textDescriptionSpell[2].text = spell3.Descripcion;

                    this.textLeaderPasive.text = ally.PDescripcion;
                    break;

                default:
                    this.nombre.text = ally.Name;
                    this.level.text = "LvL " + ally.Level;
                    this.exp.text = "Exp " + ally.Experience;
                    this.hp.text = "HP\n" + ally.Hp;
                    this.dmg.text = "DMG\n" + ally.MinDamage + " - " + ally.MaxDamage;
                    this.ini.text = "INI\n" + ally.Initiative;
                    critical.text = "CRIT\n" + ally.Critical;
                    dodge.text = "DODGE\n" + ally.Dodge;

                    this.textNameSpell[0].text = spell1.Name;
                    this.textDescriptionSpell[0].text = spell1.Description;
                    this.textNameSpell[1].text = spell2.Name;
                    this.textDescriptionSpell[1].text = spell2.Description;
                    this.textNameSpell[2].text = spell3.Name;
                    this.textDescriptionSpell[2].text = spell3.Description;

                    this.textLeaderPasive.text = ally.PDescription;
                    break;
            }
            // First spell: RangeType is used directly as an index into attackRangeSprites.
            this.attackRangeImage[0].sprite = attackRangeSprites[spell1.RangeType];

            // Meaning of each RangeIndicators code: 0–3 light one indicator; 4–6 light the
            // neighbouring pairs 0+1, 1+2 and 2+3; 7 lights 0–2, 8 lights 1–3 and 9 lights all
            // four. Code 10 lights only index 3 - TurnBehaviour.activeTurn, so activeTurn 1 lights
            // indicator 2 and activeTurn must be 0–3. Any other code leaves the indicators as the
            // previous ally set them. The same mapping repeats for the second and third spells.
            switch (spell1.RangeIndicators)
            {
                case 0:
                    this.attackRangeIndicators1[0].SetActive(true);
                    this.attackRangeIndicators1[1].SetActive(false);
                    this.attackRangeIndicators1[2].SetActive(false);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 1:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(false);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 2:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(false);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 3:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(false);
                    this.attackRangeIndicators1[2].SetActive(false);
                    this.attackRangeIndicators1[3].SetActive(true);
                    break;

                case 4:
                    this.attackRangeIndicators1[0].SetActive(true);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(false);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 5:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 6:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(false);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(true);
                    break;

                case 7:
                    this.attackRangeIndicators1[0].SetActive(true);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(false);
                    break;

                case 8:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(true);
                    break;

                case 9:
                    this.attackRangeIndicators1[0].SetActive(true);
                    this.attackRangeIndicators1[1].SetActive(true);
                    this.attackRangeIndicators1[2].SetActive(true);
                    this.attackRangeIndicators1[3].SetActive(true);
                    break;

                case 10:
                    this.attackRangeIndicators1[0].SetActive(false);
                    this.attackRangeIndicators1[1].SetActive(false);
                    this.attackRangeIndicators1[2].SetActive(false);
                    this.attackRangeIndicators1[3].SetActive(false);
                    this.attackRangeIndicators1[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:

                    break;

            }

            // These five spell ids show the self object in place of the range indicators. The same
            // id list is repeated for each spell position and has to stay identical in all three.
            if (spell1.Id == 18 || spell1.Id == 21 || spell1.Id == 25 || spell1.Id == 52 || spell1.Id == 55)
            {
                this.self[0].SetActive(true);
                this.rangeIndicators[0].SetActive(false);
            }
            else
            {
                this.self[0].SetActive(false);
                this.rangeIndicators[0].SetActive(true);
            }

            // Second spell: same handling as the first, using attackRangeIndicators2 and index 1
            // of the shared arrays.
            this.attackRangeImage[1].sprite = attackRangeSprites[spell2.RangeType];

            switch (spell2.RangeIndicators)
            {
                case 0:
                    this.attackRangeIndicators2[0].SetActive(true);
                    this.attackRangeIndicators2[1].SetActive(false);
                    this.attackRangeIndicators2[2].SetActive(false);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 1:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(false);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 2:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(false);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 3:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(false);
                    this.attackRangeIndicators2[2].SetActive(false);
                    this.attackRangeIndicators2[3].SetActive(true);
                    break;

                case 4:
                    this.attackRangeIndicators2[0].SetActive(true);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(false);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 5:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 6:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(false);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(true);
                    break;

                case 7:
                    this.attackRangeIndicators2[0].SetActive(true);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(false);
                    break;

                case 8:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(true);
                    break;

                case 9:
                    this.attackRangeIndicators2[0].SetActive(true);
                    this.attackRangeIndicators2[1].SetActive(true);
                    this.attackRangeIndicators2[2].SetActive(true);
                    this.attackRangeIndicators2[3].SetActive(true);
                    break;

                case 10:
                    this.attackRangeIndicators2[0].SetActive(false);
                    this.attackRangeIndicators2[1].SetActive(false);
                    this.attackRangeIndicators2[2].SetActive(false);
                    this.attackRangeIndicators2[3].SetActive(false);
                    this.attackRangeIndicators2[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:

                    break;

            }

            if (spell2.Id == 18 || spell2.Id == 21 || spell2.Id == 25 || spell2.Id == 52 || spell2.Id == 55)
            {
                this.self[1].SetActive(true);
                this.rangeIndicators[1].SetActive(false);
            }
            else
            {
                this.self[1].SetActive(false);
                this.rangeIndicators[1].SetActive(true);
            }
            // Third spell: same handling, using attackRangeIndicators3 and index 2.
            this.attackRangeImage[2].sprite = attackRangeSprites[spell3.RangeType];

            switch (spell3.RangeIndicators)
            {
                case 0:
                    this.attackRangeIndicators3[0].SetActive(true);
                    this.attackRangeIndicators3[1].SetActive(false);
                    this.attackRangeIndicators3[2].SetActive(false);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 1:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(false);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 2:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(false);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 3:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(false);
                    this.attackRangeIndicators3[2].SetActive(false);
                    this.attackRangeIndicators3[3].SetActive(true);
                    break;

                case 4:
                    this.attackRangeIndicators3[0].SetActive(true);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(false);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 5:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 6:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(false);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(true);
                    break;

                case 7:
                    this.attackRangeIndicators3[0].SetActive(true);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(false);
                    break;

                case 8:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(true);
                    break;

                case 9:
                    this.attackRangeIndicators3[0].SetActive(true);
                    this.attackRangeIndicators3[1].SetActive(true);
                    this.attackRangeIndicators3[2].SetActive(true);
                    this.attackRangeIndicators3[3].SetActive(true);
                    break;

                case 10:
                    this.attackRangeIndicators3[0].SetActive(false);
                    this.attackRangeIndicators3[1].SetActive(false);
                    this.attackRangeIndicators3[2].SetActive(false);
                    this.attackRangeIndicators3[3].SetActive(false);
                    this.attackRangeIndicators3[3 - TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:

                    break;

            }

            if (spell3.Id == 18 || spell3.Id == 21 || spell3.Id == 25 || spell3.Id == 52 || spell3.Id == 55)
            {
                this.self[2].SetActive(true);
                this.rangeIndicators[2].SetActive(false);
            }
            else
            {
                this.self[2].SetActive(false);
                this.rangeIndicators[2].SetActive(true);
            }
        }

    }

    /// <summary>
    /// Hides only the panel; allySelected keeps its id, so ButtonEquip would still use it.
    /// </summary>
    public void ButtonCloseInfo()
    {
        this.menuInfoAllies.SetActive(false);
    }

    /// <summary>
    /// Equips the ally last opened with ButtonOpenInfo into the highlighted slot. It first scans
    /// the whole party and removes that same id from any slot, so one ally never fills two slots.
    /// If the removed slot held the leader, leadership moves with the ally. Example: ally 7 leads
    /// from slot 1 and is equipped into slot 3, so slot 1 is cleared, the badge moves to slot 3 and
    /// allyLeader becomes 3.
    /// </summary>
    public void ButtonEquip()
    {
        for (int i = 0; i < InitManager.allies.Length; i++)
        {
            if (InitManager.allies[i] != null)
            {

                if (InitManager.allies[i].Id == this.allySelected)
                {
                    InitManager.allies[i] = null;
                    DataBase.alliesEquiped[i] = 0;
                    this.slotsAlliesObj[i].SetActive(false);
                    this.animSlots[i].runtimeAnimatorController = animAllies[0];

                    if (DataBase.allyLeader == i)
                    {
                        this.learderMarcs[i].SetActive(false);
                        this.learderMarcs[slotSelected].SetActive(true);
                        DataBase.allyLeader = this.slotSelected;
                    }
                }
            }

        }

        // Overwrites whatever ally the target slot held, in both the live party and the save
        // array.
        InitManager.allies[this.slotSelected] = InitManager.allyRoster.Where(p => p.Id == this.allySelected).FirstOrDefault();

        DataBase.alliesEquiped[this.slotSelected] = this.allySelected;

        this.slotsAlliesObj[slotSelected].SetActive(true);


        // Reads the Id of the ally just assigned, so the selected id must be in allyRoster or this
        // throws.
        this.animSlots[slotSelected].runtimeAnimatorController = animAllies[InitManager.allies[slotSelected].Id];

        this.menuInfoAllies.SetActive(false);

        // When the target slot is the leader the buttons keep their state, so make-leader is not
        // offered for the current leader.
        if(DataBase.allyLeader != this.slotSelected)
        {
            this.buttonUnequip.SetActive(true);
            this.buttonMakeLeader.SetActive(true);
        }

        // Same guarded badge update as in Start, redrawing the badge after a leader move.
        if (DataBase.allyLeader != -1 &&InitManager.allies[DataBase.allyLeader] != null && InitManager.allies[DataBase.allyLeader].Id != 0)
        {
            learderMarcs[DataBase.allyLeader].SetActive(true);
        }
    }

    /// <summary>
    /// Empties the highlighted slot in the live party and the save array and resets its animator to
    /// entry 0. If this slot led, the leader becomes -1, so no badge is left on an empty slot.
    /// </summary>
    public void ButtonUnequip()
    {
        InitManager.allies[this.slotSelected] = null;

        DataBase.alliesEquiped[this.slotSelected] = 0;

        this.slotsAlliesObj[slotSelected].SetActive(false);

        this.animSlots[slotSelected].runtimeAnimatorController = animAllies[0];

        if(DataBase.allyLeader == this.slotSelected)
        {
            this.learderMarcs[slotSelected].SetActive(false);
            DataBase.allyLeader = -1;
        }

        this.buttonUnequip.SetActive(false);
        this.buttonMakeLeader.SetActive(false);

    }

    /// <summary>
    /// All badges are switched off before the selected one is lit, so only one shows. The slot is
    /// not checked for an ally here; ButtonSelecSlot hides this button for empty slots.
    /// </summary>
    public void ButtonMakeLeader()
    {
        for (int i = 0; i < this.learderMarcs.Length; i++)
        {
            this.learderMarcs[i].SetActive(false);
        }

        this.learderMarcs[this.slotSelected].SetActive(true);
        DataBase.allyLeader = this.slotSelected;
        this.buttonMakeLeader.SetActive(false);

    }

    /// <summary>
    /// Shows only the inventory allies whose Class equals allyClass, packed to the front in saved
    /// order. Cell i is cleared just before its ally is checked, so the search for the first
    /// transparent cell stops at or before i and never overwrites a cell not yet read. Example:
    /// matches in cells 2 and 5 end up in cells 0 and 1, and every other cell turns transparent
    /// with 0 in allySlotIdTemp.
    /// </summary>
    public void ButtonClassify(string allyClass)
    {
        int i = 0;

        while (i < this.slotsInvtAllies.Length)
        {
            this.slotsInvtAllies[i].sprite = this.transparente;
            allySlotIdTemp[i] = 0;

            // Reads the saved array rather than allySlotIdTemp, so repeated sorts always start
            // from saved order.
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();

            // A saved 0 counts as an empty cell whatever the roster lookup returned.
            if (DataBase.allySlotId[i] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            if (ally != null && ally.Class == allyClass)
            {
                while (primeroDisponible)
                {
                    // Whether a cell is free is judged only by its sprite being transparente;
                    // allySlotIdTemp is not consulted.
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[i]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[i];
                        primeroDisponible = false;
                    }

                    // Also stops the scan once it reaches cell 31 and finds it occupied.
                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            i++;
        }

    }

    /// <summary>
    /// Clears every cell, then makes five passes over the saved inventory for tiers 5, 4, 3, 2 and
    /// 1, each placing its matches in the first transparent cell. The view ends in descending tier,
    /// with saved order kept within each tier. Allies with a tier outside 1–5 are not shown.
    /// Example: saved tiers 2, 5, 2, 4 display as 5, 4, 2, 2.
    /// </summary>
    public void ButtonClassifybyRating()
    {
        for (int i = 0; i < this.slotsInvtAllies.Length; i++)
        {
            this.slotsInvtAllies[i].sprite = this.transparente;
            allySlotIdTemp[i] = 0;

        }

        int k = 0;

        while (k < this.slotsInvtAllies.Length)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[k]).FirstOrDefault();
            if (DataBase.allySlotId[k] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            // Tier 5 pass: every cell is transparent at this point, so the n-th match lands in
            // cell n - 1.
            if (ally != null && ally.Tier == 5)
            {
                while (primeroDisponible)
                {
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[k]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[k];
                        primeroDisponible = false;
                    }

                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            k++;
        }

        // Tier 4 pass: these allies go after the tier 5 ones because the earlier cells are no
        // longer transparent.
        k= 0;

        while (k < slotsInvtAllies.Length)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[k]).FirstOrDefault();
            if (DataBase.allySlotId[k] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            if (ally != null && ally.Tier == 4)
            {
                while (primeroDisponible)
                {
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[k]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[k];
                        primeroDisponible = false;
                    }

                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            k++;
        }

        // Tier 3 pass, appended after tiers 5 and 4.
        k = 0;

        while (k < slotsInvtAllies.Length)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[k]).FirstOrDefault();
            if (DataBase.allySlotId[k] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            if (ally != null && ally.Tier == 3)
            {
                while (primeroDisponible)
                {
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[k]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[k];
                        primeroDisponible = false;
                    }

                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            k++;
        }

        // Tier 2 pass, appended after tiers 5 to 3.
        k = 0;

        while (k < slotsInvtAllies.Length)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[k]).FirstOrDefault();
            if (DataBase.allySlotId[k] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            if (ally != null && ally.Tier == 2)
            {
                while (primeroDisponible)
                {
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[k]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[k];
                        primeroDisponible = false;
                    }

                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            k++;
        }

        // Tier 1 pass, appended last.
        k = 0;

        while (k < slotsInvtAllies.Length)
        {
            Ally ally = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[k]).FirstOrDefault();
            if (DataBase.allySlotId[k] == 0)
            {
                ally = null;
            }

            bool primeroDisponible = true;
            int numSlot = 0;

            if (ally != null && ally.Tier == 1)
            {
                while (primeroDisponible)
                {
                    if (this.slotsInvtAllies[numSlot].sprite == this.transparente)
                    {
                        this.slotsInvtAllies[numSlot].sprite = infoAllies[DataBase.allySlotId[k]];
                        allySlotIdTemp[numSlot] = DataBase.allySlotId[k];
                        primeroDisponible = false;
                    }

                    if (this.slotsInvtAllies[numSlot].sprite != this.transparente && numSlot >= 31)
                    {
                        primeroDisponible = false;
                    }


                    numSlot++;

                }
            }

            k++;
        }
    }


    /// <summary>
    /// numAlly is an ally id. The three border images are set from the ally's class and the three
    /// spell icons from a fixed table keyed by id. The icons come from hardcoded indices rather
    /// than from the ally's IdSpell fields, so changing an ally's spells means editing this table
    /// as well. An unknown class, or an id without a case, leaves the previous ally's sprites in
    /// place.
    /// </summary>
    public void ActuImgSpells(int numAlly)
    {

        // A null lookup here throws at ally.Class, so the id must be in allyRoster.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == numAlly).FirstOrDefault();

        switch (ally.Class)
        {
            case "DEX":
                this.imgBorders[0].sprite = spriteBorders[0];
                this.imgBorders[1].sprite = spriteBorders[0];
                this.imgBorders[2].sprite = spriteBorders[0];
                break;

            case "RNG":
                this.imgBorders[0].sprite = spriteBorders[1];
                this.imgBorders[1].sprite = spriteBorders[1];
                this.imgBorders[2].sprite = spriteBorders[1];
                break;

            case "STR":
                this.imgBorders[0].sprite = spriteBorders[2];
                this.imgBorders[1].sprite = spriteBorders[2];
                this.imgBorders[2].sprite = spriteBorders[2];
                break;

            case "WIS":
                this.imgBorders[0].sprite = spriteBorders[3];
                this.imgBorders[1].sprite = spriteBorders[3];
                this.imgBorders[2].sprite = spriteBorders[3];
                break;

            default:
                break;
        }

        // Ids 1 to 33 each have one case. Several allies share icons; for example, ids 4 and 25
        // both use 26 and 24 for their second and third spells.
        switch (ally.Id)
        {
            case 1:
                this.imgSpells[0].sprite = spriteSpells[22];
                this.imgSpells[1].sprite = spriteSpells[19];
                this.imgSpells[2].sprite = spriteSpells[10];
                break;
               
            case 2:
                this.imgSpells[0].sprite = spriteSpells[17];
                this.imgSpells[1].sprite = spriteSpells[39];
                this.imgSpells[2].sprite = spriteSpells[18];
                break;

            case 3:
                this.imgSpells[0].sprite = spriteSpells[40];
                this.imgSpells[1].sprite = spriteSpells[37];
                this.imgSpells[2].sprite = spriteSpells[5];
                break;

            case 4:
                this.imgSpells[0].sprite = spriteSpells[9];
                this.imgSpells[1].sprite = spriteSpells[26];
                this.imgSpells[2].sprite = spriteSpells[24];
                break;

            case 5:
                this.imgSpells[0].sprite = spriteSpells[32];
                this.imgSpells[1].sprite = spriteSpells[21];
                this.imgSpells[2].sprite = spriteSpells[68];
                break;

            case 6:
                this.imgSpells[0].sprite = spriteSpells[25];
                this.imgSpells[1].sprite = spriteSpells[33];
                this.imgSpells[2].sprite = spriteSpells[7];
                break;

            case 7:
                this.imgSpells[0].sprite = spriteSpells[27];
                this.imgSpells[1].sprite = spriteSpells[36];
                this.imgSpells[2].sprite = spriteSpells[29];
                break;

            case 8:
                this.imgSpells[0].sprite = spriteSpells[23];
                this.imgSpells[1].sprite = spriteSpells[16];
                this.imgSpells[2].sprite = spriteSpells[42];
                break;

            case 25:
                this.imgSpells[0].sprite = spriteSpells[13];
                this.imgSpells[1].sprite = spriteSpells[26];
                this.imgSpells[2].sprite = spriteSpells[24];
                break;

            case 26:
                this.imgSpells[0].sprite = spriteSpells[5];
                this.imgSpells[1].sprite = spriteSpells[16];
                this.imgSpells[2].sprite = spriteSpells[19];
                break;

            case 27:
                this.imgSpells[0].sprite = spriteSpells[17];
                this.imgSpells[1].sprite = spriteSpells[67];
                this.imgSpells[2].sprite = spriteSpells[5];
                break;

            case 28:
                this.imgSpells[0].sprite = spriteSpells[25];
                this.imgSpells[1].sprite = spriteSpells[24];
                this.imgSpells[2].sprite = spriteSpells[7];
                break;

            case 17:
                this.imgSpells[0].sprite = spriteSpells[22];
                this.imgSpells[1].sprite = spriteSpells[30];
                this.imgSpells[2].sprite = spriteSpells[10];
                break;

            case 18:
                this.imgSpells[0].sprite = spriteSpells[20];
                this.imgSpells[1].sprite = spriteSpells[39];
                this.imgSpells[2].sprite = spriteSpells[18];
                break;

            case 19:
                this.imgSpells[0].sprite = spriteSpells[40];
                this.imgSpells[1].sprite = spriteSpells[37];
                this.imgSpells[2].sprite = spriteSpells[31];
                break;

            case 20:
                this.imgSpells[0].sprite = spriteSpells[9];
                this.imgSpells[1].sprite = spriteSpells[34];
                this.imgSpells[2].sprite = spriteSpells[24];
                break;

            case 21:
                this.imgSpells[0].sprite = spriteSpells[32];
                this.imgSpells[1].sprite = spriteSpells[21];
                this.imgSpells[2].sprite = spriteSpells[38];
                break;

            case 22:
                this.imgSpells[0].sprite = spriteSpells[35];
                this.imgSpells[1].sprite = spriteSpells[33];
                this.imgSpells[2].sprite = spriteSpells[7];
                break;

            case 23:
                this.imgSpells[0].sprite = spriteSpells[27];
                this.imgSpells[1].sprite = spriteSpells[41];
                this.imgSpells[2].sprite = spriteSpells[29];
                break;

            case 24:
                this.imgSpells[0].sprite = spriteSpells[23];
                this.imgSpells[1].sprite = spriteSpells[16];
                this.imgSpells[2].sprite = spriteSpells[28];
                break;

            case 9:
                this.imgSpells[0].sprite = spriteSpells[3];
                this.imgSpells[1].sprite = spriteSpells[65];
                this.imgSpells[2].sprite = spriteSpells[10];
                break;

            case 10:
                this.imgSpells[0].sprite = spriteSpells[2];
                this.imgSpells[1].sprite = spriteSpells[63];
                this.imgSpells[2].sprite = spriteSpells[43];
                break;

            case 11:
                this.imgSpells[0].sprite = spriteSpells[1];
                this.imgSpells[1].sprite = spriteSpells[9];
                this.imgSpells[2].sprite = spriteSpells[19];
                break;

            case 12:
                this.imgSpells[0].sprite = spriteSpells[4];
                this.imgSpells[1].sprite = spriteSpells[16];
                this.imgSpells[2].sprite = spriteSpells[11];
                break;

            case 13:
                this.imgSpells[0].sprite = spriteSpells[51];
                this.imgSpells[1].sprite = spriteSpells[52];
                this.imgSpells[2].sprite = spriteSpells[53];
                break;

            case 14:
                this.imgSpells[0].sprite = spriteSpells[54];
                this.imgSpells[1].sprite = spriteSpells[59];
                this.imgSpells[2].sprite = spriteSpells[48];
                break;

            case 15:
                this.imgSpells[0].sprite = spriteSpells[49];
                this.imgSpells[1].sprite = spriteSpells[35];
                this.imgSpells[2].sprite = spriteSpells[46];
                break;

            case 16:
                this.imgSpells[0].sprite = spriteSpells[60];
                this.imgSpells[1].sprite = spriteSpells[62];
                this.imgSpells[2].sprite = spriteSpells[31];
                break;

            case 29:
                this.imgSpells[0].sprite = spriteSpells[47];
                this.imgSpells[1].sprite = spriteSpells[61];
                this.imgSpells[2].sprite = spriteSpells[44];
                break;

            case 30:
                this.imgSpells[0].sprite = spriteSpells[55];
                this.imgSpells[1].sprite = spriteSpells[58];
                this.imgSpells[2].sprite = spriteSpells[66];
                break;

            case 31:
                this.imgSpells[0].sprite = spriteSpells[57];
                this.imgSpells[1].sprite = spriteSpells[42];
                this.imgSpells[2].sprite = spriteSpells[19];
                break;

            case 32:
                this.imgSpells[0].sprite = spriteSpells[22];
                this.imgSpells[1].sprite = spriteSpells[27];
                this.imgSpells[2].sprite = spriteSpells[50];
                break;

            case 33:
                this.imgSpells[0].sprite = spriteSpells[45];
                this.imgSpells[1].sprite = spriteSpells[56];
                this.imgSpells[2].sprite = spriteSpells[64];
                break;


            default:
                break;
        }

    }

    /// <summary>
    /// Opening and closing the sort menu only toggle its object; ButtonOpenInfo also closes it.
    /// </summary>
    public void ButtonOpenSort()
    {
        this.menuSort.SetActive(true);
    }

    public void ButtonCloseSort()
    {
        this.menuSort.SetActive(false);
    }

    /// <summary>
    /// The result is written into expRequiredTemp rather than returned, so callers read the field
    /// afterwards. The tier chooses a starting entry of 4 × (tier − 1) and each ten-level band adds
    /// one: tier 3 at level 25 uses entry 10, which is 1000 + 10 × 250 = 3500. Neighbouring tiers
    /// share an entry: tier 1 at levels 40–49 and tier 2 at levels 1–9 both use entry 4, which is
    /// 2000. Start must have filled the table first.
    /// </summary>
    public void ExpRemaining(int ally)
    {
        // An id not in allyRoster gives null here and throws at the Tier read.
        Ally actualAlly = InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault();

        switch (actualAlly.Tier)
        {
            case 1:
                if(actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    this.expRequiredTemp = experienceRequiredforLvlUp[0];
                }
                if(actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[1];
                }
                if(actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[2];
                }
                if(actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[3];
                }
                if(actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[4];
                }
                break;

            case 2:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[4];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[5];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[6];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[7];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[8];
                }
                break;

            case 3:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[8];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[9];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[10];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[11];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[12];
                }
                break;

            case 4:
                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[12];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[13];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[14];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[15];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[16];
                }
                break;

            case 5:

                if (actualAlly.Level >= 1 && actualAlly.Level < 10)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[16];
                }
                if (actualAlly.Level >= 10 && actualAlly.Level < 20)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[17];
                }
                if (actualAlly.Level >= 20 && actualAlly.Level < 30)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[18];
                }
                if (actualAlly.Level >= 30 && actualAlly.Level < 40)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[19];
                }
                if (actualAlly.Level >= 40 && actualAlly.Level < 50)
                {
                    this.expRequiredTemp = this.experienceRequiredforLvlUp[20];
                }
                break;

            // Tiers outside 1–5 assign nothing, just as levels below 1 or above 49 do in every
            // tier.
            default:

                break;

        }

    }


    /// <summary>
    /// ActiveBlackBg and DesactiveBlackBg only toggle the dimming background object and keep no
    /// other state.
    /// </summary>
    public void ActiveBlackBg()
    {
        this.bgBlack.SetActive(true);
    }

    public void DesactiveBlackBg()
    {
        this.bgBlack.SetActive(false);
    }

}
