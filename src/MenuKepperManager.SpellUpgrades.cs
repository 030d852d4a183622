/*
 * Runs the spell-upgrade tab of an ally's info screen, along with a helper that closes the reward
 * info popups. ButtonOpenInfoSpell shows the spell tab and draws the ally's border, spell icons
 * and level icons through ActuImgSpells. It also picks the orb currency from class and tier and
 * clears the training slots. UpgradeSpell1–3 each raise one spell by a single level, taking orbs
 * and gold from DataBase.currency at once and adding them to the pending totals orbsSpent and
 * goldSpent. ButtonAcceptLevelUp keeps those upgrades, while ButtonDeclineLevelUp refunds the
 * totals and restores the levels saved in initLevelSpell1–3. Every method looks the ally up again
 * through allySlotIdTemp[allyIdTemp], so the same ally is assumed from opening through accept or
 * decline.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;


public partial class MenuKepperManager : MonoBehaviour
{

    /// <summary>
    /// Hides the reward backdrop and every entry of infoRewards; with an empty array only the
    /// backdrop is hidden.
    /// </summary>
    public void CloseRewardInfo()
    {
        backReward.SetActive(false);
        for (int i = 0; i < infoRewards.Length; i++)
        {
            infoRewards[i].SetActive(false);
        }
    }

    public void ButtonOpenInfoSpell()
    {
        // Only infoSpells is left active; the ascend and training panels, including
        // m_infoTraining, are switched off.
        infoAscend.SetActive(false);
        infoTraining.SetActive(false);
        infoSpells.SetActive(true);
        m_infoTraining.SetActive(false);

        // ActuImgSpells looks the ally up again by the same id, so the icons drawn match allyTemp
        // below. Both lookups need the id to exist in allyRoster, because allyTemp is used with no
        // null check.
        ActuImgSpells(allySlotIdTemp[allyIdTemp]);
        // allyTemp is the ally just drawn; its spell levels, class, tier and experience feed the
        // rest of this method.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // These snapshots are what ButtonDeclineLevelUp restores. They must be taken on open,
        // before any UpgradeSpell call, or a decline would roll back to stale levels. While
        // upgrades are still pending, the earlier snapshot is kept.
        if (orbsSpent == 0 && goldSpent == 0)
        {
            initLevelSpell1 = allyTemp.LevelSpell1;
            initLevelSpell2 = allyTemp.LevelSpell2;
            initLevelSpell3 = allyTemp.LevelSpell3;
        }

        // Class and tier select the orb currency. Within each class the ids run in tier order: STR
        // 2–6, DEX 7–11, RNG 12–16, WIS 17–21, and the sprite index is always currencyId minus 2.
        // Example: a tier 3 DEX ally gets currencyId 9 and orbsSprites[7]. A class or tier outside
        // these cases leaves currencyId and both sprites as they were after the last open.
        if (allyTemp.Class == "STR")
        {
            if (allyTemp.Tier == 1)
            {
                currencyId = 2;
                orbsImg.sprite = orbsSprites[0];
                orbsSpentImg.sprite = orbsSprites[0];
            }
            if (allyTemp.Tier == 2)
            {
                currencyId = 3;
                orbsImg.sprite = orbsSprites[1];
                orbsSpentImg.sprite = orbsSprites[1];
            }
            if (allyTemp.Tier == 3)
            {
                currencyId = 4;
                orbsImg.sprite = orbsSprites[2];
                orbsSpentImg.sprite = orbsSprites[2];
            }
            if (allyTemp.Tier == 4)
            {
                currencyId = 5;
                orbsImg.sprite = orbsSprites[3];
                orbsSpentImg.sprite = orbsSprites[3];
            }
            if (allyTemp.Tier == 5)
            {
                currencyId = 6;
                orbsImg.sprite = orbsSprites[4];
                orbsSpentImg.sprite = orbsSprites[4];
            }
        }
        if (allyTemp.Class == "DEX")
        {
            if (allyTemp.Tier == 1)
            {
                currencyId = 7;
                orbsImg.sprite = orbsSprites[5];
                orbsSpentImg.sprite = orbsSprites[5];
            }
            if (allyTemp.Tier == 2)
            {
                currencyId = 8;
                orbsImg.sprite = orbsSprites[6];
                orbsSpentImg.sprite = orbsSprites[6];
            }
            if (allyTemp.Tier == 3)
            {
                currencyId = 9;
                orbsImg.sprite = orbsSprites[7];
                orbsSpentImg.sprite = orbsSprites[7];
            }
            if (allyTemp.Tier == 4)
            {
                currencyId = 10;
                orbsImg.sprite = orbsSprites[8];
                orbsSpentImg.sprite = orbsSprites[8];

            }
            if (allyTemp.Tier == 5)
            {
                currencyId = 11;
                orbsImg.sprite = orbsSprites[9];
                orbsSpentImg.sprite = orbsSprites[9];

            }
        }
        if (allyTemp.Class == "RNG")
        {
            if (allyTemp.Tier == 1)
            {
                currencyId = 12;
                orbsImg.sprite = orbsSprites[10];
                orbsSpentImg.sprite = orbsSprites[10];

            }
            if (allyTemp.Tier == 2)
            {
                currencyId = 13;
                orbsImg.sprite = orbsSprites[11];
                orbsSpentImg.sprite = orbsSprites[11];

            }
            if (allyTemp.Tier == 3)
            {
                currencyId = 14;
                orbsImg.sprite = orbsSprites[12];
                orbsSpentImg.sprite = orbsSprites[12];

            }
            if (allyTemp.Tier == 4)
            {
                currencyId = 15;
                orbsImg.sprite = orbsSprites[13];
                orbsSpentImg.sprite = orbsSprites[13];

            }
            if (allyTemp.Tier == 5)
            {
                currencyId = 16;
                orbsImg.sprite = orbsSprites[14];
                orbsSpentImg.sprite = orbsSprites[14];

            }
        }
        if (allyTemp.Class == "WIS")
        {
            if (allyTemp.Tier == 1)
            {
                currencyId = 17;
                orbsImg.sprite = orbsSprites[15];
                orbsSpentImg.sprite = orbsSprites[15];

            }
            if (allyTemp.Tier == 2)
            {
                currencyId = 18;
                orbsImg.sprite = orbsSprites[16];
                orbsSpentImg.sprite = orbsSprites[16];

            }
            if (allyTemp.Tier == 3)
            {
                currencyId = 19;
                orbsImg.sprite = orbsSprites[17];
                orbsSpentImg.sprite = orbsSprites[17];

            }
            if (allyTemp.Tier == 4)
            {
                currencyId = 20;
                orbsImg.sprite = orbsSprites[18];
                orbsSpentImg.sprite = orbsSprites[18];

            }
            if (allyTemp.Tier == 5)
            {
                currencyId = 21;
                orbsImg.sprite = orbsSprites[19];
                orbsSpentImg.sprite = orbsSprites[19];

            }
        }

        // textOrbes shows the balance of the chosen currency; UpgradeSpell1–3 and
        // ButtonDeclineLevelUp rewrite it with the same index whenever that balance moves.
        textOrbes.text = DataBase.currency[currencyId].ToString();

        // The three training slots are emptied, each getting item id 0 and spritesTraining[0]. The
        // training accept and cancel buttons are also hidden and the training gold zeroed, so no
        // training selection carries over while the spell tab is open.
        itemIdSlotTraining[0] = 0;
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;

        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];

        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);
        goldTraining = 0;
        goldTrainingText.text = " ";
        textExp.text = string.Empty;
        // Remaining experience is expRequiredTemp minus the ally's Experience; this method reads
        // expRequiredTemp but never sets it. Example: 500 required and 320 held shows "Remaining
        // Exp : 180".
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - allyTemp.Experience).ToString();

        textLvlSiguiente.text = string.Empty;

        runesImg.sprite = runesSprite[0];

        // Both values are cast to float so the ratio keeps its fraction; integer division would
        // give 0 until the requirement is reached. Example: 320 / 500 fills the bar to 0.64.
        barExp.fillAmount = ((float)allyTemp.Experience) / ((float)expRequiredTemp);

        // The loop bound comes from textSlotTraining, but textExpSlotTraining is read with the
        // same index, so it must be at least as long.
        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;

        }
    }

    /// <summary>
    /// numAlly is an ally Id, not a slot index, and must match an ally in InitManager.allyRoster
    /// because the result is used with no null check. The border follows the class, the spell icons
    /// follow the Id, and the level icons follow the current spell levels.
    /// </summary>
    public void ActuImgSpells(int numAlly)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == numAlly).FirstOrDefault();
        // Each class puts one border sprite on all three spell frames: DEX 0, RNG 1, STR 2, WIS 3.
        // Any other class leaves the frames as they were.
        switch (allyTemp.Class)
        {
            case "DEX":

                imgBorders[0].sprite = spriteBorders[0];
                imgBorders[1].sprite = spriteBorders[0];
                imgBorders[2].sprite = spriteBorders[0];

                break;

            case "RNG":

                imgBorders[0].sprite = spriteBorders[1];
                imgBorders[1].sprite = spriteBorders[1];
                imgBorders[2].sprite = spriteBorders[1];

                break;

            case "STR":

                imgBorders[0].sprite = spriteBorders[2];
                imgBorders[1].sprite = spriteBorders[2];
                imgBorders[2].sprite = spriteBorders[2];

                break;

            case "WIS":

                imgBorders[0].sprite = spriteBorders[3];
                imgBorders[1].sprite = spriteBorders[3];
                imgBorders[2].sprite = spriteBorders[3];

                break;

            default: break;
        }



        // Each case sets the three spell icons for one ally Id by fixed indexes into spriteSpells,
        // and several ids share icons. An id with no case keeps whatever icons the previous ally
        // showed. The highest index used is 66, so spriteSpells needs at least 67 entries.
        switch (allyTemp.Id)
        {
            case 1:

                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[19];
                imgSpells[2].sprite = spriteSpells[10];


                break;
            case 2:

                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];

                break;
            case 3:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[5];

                break;
            case 4:

                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];


                break;
            case 5:

                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[11];


                break;
            case 6:

                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];


                break;
            case 7:

                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[36];
                imgSpells[2].sprite = spriteSpells[29];

                break;
            case 8:

                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[42];

                break;

            case 25:

                imgSpells[0].sprite = spriteSpells[13];
                imgSpells[1].sprite = spriteSpells[26];
                imgSpells[2].sprite = spriteSpells[24];

                break;
            case 26:
                imgSpells[0].sprite = spriteSpells[5];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[19];

                break;
            case 27:
                imgSpells[0].sprite = spriteSpells[17];
                imgSpells[1].sprite = spriteSpells[17];
                imgSpells[2].sprite = spriteSpells[5];

                break;
            case 28:

                imgSpells[0].sprite = spriteSpells[25];
                imgSpells[1].sprite = spriteSpells[24];
                imgSpells[2].sprite = spriteSpells[7];


                break;


            case 17:

                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[30];
                imgSpells[2].sprite = spriteSpells[10];


                break;
            case 18:

                imgSpells[0].sprite = spriteSpells[20];
                imgSpells[1].sprite = spriteSpells[39];
                imgSpells[2].sprite = spriteSpells[18];

                break;
            case 19:
                imgSpells[0].sprite = spriteSpells[40];
                imgSpells[1].sprite = spriteSpells[37];
                imgSpells[2].sprite = spriteSpells[31];

                break;
            case 20:

                imgSpells[0].sprite = spriteSpells[9];
                imgSpells[1].sprite = spriteSpells[34];
                imgSpells[2].sprite = spriteSpells[24];


                break;
            case 21:

                imgSpells[0].sprite = spriteSpells[32];
                imgSpells[1].sprite = spriteSpells[21];
                imgSpells[2].sprite = spriteSpells[38];


                break;
            case 22:

                imgSpells[0].sprite = spriteSpells[35];
                imgSpells[1].sprite = spriteSpells[33];
                imgSpells[2].sprite = spriteSpells[7];


                break;
            case 23:

                imgSpells[0].sprite = spriteSpells[27];
                imgSpells[1].sprite = spriteSpells[41];
                imgSpells[2].sprite = spriteSpells[29];

                break;
            case 24:

                imgSpells[0].sprite = spriteSpells[23];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[28];

                break;



            case 9:

                imgSpells[0].sprite = spriteSpells[3];
                imgSpells[1].sprite = spriteSpells[65];
                imgSpells[2].sprite = spriteSpells[10];


                break;
            case 10:

                imgSpells[0].sprite = spriteSpells[2];
                imgSpells[1].sprite = spriteSpells[63];
                imgSpells[2].sprite = spriteSpells[43];

                break;
            case 11:
                imgSpells[0].sprite = spriteSpells[1];
                imgSpells[1].sprite = spriteSpells[9];
                imgSpells[2].sprite = spriteSpells[19];

                break;
            case 12:

                imgSpells[0].sprite = spriteSpells[4];
                imgSpells[1].sprite = spriteSpells[16];
                imgSpells[2].sprite = spriteSpells[11];


                break;
            case 13:

                imgSpells[0].sprite = spriteSpells[51];
                imgSpells[1].sprite = spriteSpells[52];
                imgSpells[2].sprite = spriteSpells[53];


                break;
            case 14:

                imgSpells[0].sprite = spriteSpells[54];
                imgSpells[1].sprite = spriteSpells[59];
                imgSpells[2].sprite = spriteSpells[48];


                break;
            case 15:

                imgSpells[0].sprite = spriteSpells[49];
                imgSpells[1].sprite = spriteSpells[35];
                imgSpells[2].sprite = spriteSpells[46];

                break;
            case 16:

                imgSpells[0].sprite = spriteSpells[60];
                imgSpells[1].sprite = spriteSpells[62];
                imgSpells[2].sprite = spriteSpells[31];

                break;


            case 29:

                imgSpells[0].sprite = spriteSpells[47];
                imgSpells[1].sprite = spriteSpells[61];
                imgSpells[2].sprite = spriteSpells[44];


                break;
            case 30:

                imgSpells[0].sprite = spriteSpells[55];
                imgSpells[1].sprite = spriteSpells[58];
                imgSpells[2].sprite = spriteSpells[66];

                break;
            case 31:
                imgSpells[0].sprite = spriteSpells[57];
                imgSpells[1].sprite = spriteSpells[42];
                imgSpells[2].sprite = spriteSpells[19];

                break;
            case 32:

                imgSpells[0].sprite = spriteSpells[22];
                imgSpells[1].sprite = spriteSpells[27];
                imgSpells[2].sprite = spriteSpells[50];


                break;
            case 33:

                imgSpells[0].sprite = spriteSpells[45];
                imgSpells[1].sprite = spriteSpells[56];
                imgSpells[2].sprite = spriteSpells[64];

                break;



            default:
                break;
        }

        // Spell levels index levelSpellsSprites directly, so it needs an entry for every level an
        // ally can hold; UpgradeSpell1–3 can raise a spell as high as 5.
        imgLevelSpells[0].sprite = levelSpellsSprites[allyTemp.LevelSpell1];
        imgLevelSpells[1].sprite = levelSpellsSprites[allyTemp.LevelSpell2];
        imgLevelSpells[2].sprite = levelSpellsSprites[allyTemp.LevelSpell3];
    }


    /// <summary>
    /// level is a step index 0–3 into priceLevelSpells and priceGoldLevelSpells, and a step is
    /// taken only when the spell sits at level+1. Steps must therefore go in order: step 0 takes
    /// level 1 to 2, and step 3 takes 4 to 5. Any other step, a level mismatch, or too few orbs or
    /// too little gold in currency[0] changes nothing but the icon refresh at the end.
    /// </summary>
    public void UpgradeSpell1(int level)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();


        switch (level)
        {
            case 0:
              
                // Example: with LevelSpell1 at 1, the orb balance is checked against
                // priceLevelSpells[0] and gold against priceGoldLevelSpells[0]. Both are debited,
                // the same amounts are added to orbsSpent and goldSpent, and the spell becomes
                // level 2. Calling again with 0 then fails the level check, so one click cannot
                // buy the same step twice.
                if (allyTemp.LevelSpell1 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    // Payment is taken now, not on accept. orbsSpent and goldSpent record it so
                    // ButtonDeclineLevelUp can pay back the exact sum, and upgrades across all
                    // three spells add into the same totals.
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];
                    allyTemp.LevelSpell1++;
                    // The spent panel and both buttons stay visible until ButtonAcceptLevelUp or
                    // ButtonDeclineLevelUp hides them.
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
             

                break;
            case 1:
               
                if (allyTemp.LevelSpell1 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];
                    allyTemp.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
             
                break;
            case 2:
                // Each case repeats the same block with its step index in both price tables. Step
                // prices are shared by every spell and every ally; only the orb currency differs.
                if (allyTemp.LevelSpell1 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];
                    allyTemp.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
    
                break;
            case 3:
                if (allyTemp.LevelSpell1 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];
                    allyTemp.LevelSpell1++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();

                }
      
                break;
            default:

                break;
        }
        // This runs on every call, failed ones included, so the icon always matches the stored
        // level.
        imgLevelSpells[0].sprite = levelSpellsSprites[allyTemp.LevelSpell1];

    }
    /// <summary>
    /// Same rules as UpgradeSpell1, applied to LevelSpell2 with the same price tables, currency and
    /// pending totals; only the second level icon is refreshed.
    /// </summary>
    public void UpgradeSpell2(int level)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        switch (level)
        {
            case 0:
                // A spell 2 purchase adds into the same orbsSpent and goldSpent as spells 1 and 3,
                // so a single decline undoes all three spells together.
                if (allyTemp.LevelSpell2 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];
                    allyTemp.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
            
                break;
            case 1:
                if (allyTemp.LevelSpell2 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];
                    allyTemp.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
             
                break;
            case 2:
                // Example: with LevelSpell2 at 3, a call with 2 checks priceLevelSpells[2] and
                // priceGoldLevelSpells[2] and raises it to 4. A call with 3 at that moment does
                // nothing, because the spell is not yet at 4.
                if (allyTemp.LevelSpell2 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {

                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];
                    allyTemp.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);

                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
           
                break;
            case 3:

                if (allyTemp.LevelSpell2 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];
                    allyTemp.LevelSpell2++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
                
                break;
            default:

                break;
        }
        imgLevelSpells[1].sprite = levelSpellsSprites[allyTemp.LevelSpell2];

    }
    /// <summary>
    /// Same rules as UpgradeSpell1, applied to LevelSpell3 and the third level icon.
    /// </summary>
    public void UpgradeSpell3(int level)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        switch (level)
        {
            case 0:
                if (allyTemp.LevelSpell3 == 1 && DataBase.currency[currencyId] >= priceLevelSpells[0] && DataBase.currency[0] >= priceGoldLevelSpells[0])
                {
                    DataBase.currency[currencyId] -= priceLevelSpells[0];
                    DataBase.currency[0] -= priceGoldLevelSpells[0];
                    orbsSpent += priceLevelSpells[0];
                    goldSpent += priceGoldLevelSpells[0];
                    allyTemp.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);

                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();
                }
              
                break;
            case 1:
                if (allyTemp.LevelSpell3 == 2 && DataBase.currency[currencyId] >= priceLevelSpells[1] && DataBase.currency[0] >= priceGoldLevelSpells[1])
                {

                    DataBase.currency[currencyId] -= priceLevelSpells[1];
                    DataBase.currency[0] -= priceGoldLevelSpells[1];
                    orbsSpent += priceLevelSpells[1];
                    goldSpent += priceGoldLevelSpells[1];
                    allyTemp.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();

                }
             
                break;
            case 2:
                if (allyTemp.LevelSpell3 == 3 && DataBase.currency[currencyId] >= priceLevelSpells[2] && DataBase.currency[0] >= priceGoldLevelSpells[2])
                {

                    DataBase.currency[currencyId] -= priceLevelSpells[2];
                    DataBase.currency[0] -= priceGoldLevelSpells[2];
                    orbsSpent += priceLevelSpells[2];
                    goldSpent += priceGoldLevelSpells[2];
                    allyTemp.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();

                }
        
                break;
            case 3:
                // Step 3 is the last case and takes a spell from 4 to 5, so 5 is the highest level
                // these methods reach.
                if (allyTemp.LevelSpell3 == 4 && DataBase.currency[currencyId] >= priceLevelSpells[3] && DataBase.currency[0] >= priceGoldLevelSpells[3])
                {


                    DataBase.currency[currencyId] -= priceLevelSpells[3];
                    DataBase.currency[0] -= priceGoldLevelSpells[3];
                    orbsSpent += priceLevelSpells[3];
                    goldSpent += priceGoldLevelSpells[3];
                    allyTemp.LevelSpell3++;
                    currencySpentObj.SetActive(true);
                    textOrbsSpent.text = orbsSpent.ToString();
                    textGoldSpent.text = goldSpent.ToString();
                    buttonAcceptLevelUpSpell.SetActive(true);
                    buttonDeclineLevelUpSpell.SetActive(true);
                    textOrbes.text = DataBase.currency[currencyId].ToString();

                }
          
                break;
            default:

                break;
        }
        // As in the other two methods, the icon is refreshed even when no purchase went through.
        imgLevelSpells[2].sprite = levelSpellsSprites[allyTemp.LevelSpell3];

    }

    /// <summary>
    /// The orbs and gold were already taken by UpgradeSpell1–3, so accepting charges nothing and
    /// only forgets the pending totals.
    /// </summary>
    public void ButtonAcceptLevelUp()
    {
        // Sound plays only when DataBase.muteSFX is false. Assigning audioClipKeeper[1] to the
        // shared sfxKeeper source replaces any clip it was playing.
        if (!DataBase.muteSFX)
        {
            sfxKeeper.clip = audioClipKeeper[1];
            sfxKeeper.Play();

        }
        orbsSpent = 0;
        goldSpent = 0;
        currencySpentObj.SetActive(false);

        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // Taking the snapshot again makes the accepted levels the new floor, so a later decline
        // rolls back only upgrades bought after this point. Example: spell levels accepted at
        // 3/1/1, then spell 2 raised to 2 and declined, return to 3/1/1.
        initLevelSpell1 = allyTemp.LevelSpell1;
        initLevelSpell2 = allyTemp.LevelSpell2;
        initLevelSpell3 = allyTemp.LevelSpell3;

        ActuLvlSpells();
        menuInventario.ActuTextCurrencyLobby();
        // Nothing is pending once accepted (orbsSpent is 0), so the flag stays false: an upgrade
        // bought after this accept is still declined if the panel closes without accepting it.
        acceptLevelUp = false;
        // Hiding both buttons ends the pending state; the next successful UpgradeSpell call shows
        // them again.
        buttonAcceptLevelUpSpell.SetActive(false);
        buttonDeclineLevelUpSpell.SetActive(false);

    }

    /// <summary>
    /// Undoes every upgrade since the last snapshot, taken either on an open with nothing pending
    /// or on an accept. Both pending totals go back into DataBase.currency, and the three levels
    /// return to initLevelSpell1–3.
    /// </summary>
    public void ButtonDeclineLevelUp()
    {
        // The orb refund goes to the index held in currencyId when this runs, the same variable
        // UpgradeSpell1–3 charged. Example: two steps costing 10 and 20 orbs leave orbsSpent at
        // 30, and all 30 come back here.
        DataBase.currency[currencyId] += orbsSpent;
        DataBase.currency[0] += goldSpent;

        // The totals are zeroed after the refund, so a repeated decline pays back nothing and the
        // next ButtonOpenInfoSpell takes a fresh snapshot.
        orbsSpent = 0;
        goldSpent = 0;
        currencySpentObj.SetActive(false);

        textOrbes.text = DataBase.currency[currencyId].ToString();

        // All three levels are restored, not only the changed ones; a spell that was never
        // upgraded just gets its own value back.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        allyTemp.LevelSpell1 = initLevelSpell1;
        allyTemp.LevelSpell2 = initLevelSpell2;
        allyTemp.LevelSpell3 = initLevelSpell3;
        imgLevelSpells[0].sprite = levelSpellsSprites[allyTemp.LevelSpell1];
        imgLevelSpells[1].sprite = levelSpellsSprites[allyTemp.LevelSpell2];
        imgLevelSpells[2].sprite = levelSpellsSprites[allyTemp.LevelSpell3];


        acceptLevelUp = false;
        buttonAcceptLevelUpSpell.SetActive(false);
        buttonDeclineLevelUpSpell.SetActive(false);

    }

}
