/*
 * Runs the ally summoning screen. A paid roll spends 5 of currency[1] and picks an ally id from
 * weighted rarity bands that depend on the active banner. It shows that ally in one of five reveal
 * slots with a tier aura and stars, then either stores the id in the first free
 * DataBase.allySlotId entry or, for a duplicate, turns it into 5 class orbs. Rolls set slot
 * visuals and numTemp first; ButtonAnimInvocation then plays the shine, and ActiveAllies uses
 * numTemp 1.1 s later to reveal one, three or five slots until ButtonCloseImgInvocation resets
 * them. SelectBanner switches between the two banners, and OpenInfoBanners marks owned ids on that
 * banner's info panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/*
* Herramientas: Script que administra toda la logica de invocaciones.
* Used tools: Script that manages all the logic related to invocations.
*/
public class InvocationManager : MonoBehaviour {

    /// <summary>
    /// Indexed by ally id rather than by slot, so it needs an entry for every id a roll can
    /// produce, up to 33.
    /// </summary>
    public RuntimeAnimatorController[] animAllies;
    /// <summary>
    /// One animator per reveal slot; the slot index is the num passed to the invocation methods.
    /// </summary>
    public Animator[] animAllyInvoke;

    public GameObject menuAllyScript;
    private MenuAlliesManager menuAlli;

    public GameObject menuKepperScript;
    private MenuKepperManager menuKepper;

    /// <summary>
    /// Id chosen by the latest roll or tutorial grant; the tutorial leaves it unchanged for a num
    /// outside 0..2.
    /// </summary>
    private int idInvocation;
    /// <summary>
    /// Percentage roll from 0 to 100 that selects the rarity band.
    /// </summary>
    private float typeOfInvocation;
    /// <summary>
    /// Scratch flag filled by the ownership scan of each roll and cleared again at the end of that
    /// roll.
    /// </summary>
    private bool acquiredAlly;

    public GameObject m_InvokeScene;
    public GameObject[] alliesObj;
    public GameObject menuInventarioScript;
    private MenuInventario menuInventario;
    public GameObject[] shineAnim;
    public GameObject[] buttonsObj;
    /// <summary>
    /// Slot of the latest paid roll, or -1 after a tutorial grant; ActiveAllies reads it to choose
    /// how many slots to reveal.
    /// </summary>
    private int numTemp;

    public GameObject[] auras;
	public Image[] starImages;
    public Sprite[] starSprites;
    public Image[] orbImages;
    public Sprite[] orbSprites;
    public Text[] orbTexts;
    public Text[] newTexts;
    public Sprite transparente;
    public RuntimeAnimatorController[] animAura;
    public Animator[] animatorAura;

	public Image bannerImg;
    public Sprite[] bannerSprites;
    /// <summary>
    /// Only 0 or 1; it chooses both the roll table and the info panel.
    /// </summary>
    public int bannerActive;
    private AudioSource sfxInvocation;
    public GameObject questBehaviourScript;
    private QuestBehaviour questBehaviour;
    public GameObject APIBehaviourScript;
    private APIManager APIBehaviour;
    public GameObject imgLocked;

    public GameObject m_InfoBanners;
    public GameObject infoBanner1;
    public GameObject infoBanner2;
    public Image[] imgBanner1;
    public Image[] imgBanner2;
	
