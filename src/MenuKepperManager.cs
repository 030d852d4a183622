/*
 * Drives an ally detail menu: Start caches components, caps gold-like currency 0 at 999999, forces
 * inventory slot 0 to ally id 1, refreshes slot sprites and fills fixed price and experience
 * tables. ActuImgInvtKepper copies DataBase.allySlotId into allySlotIdTemp, which ButtonOpenInfo
 * and ButtonCloseInfo then index by slot, so that refresh must run before either button is used.
 * ButtonOpenInfo finds the chosen ally in InitManager.allyRoster and fills animators, stars,
 * level, experience bar and localized stat labels, remembering the slot in allyIdTemp.
 * ButtonCloseInfo hides the panels, refunds unaccepted spell spending through ButtonDeclineLevelUp
 * and resets the training slots, gold and experience display for the ally found again through
 * allyIdTemp.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{
    public GameObject infoSpells;
    public GameObject infoAscend;
    public GameObject infoTraining;
    public GameObject buttonAcceptLevelUpSpell;
    public GameObject buttonDeclineLevelUpSpell;
    public GameObject menuSort;
    // Allies
    public Sprite[] imgAllies;
    public Image[] slotsInvtAllies;
    public Animator[] animSlots;
    public RuntimeAnimatorController[] animAllies;
    /// <summary>
    /// Per-slot copy of DataBase.allySlotId; with 33 entries, slotsInvtAllies may have at most 33
    /// slots.
    /// </summary>
    private int[] allySlotIdTemp = new int[33];
    /// <summary>
    /// Slot index (not ally id) of the last opened ally, kept so ButtonCloseInfo can look the same
    /// ally up again.
    /// </summary>
    private int allyIdTemp;
    // Spells
    public Image[] imgSpells;
    public Image[] imgBorders;
    public Image[] starImgs;
    public Image[] imgLevelSpells;
    public Sprite[] spriteSpells;
    public Sprite[] spriteBorders;
    public Sprite[] starsSprites;
    public Sprite[] levelSpellsSprites;
    /// <summary>
    /// Read together with orbsSpent when closing: spending that was never accepted is handed to
    /// ButtonDeclineLevelUp.
    /// </summary>
    private bool acceptLevelUp;
    /// <summary>
    /// Orb cost per spell level step, filled in Start as 5, 5, 5, 10.
    /// </summary>
    private int[] priceLevelSpells = new int[4];
    /// <summary>
    /// Gold cost per spell level step, filled in Start as 200, 400, 600, 800.
    /// </summary>
    private int[] priceGoldLevelSpells = new int[4];
    private int orbsSpent;
    private int goldSpent;
    private int initLevelSpell1, initLevelSpell2, initLevelSpell3;
    public Text textOrbes;
    public Text textOrbsSpent;
    public Text textGoldSpent;
    public Text textNombreSpell;
    public Text textDescripcionSpell;
    public Sprite transparente;
    private int currencyId;
    public Sprite[] orbsSprites;
    public Image orbsImg;
    public Image orbsSpentImg;
    public GameObject currencySpentObj;
    // ASCEND
    public Image[] imgSlotsAscend;
    public Sprite[] spritesCurrencyAscend;
    public GameObject buttonAcceptAscend;
    public GameObject textLevelRequiredAscend;
    private int goldAscension;
    private int priceAscend;
    private int[] currencyAscendId = new int[22];
    public Text[] textPriceT;
    public Text textPriceAscend;
    public Text[] textAcc;
    public Text[] textCrit;
    public Text[] textDmg;
    public Text[] textHeal;
    public Text[] textBoost;
    public Text[] textDebuff;
    public Text[] textStateAcc;
    public Text[] textStatDmg;
    public Text[] textStateTurns;
    public GameObject infoSpellsObj;
    public Image attackRangeImage;
    public Sprite[] attackRangeSprites;
    public GameObject self;
    public GameObject rangeIndicators;
    public GameObject[] attackRangeIndicators;
    // TRAINING
    public GameObject[] menusItemsTraining;
    public GameObject acceptTraning;
    public GameObject cancelTraining;
    public Image[] imgSlotTraining;
    public Sprite[] spritesTraining;
    private int slotTrainingSelected;
    /// <summary>
    /// Item id placed in each of the three training slots; 0 is the empty value restored on close.
    /// </summary>
    private int[] itemIdSlotTraining = new int[3];
    public Text[] itemsTextSlotTraining;
    public Text[] textSlotTraining;
    public Text[] textExpSlotTraining;
    private int[] priceGoldTraining = new int[2];
    private int goldTraining;
    private int initExperience;
    /// <summary>
    /// Experience needed per level, 21 steps built in Start.
    /// </summary>
    private int[] experienceRequiredforLvlUp = new int[21];
    public Text goldTrainingText;
    public Text textLvl;
    public Text textLvlSiguiente;
    public Text textExp;
    public Text textExpRemaining;
    public Image barExp;
    private int experienceTemp;
    private int levelTemp;
    private int expRequiredTemp;
    private float fillamountTemp;
    public Image runesImg;
    public Sprite[] runesSprite;
    public GameObject menuInventarioScript;
    private MenuInventario menuInventario;
    public Text[] datosVida;
    public Text[] datosDmg;
    public Text[] datosInit;
    public Text[] datosCrit;
    public Text[] datosDodge;
    public GameObject m_infoTraining;
    public GameObject[] marcaLvl;
    public GameObject bgBlack, bgBlack2, bgBlack3;
    public Image imgInfoSpells;
    public Image imgInfoBorderSpells;
    public GameObject m_RewardLevelUp;
    public Image[] imgRewards;
    public Sprite[] spritesRewards, spritesStar;
    public Image imgStar;
    AudioSource sfxKeeper;
    public AudioClip[] audioClipKeeper;
    public GameObject[] imageLockReward;
    public GameObject[] infoRewards;
    public Image[] imageRewardsInfo;
    public Text[] textInfoRewards;
    public GameObject questBehaviourScript;
    public GameObject backReward;
    private QuestBehaviour questBehaviour;
    

    void Start()
    {
        // Each GetComponent result stays null if the component is absent from that object.
        sfxKeeper = GetComponent<AudioSource>();
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();

        // Caps currency 0 at 999999 so larger saved values are brought back to the display limit.
        if (DataBase.currency[0] >= 999999)
        {
            DataBase.currency[0] = 999999;
        }

        // Slot 0 is set to ally id 1 before sprites are refreshed, so the first slot always shows
        // that ally.
        DataBase.allySlotId[0] = 1;
        ActuImgInvtKepper();
        // Prices are constants here and are set on every Start, overwriting nothing saved.
        priceLevelSpells[0] = 5;
        priceLevelSpells[1] = 5;
        priceLevelSpells[2] = 5;
        priceLevelSpells[3] = 10;
        priceGoldLevelSpells[0] = 200;
        priceGoldLevelSpells[1] = 400;
        priceGoldLevelSpells[2] = 600;
        priceGoldLevelSpells[3] = 800;
        priceGoldTraining[0] = 1000;
        priceGoldTraining[1] = 4000;
        priceAscend = 10000;

        // Table grows by 250 per level: index 0 is 1000, index 1 is 1250, and index 20 is 1000 +
        // 20 * 250 = 6000.
        initExperience = 1000;
        experienceRequiredforLvlUp[0] = initExperience;
        for (int i = 1; i < experienceRequiredforLvlUp.Length; i++)
        {
            initExperience += 250;
            experienceRequiredforLvlUp[i] = initExperience;
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// Each stored ally id indexes imgAllies directly, so imgAllies needs an entry for every id
    /// that can appear in DataBase.allySlotId.
    /// </summary>
    public void ActuImgInvtKepper()
    {
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            allySlotIdTemp[i] = DataBase.allySlotId[i];
            slotsInvtAllies[i].sprite = imgAllies[allySlotIdTemp[i]];
        }
    }

    /// <summary>
    /// allyId is a slot index; allySlotIdTemp turns it into the ally id used for animators and the
    /// roster lookup.
    /// </summary>
    public void ButtonOpenInfo(int allyId)
    {
        // Actualizo variables que ayudan con la logica del Menu
        allyIdTemp = allyId;

        // Animacion dependiendo del personaje elegido
        animSlots[0].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        // All four animator slots get the same controller, so every preview plays the chosen
        // ally's animations.
        animSlots[1].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        animSlots[2].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];
        animSlots[3].runtimeAnimatorController = animAllies[allySlotIdTemp[allyId]];

        // Pido el aliado para recolectar stats y estrellas.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyId]).FirstOrDefault();
        // Tier picks the star sprite, so starsSprites must cover every tier value; the same sprite
        // goes on all three star images.
        starImgs[0].sprite = starsSprites[ally.Tier];
        starImgs[1].sprite = starsSprites[ally.Tier];
        starImgs[2].sprite = starsSprites[ally.Tier];

        // Slot que habilita las opciones de Spells, Training y Ascend.
        infoTraining.SetActive(true);

        // Training
        textLvl.text = ally.Level.ToString();
        // Next-level and gained-experience texts start empty until training items are chosen.
        textLvlSiguiente.text = string.Empty;
        // expRequiredTemp is read only after ExpRemaining() has been called, so that call has to
        // stay before the two lines that use it.
        ExpRemaining();
        textExp.text = string.Empty;
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - ally.Experience).ToString();
        // Float casts avoid integer division: Experience 500 against 1000 required gives a fill of
        // 0.5 instead of 0.
        barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;
        // The sort menu is hidden while ally details are shown.
        menuSort.SetActive(false);
        // Stats Training
        for (int i = 0; i < 3; i++)
        {
            // Only Spanish gets its own labels; English and every other language share the same
            // English strings.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    datosVida[i].text = "HP\n" + ally.Hp.ToString();
                    datosDmg[i].text = "DMG\n" + ally.MinDamage.ToString() + " - " + ally.MaxDamage.ToString();
                    datosInit[i].text = "INI\n" + ally.Initiative.ToString();
                    datosCrit[i].text = "CRIT\n" + ally.Critical.ToString();
                    datosDodge[i].text = "DODGE\n" + ally.Dodge.ToString();

                    break;
                case SystemLanguage.Spanish:
                    datosVida[i].text = "PV\n" + ally.Hp.ToString();
                    datosDmg[i].text = "DAÑO\n" + ally.MinDamage.ToString() + " - " + ally.MaxDamage.ToString();
                    datosInit[i].text = "INI\n" + ally.Initiative.ToString();
                    datosCrit[i].text = "CRIT\n" + ally.Critical.ToString();
                    datosDodge[i].text = "ESQ\n" + ally.Dodge.ToString();

                    break;
                default:
                    datosVida[i].text = "HP\n" + ally.Hp.ToString();
                    datosDmg[i].text = "DMG\n" + ally.MinDamage.ToString() + " - " + ally.MaxDamage.ToString();
                    datosInit[i].text = "INI\n" + ally.Initiative.ToString();
                    datosCrit[i].text = "CRIT\n" + ally.Critical.ToString();
                    datosDodge[i].text = "DODGE\n" + ally.Dodge.ToString();
                    break;
            }
        }

        // Clears per-slot training texts so nothing from a previously opened ally remains.
        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;
        }
    }

    /// <summary>
    /// Safe to call with any panel open, since all four panels are deactivated regardless of state.
    /// </summary>
    public void ButtonCloseInfo()
    {
        // Cierro todos los menus, asegurando que el ascend o spells no quedaron activos.
        infoAscend.SetActive(false);
        infoTraining.SetActive(false);
        infoSpells.SetActive(false);
        m_infoTraining.SetActive(false);

        // Si no acepte los cambios y se ha gastado orbes, se devuelven.
        if (!acceptLevelUp && orbsSpent > 0)
        {
            ButtonDeclineLevelUp();
        }

        // Aseguro que los items del Training no modifican el ally.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // Si el ally no existe, no es necesario devolver los cambios del training. Por lo que se logra un control de error.
        if (ally != null)
        {
            // Emptying all three slots and restoring the empty sprite discards unconfirmed
            // training items.
            itemIdSlotTraining[0] = 0;
            itemIdSlotTraining[1] = 0;
            itemIdSlotTraining[2] = 0;
            imgSlotTraining[0].sprite = spritesTraining[0];
            imgSlotTraining[1].sprite = spritesTraining[0];
            imgSlotTraining[2].sprite = spritesTraining[0];
            // Accept and cancel buttons are hidden because no training is pending after the reset.
            acceptTraning.SetActive(false);
            cancelTraining.SetActive(false);

            // Igualmente chequeo que el oro no se haya restado si el usuario se fue del menu.
            goldTraining = 0;
            goldTrainingText.text = " ";

            // Asegurandome que no actualize la informacion de los datos, sobre todo del oro.
            textExp.text = string.Empty;
            textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - ally.Experience).ToString();
            textLvlSiguiente.text = string.Empty;
            // runesSprite[0] is the default rune image shown when no training is selected.
            runesImg.sprite = runesSprite[0];
            // Same ratio as in ButtonOpenInfo, restoring the bar to the ally's stored experience
            // without any training preview.
            barExp.fillAmount = (float)ally.Experience / (float)expRequiredTemp;
            for (int i = 0; i < textSlotTraining.Length; i++)
            {
                textSlotTraining[i].text = string.Empty;
                textExpSlotTraining[i].text = string.Empty;
            }
        }
    }
}
