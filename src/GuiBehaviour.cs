/*
 * Drives the battle screen's information panels and health bars. It fills stat, spell and item
 * text with English or Spanish labels chosen by the system language, and swaps the portrait, tier,
 * stats and HP bar sprites. Slots 0 to 3 of hpImages, shadows and DataBase.maxHP belong to
 * InitManager.allies, and slots 4 to 7 to EnemyManager.enemies. Awake caches an AllyBehaviour,
 * whose range image and indicators the spell and item panels toggle and which cancels pending
 * choices. ButtonOpenInfoEnemies, UpdateSpellInfo and UpdateItemInfo each show their own panel and
 * hide the other two.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class GuiBehaviour : MonoBehaviour
{
    //Ally Info
    public Text dmg, acc, crit, arm, init, dodge;
    //Spells Text
    public Text spellName, spellDmg, spellHealing, spellBoost, spellDebuff, spellAcc, spellCrit, spellStateDmg, spellState, spellStateAcc, spellStateTurns;
    //Items Text
    public Text itemName, itemDescription, itemHeal, itemBoost, itemDebuff;
    //HP Text field
    public Text hpBarText;
    //Enemy Texts
    public Text nameEnemy, dmgEnemy, accEnemy, critEnemy, armEnemy, initEnemy, dodgeEnemy;
    //Shadows
    public GameObject[] shadows;
    //HP Images & init array
    public Image[] hpImages;
    private bool initHpMax;
    //Turn Bar
    public GameObject[] turnBar;
    //Spells or Items GameObject                  
    public GameObject spells, items;
    //Ally Behaviour
    public GameObject objectAllyBehaviour;
    /// <summary>
    /// Resolved once in Awake from objectAllyBehaviour. Every method that touches spell icons, item
    /// icons or range indicators goes through it, so objectAllyBehaviour must carry an
    /// AllyBehaviour.
    /// </summary>
    AllyBehaviour scriptAllyBehaviour;

    /// <summary>
    /// Static flag written by ButtonOpenInfoAllies. It is true when the ally being viewed is not
    /// the one whose turn it is.
    /// </summary>
    public static bool notYourTurn;

    public Image spellInfoImage;
    public Sprite[] spellsInfoSprite;

    public Image portraitImage;
    /// <summary>
    /// Indexed directly by ally Id, so it needs an entry for the highest Id in use.
    /// </summary>
    public Sprite[] portraitSprites;

    public Image hpBarImage;
    /// <summary>
    /// UpdatePortraitImg picks entries 1 to 4 from this array by class.
    /// </summary>
    public Sprite[] hpBarSprites;

    public Image tierImage;
    /// <summary>
    /// Indexed directly by ally Tier.
    /// </summary>
    public Sprite[] tierSprites;

    public Image statsImage;
    public GameObject[] spellBorder;
    public GameObject switchSpellItem;

    public GameObject bGInfo;
    public GameObject portrait;
    public GameObject hpBar;
    /// <summary>
    /// UpdatePortraitImg picks entries 0 to 3 from this array by class.
    /// </summary>
    public Sprite[] statsSprites;

    //Objects Info
    public GameObject objInfoSpells;
    public GameObject objInfoItems;
    public GameObject objInfoEnemies;

    /// <summary>
    /// Assigned only in Start and only when background music is not muted; otherwise it stays null.
    /// </summary>
    private AudioSource thisAS;
    public AudioClip[] bgMusics;

    void Awake()
    {
        // Done in Awake so the reference exists before any Start or button handler uses it.
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
    }

    // Use this for initialization
    void Start()
    {
        // When muted, no AudioSource is fetched and nothing plays. Only the first clip of bgMusics
        // is ever used here.
        if (!DataBase.muteBGM)
        {
            thisAS = this.gameObject.GetComponent<AudioSource>();
            thisAS.clip = bgMusics[0];
            thisAS.Play();
        }
    }

    /// <summary>
    /// Switches on the ally info elements and the first three spell borders, so spellBorder needs
    /// at least three entries. Nothing in this class hides them again.
    /// </summary>
    public void GUIActive() {
        statsImage.gameObject.SetActive(true);
        portrait.SetActive(true);
        hpBar.SetActive (true);
        spellBorder[0].SetActive(true);
        spellBorder[1].SetActive(true);
        spellBorder[2].SetActive(true);
        switchSpellItem.SetActive(true);
        bGInfo.SetActive(true);
    }

    // Update is called once per frame

    void LateUpdate()
    {
        // flag2 works as a one-shot request: InitHP runs on the first LateUpdate after the flag is
        // raised, and clearing it stops the bars being rebuilt every frame. Because LateUpdate
        // follows every Update, a flag raised during an Update is handled in the same frame.
        if (EnemyManager.flag2)
        {
            InitHP();
            EnemyManager.flag2 = false;
        }
    }

    void InitHP()
    {
        // Both sides of each of the four slots are handled in one pass, and empty slots keep their
        // shadow and bar as they were. The division is done in float, so Hp 30 against maxHP 40
        // gives a fill of 0.75.
        for (int i = 0; i < 4; i++)
        {
            if (InitManager.allies[i] != null)
            {
                shadows[i].SetActive(true);
                hpImages[i].fillAmount = (float)InitManager.allies[i].Hp / (float)DataBase.maxHP[i];
            }
            if (EnemyManager.enemies[i] != null)
            {
                shadows[i + 4].SetActive(true);
                hpImages[i + 4].fillAmount = (float)EnemyManager.enemies[i].Hp / (float)DataBase.maxHP[i + 4];
            }
        }
    }

    /// <summary>
    /// Turns every marker off and then turns on the one at num, so exactly one is shown. num must
    /// be a valid index of turnBar.
    /// </summary>
    public void TurnBarController(int num)
    {
        for (int i = 0; i < turnBar.Length; i++)
        {
            turnBar[i].SetActive(false);
        }

        turnBar[num].SetActive(true);
    }

    public void ButtonOpenInfoAllies(int numAlly) {
        // Ignored while a spell is being aimed or when the slot's Id is 0 or less. The slot must
        // not be null, because its Id is read first.
        if (InitManager.allies[numAlly].Id > 0 && !AllyBehaviour.spellActivated) {
            // Stats come from the roster entry with the same Id, not from the slot object, while
            // the HP text comes from the slot through UpdateAllyHP. If no roster entry matches,
            // FirstOrDefault yields the type's default.
            Ally ally = InitManager.allyRoster.Where(p => p.Id == InitManager.allies[numAlly].Id).FirstOrDefault();
            UpdateAllyHP(numAlly, false);

            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:

                    // Damage bounds are scaled by percentages. MinDamage 20 with BuffDmg 25 and
                    // DebuffDmg 10 shows 20 + 20*25/100 - 20*10/100 = 23. Armor instead adds
                    // BuffArmor and subtracts DebuffArmor as flat amounts.
                    dmg.text = "DMG: " + (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100).ToString() + " - " + (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100).ToString();
                    acc.text = "ACC: " + ally.Accuracy.ToString();
                    crit.text = "CRIT: " + ally.Critical.ToString();
                    arm.text = "ARM: " + (ally.Armor + ally.BuffArmor - ally.DebuffArmor).ToString();
                    init.text = "INIT: " + ally.Initiative.ToString();
                    dodge.text = "DODGE: " + ally.Dodge.ToString();
                    break;
                case SystemLanguage.Spanish:

                    dmg.text = "DAÑO: " + (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100).ToString() + " - " + (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100).ToString();
                    acc.text = "PRE: " + ally.Accuracy.ToString();
                    crit.text = "CRIT: " + ally.Critical.ToString();
                    arm.text = "ARM: " + (ally.Armor + ally.BuffArmor - ally.DebuffArmor).ToString();
                    init.text = "INI: " + ally.Initiative.ToString();
                    dodge.text = "ESQ: " + ally.Dodge.ToString();
                    break;
                default:
                    //English
                    dmg.text = "DMG: " + (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100).ToString() + " - " + (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100).ToString();
                    acc.text = "ACC: " + ally.Accuracy.ToString();
                    crit.text = "CRIT: " + ally.Critical.ToString();
                    arm.text = "ARM: " + (ally.Armor + ally.BuffArmor - ally.DebuffArmor).ToString();
                    init.text = "INIT: " + ally.Initiative.ToString();
                    dodge.text = "DODGE: " + ally.Dodge.ToString();
                    break;
            }

            // Refreshes the portrait, this ally's spell icons and the item icons after the texts
            // are set.
            UpdatePortraitImg(numAlly);
            scriptAllyBehaviour.ActuImgSpells(numAlly);
            scriptAllyBehaviour.ActuImgItems();

            // activeTurn is compared with the slot index, so viewing any ally other than the
            // acting one raises notYourTurn.
            if (numAlly != TurnBehaviour.activeTurn)
            {
                notYourTurn = true;
            }
            else {
                notYourTurn = false;
            }
        }
    }

    public void ButtonOpenInfoEnemies(int numEnem) {
        // Uses the same guard as the ally button: ignored during spell aiming or when the slot's
        // Id is 0 or less.
        if (EnemyManager.enemies[numEnem].Id > 0 && !AllyBehaviour.spellActivated) {
            objInfoSpells.SetActive(false);
            objInfoItems.SetActive(false);
            objInfoEnemies.SetActive(true);

            // Enemy figures are the roster's base values. Unlike the ally panel, no buff or debuff
            // adjusts them here.
            Enemy enemy = EnemyManager.enemyRoster.Where(p => p.Id == EnemyManager.enemies[numEnem].Id).FirstOrDefault();

            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:

                    nameEnemy.text = enemy.Name;
                    dmgEnemy.text = "DMG: " + enemy.MinDamage.ToString() + " - " + enemy.MaxDamage.ToString();
                    accEnemy.text = "ACC: " + enemy.Accuracy.ToString();
                    critEnemy.text = "CRIT: " + enemy.Critical.ToString();
                    armEnemy.text = "ARM: " + enemy.Armor.ToString();
                    initEnemy.text = "INIT: " + enemy.Initiative.ToString();
                    dodgeEnemy.text = "DODGE: " + enemy.Dodge.ToString();
                    break;
                case SystemLanguage.Spanish:

                    // The Spanish branch takes the name from the roster's Nombre field.
                    nameEnemy.text = enemy.Nombre;
                    dmgEnemy.text = "DAÑO: " + enemy.MinDamage.ToString() + " - " + enemy.MaxDamage.ToString();
                    accEnemy.text = "PRE: " + enemy.Accuracy.ToString();
                    critEnemy.text = "CRIT: " + enemy.Critical.ToString();
                    armEnemy.text = "ARM: " + enemy.Armor.ToString();
                    initEnemy.text = "INI: " + enemy.Initiative.ToString();
                    dodgeEnemy.text = "ESQ: " + enemy.Dodge.ToString();
                    break;
                default:
                    //English
                    nameEnemy.text = enemy.Name;
                    dmgEnemy.text = "DMG: " + enemy.MinDamage.ToString() + " - " + enemy.MaxDamage.ToString();
                    accEnemy.text = "ACC: " + enemy.Accuracy.ToString();
                    critEnemy.text = "CRIT: " + enemy.Critical.ToString();
                    armEnemy.text = "ARM: " + enemy.Armor.ToString();
                    initEnemy.text = "INIT: " + enemy.Initiative.ToString();
                    dodgeEnemy.text = "DODGE: " + enemy.Dodge.ToString();
                    break;
            }
        }
    }

    /// <summary>
    /// Toggles between the spells and items panels and cancels the pending choice of the panel
    /// being left. Returning to spells also re-opens the info of the ally whose turn it is. If
    /// neither panel is active, nothing happens.
    /// </summary>
    public void ButtonChangeSpellsItems() {
        if (spells.activeSelf) {
            items.SetActive(true);
            spells.SetActive(false);
            scriptAllyBehaviour.CancelSpell();
        }
        else if (items.activeSelf) {
            spells.SetActive(true);
            ButtonOpenInfoAllies(TurnBehaviour.activeTurn);
            items.SetActive(false);
            scriptAllyBehaviour.CancelItem();
        }
    }

    public void UpdateAllyHP (int ally, bool enemyTurn) {
        // Every ally shares one HP text, so it is rewritten only when no spell is being aimed or
        // this ally is the one acting, and never during the enemy turn. An enemy hitting ally 2
        // during its turn therefore moves only bar 2.
        if (!AllyBehaviour.spellActivated || TurnBehaviour.activeTurn == ally) {
            if (!enemyTurn) {
                hpBarText.text = InitManager.allies[ally].Hp + " / " + DataBase.maxHP[ally].ToString();
            }
        }

        // The bar fill is updated whatever the conditions above, using float division as in
        // InitHP.
        hpImages[ally].fillAmount = (float)InitManager.allies[ally].Hp / (float)DataBase.maxHP[ally];
    }

    public void UpdateEnemyHP (int enemy) {
        // Enemy bars sit four places after the ally bars: enemy 1 uses hpImages[5] and
        // DataBase.maxHP[5].
        hpImages[enemy + 4].fillAmount = (float)EnemyManager.enemies[enemy].Hp / (float)DataBase.maxHP[enemy + 4];
    }

    public void UpdateImageInfo (int spell) {
        // spell is used directly as an index into spellsInfoSprite.
        spellInfoImage.sprite = spellsInfoSprite[spell];
    }

    /// <summary>
    /// Uses the ally Id to pick the portrait sprite and the Tier to pick the tier sprite. The class
    /// string chooses the stats and HP bar sprites: DEX, RNG, STR and WIS map to stats 0 to 3 but
    /// to bars 2, 3, 1 and 4. Any other class leaves both sprites as they were.
    /// </summary>
    private void UpdatePortraitImg (int target) {
        portraitImage.sprite = portraitSprites[InitManager.allies[target].Id];
        tierImage.sprite = tierSprites[InitManager.allies[target].Tier];
        switch (InitManager.allies[target].Class) {
            case "DEX":
                statsImage.sprite = statsSprites [0];
                hpBarImage.sprite = hpBarSprites [2];
                break;
            case "RNG":
                statsImage.sprite = statsSprites [1];
                hpBarImage.sprite = hpBarSprites [3];
                break;
            case "STR":
                statsImage.sprite = statsSprites [2];
                hpBarImage.sprite = hpBarSprites [1];
                break;
            case "WIS":
                statsImage.sprite = statsSprites[3];
                hpBarImage.sprite = hpBarSprites [4];
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the spell panel and blanks the item texts so no item data stays visible. It then fills
    /// the name, damage, accuracy, critical and description texts. The other spell text fields keep
    /// whatever they last held. spellSelectedID is matched against roster Ids, not positions.
    /// </summary>
    public void UpdateSpellInfo (int spellSelectedID) {
        objInfoItems.SetActive(false);
        objInfoEnemies.SetActive(false);
        objInfoSpells.SetActive(true);

        Spell spell = InitManager.spellRoster.Where(p => p.Id == spellSelectedID).FirstOrDefault();

        itemName.text = string.Empty;
        itemDescription.text = string.Empty;
        itemHeal.text = string.Empty;
        itemBoost.text = string.Empty;
        itemDebuff.text = string.Empty;

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:

                spellName.text = spell.Name.ToString();
                spellDmg.text = "DMG: " + spell.Damage;
                spellAcc.text = "ACC: " + spell.Accuracy;
                spellCrit.text = "CRIT: " + spell.Critical;
                spellState.text = spell.Description;
                break;
            case SystemLanguage.Spanish:

                spellName.text = spell.Nombre.ToString();
                spellDmg.text = "DAÑO: " + spell.Damage;
                spellAcc.text = "PRE: " + spell.Accuracy;
                spellCrit.text = "CRIT: " + spell.Critical;
                spellState.text = spell.Descripcion;
                break;
            default:
                //English
                spellName.text = spell.Name.ToString();
                spellDmg.text = "DMG: " + spell.Damage;
                spellAcc.text = "ACC: " + spell.Accuracy;
                spellCrit.text = "CRIT: " + spell.Critical;
                spellState.text = spell.Description;
                break;
        }

        // RangeType selects the range picture, and RangeIndicators selects which of the four
        // indicators are lit.
        scriptAllyBehaviour.attackRangeImage.gameObject.SetActive(true);

        scriptAllyBehaviour.attackRangeImage.sprite = scriptAllyBehaviour.attackRangeSprites[spell.RangeType];

        // Values 0 to 3 light a single indicator. Values 4 to 9 light runs of two, three or four:
        // 4 lights 0 and 1, and 9 lights all. Value 10 lights the indicator mirrored from the
        // active slot. Other values leave the indicators as they were.
        switch (spell.RangeIndicators)
        {
            case 0:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 1:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 2:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 3:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(true);
                break;
            case 4:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 5:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 6:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(true);
                break;
            case 7:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                break;
            case 8:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(true);
                break;
            case 9:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(true);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(true);
                break;
            case 10:
                scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
                scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);
                // Clears all four first, then lights index 3 minus activeTurn; activeTurn 1 lights
                // indicator 2. This requires activeTurn to be 0 to 3.
                scriptAllyBehaviour.attackRangeIndicators[3 - TurnBehaviour.activeTurn].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the item panel and blanks every spell text field. It also hides the range picture and
    /// all four indicators, because items show no range. Then it fills the item texts from the
    /// roster entry whose Id matches itemSelectedID.
    /// </summary>
    public void UpdateItemInfo(int itemSelectedID) {
        objInfoSpells.SetActive(false);
        objInfoEnemies.SetActive(false);
        objInfoItems.SetActive(true);

        Item item = InitManager.itemRoster.Where(p => p.Id == itemSelectedID).FirstOrDefault();

        spellName.text = string.Empty;
        spellDmg.text = string.Empty;
        spellHealing.text = string.Empty;
        spellBoost.text = string.Empty;
        spellDebuff.text = string.Empty;
        spellAcc.text = string.Empty;
        spellCrit.text = string.Empty;
        spellState.text = string.Empty;
        spellStateDmg.text = string.Empty;
        spellStateAcc.text = string.Empty;
        spellStateTurns.text = string.Empty;

        scriptAllyBehaviour.attackRangeImage.gameObject.SetActive(false);
        scriptAllyBehaviour.attackRangeIndicators[0].SetActive(false);
        scriptAllyBehaviour.attackRangeIndicators[1].SetActive(false);
        scriptAllyBehaviour.attackRangeIndicators[2].SetActive(false);
        scriptAllyBehaviour.attackRangeIndicators[3].SetActive(false);

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                itemName.text = item.Name.ToString();
                itemDescription.text = item.Description.ToString();
                itemHeal.text = "HEALING: " + item.Heal;
                itemBoost.text = "BOOST: " + item.Boost;
                itemDebuff.text = "DEBUFF: " + item.Debuff;
                break;
            case SystemLanguage.Spanish:
                itemName.text = item.Nombre.ToString();
                itemDescription.text = item.Descripcion.ToString();
                itemHeal.text = "CURA: " + item.Heal;
                itemBoost.text = "MEJORA: " + item.Boost;
                itemDebuff.text = "MERMA: " + item.Debuff;
                break;
            default:
                //English
                itemName.text = item.Name.ToString();
                itemDescription.text = item.Description.ToString();
                itemHeal.text = "HEALING: " + item.Heal;
                itemBoost.text = "BOOST: " + item.Boost;
                itemDebuff.text = "DEBUFF: " + item.Debuff;
                break;
        }
    }
}