    // Use this for initialization
    void Start () {   
        bannerActive = 0;    
        // Caches the components of the referenced objects; all of them must exist before any
        // button method runs.
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
        menuAlli = menuAllyScript.gameObject.GetComponent<MenuAlliesManager>();
        menuKepper = menuKepperScript.gameObject.GetComponent<MenuKepperManager>();
        questBehaviour = questBehaviourScript.gameObject.GetComponent<QuestBehaviour>();
        APIBehaviour = APIBehaviourScript.gameObject.GetComponent<APIManager>();
        sfxInvocation = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update () { }

    public void ButtonInvocation(int num)
    {
        // A roll costs 5 of currency[1]; with less, the call does nothing at all.
        if(DataBase.currency[1] >= 5)
        {
            numTemp = num;
            DataBase.currency[1] -= 5; 
             //probabilidad
            typeOfInvocation = Random.Range(0f,100f);
            // Float Random.Range includes both ends, while the integer overload excludes its
            // maximum, so Range(13, 17) yields 13..16.
            switch (bannerActive)
            {
                case 0:
                    // Banner 0: 8% for ids 13..16.
                    if (typeOfInvocation > 0 && typeOfInvocation <= 8)
                    {
                        idInvocation = Random.Range(13, 17);
                    }
                    // 25% for ids 9..12.
                    if (typeOfInvocation > 8 && typeOfInvocation <= 33)
                    {
                        idInvocation = Random.Range(9, 13);
                    }
                    if (typeOfInvocation > 33 && typeOfInvocation <= 100)
                    {
                        // The remaining 67% is split evenly over three pools: 1..8, 17..24 and
                        // 25..28; for example, a pool roll of 1 gives an id from 17..24.
                        switch(Random.Range(0,3)){
                            case 0:
                                idInvocation = Random.Range(1, 9);
                            break;
                            case 1:
                                idInvocation = Random.Range(17, 25);
                            break;
                            case 2:
                                idInvocation = Random.Range(25, 29);
                            break;
                        }
                    }
                break;
                //Summon2
                case 1:
                    // Banner 1: 1% for id 33, 4% for 29..32, 25% for 9..12 and 70% for the same
                    // three common pools as banner 0.
                    if(typeOfInvocation >= 0 && typeOfInvocation <= 1 )
                    {
                        idInvocation = 33;
                    }
                    //4% Mythic
                    if (typeOfInvocation > 1 && typeOfInvocation <= 5)
                    {
                        idInvocation = Random.Range(29, 33);
                    }
                    //25% Epico
                    if (typeOfInvocation > 5 && typeOfInvocation <= 30)
                    {
                        idInvocation = Random.Range(9, 13);
                    }
                    if(typeOfInvocation > 30 && typeOfInvocation <= 100 )
                    {
                        switch(Random.Range(0,3)){
                            case 0:
                                idInvocation = Random.Range(1, 9);
                            break;
                            case 1:
                                idInvocation = Random.Range(17, 25);
                            break;
                            case 2:
                                idInvocation = Random.Range(25, 29);
                            break;
                        }
                    }
                break;
            }
            m_InvokeScene.SetActive(true);
            // The animator for the slot is picked by ally id, not by slot.
            animAllyInvoke[num].runtimeAnimatorController = animAllies[idInvocation];
            Ally ally = InitManager.allyRoster.Where(p => p.Id == idInvocation).FirstOrDefault();
            // Tiers 1 and 2 hide the aura; tiers 3, 4 and 5 use animAura[0], [1] and [2].
            switch (ally.Tier)
            {
                case 1:
                    auras[num].SetActive(false);
                break;
                case 2:
                    auras[num].SetActive(false);
                break;
                case 3:
                    animatorAura[num].runtimeAnimatorController = animAura[0];
                    auras[num].SetActive(true);
                break;
                case 4:
                    animatorAura[num].runtimeAnimatorController = animAura[1];
                    auras[num].SetActive(true);
                break;
                case 5:
                    animatorAura[num].runtimeAnimatorController = animAura[2];
                    auras[num].SetActive(true);
                break;
            }
            // starSprites is indexed directly by tier.
            starImages[num].sprite = starSprites[ally.Tier];
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                if (DataBase.allySlotId[i] == idInvocation)
                {
                    acquiredAlly = true;
                }
            } 
            // Clears the orb and "new" labels so that an earlier result shown in this slot doesn't
            // remain.
            orbImages[num].sprite = transparente;
            orbTexts[num].text = string.Empty;
            newTexts[num].text = string.Empty;
            if(acquiredAlly)
            {
                // A duplicate ally becomes orbs instead of a new slot entry.
                GetOrbs(idInvocation, num);
            }           
            if(!acquiredAlly)
            {
                switch (Application.systemLanguage) 
                {            
                    case SystemLanguage.Japanese:
                        newTexts[num].text = "New!";
                    break;
                    case SystemLanguage.Spanish: 
                        newTexts[num].text = "Nuevo!";
                    break;
                    default:  
                        newTexts[num].text = "New!";                        
                    break;
                }
                // Stores the id in the first entry equal to zero, which marks an empty slot; the
                // loop only ends once it finds one.
                bool found = false;
                int q = 0;
                while(!found)
                {
                   if(DataBase.allySlotId[q] == 0 )
                    {
                        DataBase.allySlotId[q] = idInvocation;
                        found = true;
                    } 
                    q++;
                }
            }
            // Cleared here because the field persists, so the next roll's scan starts from false.
            acquiredAlly = false;
            // Refreshes both ally menus and the lobby currency text so they show the new slot
            // contents and balance.
            menuAlli.ActuImgInvt();
            menuKepper.ActuImgInvtKepper();  
            menuInventario.ActuTextCurrencyLobby();          
        }
    }

    public void ButtonInvocationx5()
    {
        // Checks that 25 is available up front so all five rolls are affordable; each
        // ButtonInvocation call still deducts its own 5.
        if(DataBase.currency[1] >= 25)
        {
            // Fills slots 0..4 in order, leaving numTemp at 4 so the reveal shows all five.
            ButtonInvocation(0);
            ButtonInvocation(1);         
            ButtonInvocation(2);
            ButtonInvocation(3);
            ButtonInvocation(4);
            menuAlli.ActuImgInvt();                
            menuKepper.ActuImgInvtKepper();  
            // While quest 12 is in state 1, each multi roll counts once; the tenth moves the quest
            // to state 2 and swaps the board animation.
            if (DataBase.questCompleted[12] == 1 )
            {
                DataBase.questInt[12]++;
                if ( DataBase.questInt[12] >= 10 )
                {
                    DataBase.questCompleted[12] = 2;                        
                    questBehaviour.animTablon.runtimeAnimatorController =  questBehaviour.animatorTablon[1];
                }                
            }     
        }        
    }

    public void ButtonAnimInvocation()
    {
        // Sends a forced lobby post through APIManager before the reveal starts.
        APIBehaviour.ForcePostOnLobby();
        if(!DataBase.muteSFX) sfxInvocation.Play();
        buttonsObj[0].SetActive(false);
        shineAnim[0].SetActive(true);
        shineAnim[1].SetActive(true);

        // Hides every slot during the 1.1 s shine so results only appear when ActiveAllies runs.
        alliesObj[0].SetActive(false);
        alliesObj[1].SetActive(false);
        alliesObj[2].SetActive(false);
        alliesObj[3].SetActive(false);
        alliesObj[4].SetActive(false);
        StartCoroutine(ActiveAllies());
    }

    IEnumerator ActiveAllies()
    {
        yield return new WaitForSeconds(1.1f);
        buttonsObj[1].SetActive(true);
        shineAnim[0].SetActive(false);
        shineAnim[1].SetActive(false);
        // numTemp 0 means a single roll, so only slot 0 is revealed; any other value reveals all
        // five.
        if(numTemp == 0)
        {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(false);
            alliesObj[2].SetActive(false);
            alliesObj[3].SetActive(false);
            alliesObj[4].SetActive(false);
        } else {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(true);
            alliesObj[2].SetActive(true);
            alliesObj[3].SetActive(true);
            alliesObj[4].SetActive(true);
        }
        
        // Runs after the branch above, so for the tutorial value -1 it overrides that result and
        // leaves only slots 0..2 visible.
        if(numTemp == -1)
        {
            alliesObj[0].SetActive(true);
            alliesObj[1].SetActive(true);
            alliesObj[2].SetActive(true);
            alliesObj[3].SetActive(false);
            alliesObj[4].SetActive(false);
        }
    }

    public void ButtonCloseImgInvocation()
    {
        // Returns the screen to its idle state: invoke button shown, continue button and shine
        // hidden, and all slots hidden.
        m_InvokeScene.SetActive(false);
        buttonsObj[0].SetActive(true);
        buttonsObj[1].SetActive(false);
        shineAnim[0].SetActive(false);
        shineAnim[1].SetActive(false);
        alliesObj[0].SetActive(false);
        alliesObj[1].SetActive(false);
        alliesObj[2].SetActive(false);
        alliesObj[3].SetActive(false);
        alliesObj[4].SetActive(false);
    }

    private void GetOrbs(int idAlly, int idSlot)
    {
        // A duplicate always yields 5 orbs, whatever its tier.
        int orbs =5;
        Ally ally = InitManager.allyRoster.Where(p => p.Id == idAlly).FirstOrDefault();
        // Each class owns a block of five tier entries in currency and orbSprites. For example, a
        // tier 3 DEX ally adds 5 to currency[9] and shows orbSprites[8].
        switch(ally.Class)
        {
            case "STR":
                DataBase.currency[ally.Tier + 1] += orbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier];
            break;
            case "DEX":                
                DataBase.currency[ally.Tier + 6] += orbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 5];
            break;
            case "RNG":
                DataBase.currency[ally.Tier + 11] += orbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 10];
            break;
            case "WIS":                
                DataBase.currency[ally.Tier + 16] += orbs;
                orbImages[idSlot].sprite = orbSprites[ally.Tier + 15];
            break;
        }
         // The count is written even when the class matches no case, in which case the orb image
         // keeps the transparent sprite.
         orbTexts[idSlot].text = orbs.ToString();
    }

    /// <summary>
    /// Cycles bannerActive between 0 and 1, wrapping in both directions.
    /// </summary>
    public void SelectBanner(bool right)
    {
        if(right)
        {
            bannerActive++;
            if (bannerActive > 1)
            {
                bannerActive = 0;
            }       
        }
        else {
            bannerActive--;
            if (bannerActive< 0)
            {
                bannerActive = 1;
            }         
        }
        bannerImg.sprite = bannerSprites[bannerActive];
        if(bannerActive == 1)
        {
            // Banner 1 shows the lock overlay unless quest 17 is in state 3.
            if(DataBase.questCompleted[17] != 3)
            {
                imgLocked.SetActive(true);
            } else {
                imgLocked.SetActive(false);
            }

        } else {
            imgLocked.SetActive(false);
        }
    }

    public void ButtonInvocationTutorial(int num)
    {
        // -1 tells ActiveAllies to reveal three slots.
        numTemp = -1;
        if(num == 0)
        {
            idInvocation = 2;
        }

        if(num == 1)
        {
            idInvocation = 3;
        }

        if(num == 2)
        {
           idInvocation = 4;
        }



        // Unlike a paid roll, this grant has no cost, and it leaves star and orb visuals
        // untouched.
        m_InvokeScene.SetActive(true);
        animAllyInvoke[num].runtimeAnimatorController = animAllies[idInvocation];
        Ally ally = InitManager.allyRoster.Where(p => p.Id == idInvocation).FirstOrDefault();
        auras[num].SetActive(false);
        // "New!" is shown even if the ally is already owned.
        switch (Application.systemLanguage) 
        {            
            case SystemLanguage.Japanese:
                newTexts[num].text = "New!";
            break;
            case SystemLanguage.Spanish: 
                newTexts[num].text = "Nuevo!";
            break;
            default:  
                newTexts[num].text = "New!";                        
            break;
        }

        for (int i = 0; i < DataBase.allySlotId.Length; i++)
        {
            if (DataBase.allySlotId[i] == idInvocation)
            {
                acquiredAlly = true;
            }
        }     
        // Stores the ally in the first empty slot only if it isn't owned; a duplicate gives no
        // orbs here.
        if(!acquiredAlly)
        {
            bool found = false;
            int q = 0;
            while(!found)
            {
                if(DataBase.allySlotId[q] == 0 )
                {
                    DataBase.allySlotId[q] = idInvocation;
                    found = true;
                } 
                q++;
            }
        }
        acquiredAlly = false;
        menuAlli.ActuImgInvt();
        menuKepper.ActuImgInvtKepper();  
        menuInventario.ActuTextCurrencyLobby();          
    }

    public void OpenInfoBanners(){
        // Both panels are hidden first so only the one for the active banner ends up visible.
        infoBanner1.SetActive(false);
        infoBanner2.SetActive(false);
        m_InfoBanners.SetActive(true);
        if(bannerActive == 0)
        {
            infoBanner1.SetActive(true);
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                // Ids 1..28 are exactly banner 0's pools, and 0 marks an empty slot; imgBanner1 is
                // indexed by ally id.
                if (DataBase.allySlotId[i] < 29 && DataBase.allySlotId[i] != 0)
                {
                    imgBanner1[DataBase.allySlotId[i]].color = new Color(1f,1f,1f,1f);                            
                } 
            } 
        }

        if(bannerActive == 1)
        {
            infoBanner2.SetActive(true);
            for (int i = 0; i < DataBase.allySlotId.Length; i++)
            {
                // Banner 1 cannot yield 13..16, so only those are skipped, lighting 1..12 and
                // 17..33; imgBanner2 is indexed by id, so it needs an entry for every id stored in
                // a slot that passes the test.
                if ( DataBase.allySlotId[i] < 13 || DataBase.allySlotId[i] > 16 )
                {
                    if( DataBase.allySlotId[i] != 0)
                    {
                        imgBanner2[DataBase.allySlotId[i]].color = new Color(1f,1f,1f,1f);
                    }                            
                } 
            } 
        }
    }

    public void CloseInfoBanners(){
        // Hides the info panel; the colours set on the banner images stay as they are.
        m_InfoBanners.SetActive(false);
    }
}
