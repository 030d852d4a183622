/*
 * Fills the ascension window for the ally in InitManager.allyRoster whose Id equals
 * allySlotIdTemp[allyIdTemp], then clears the training slots and redraws that ally's experience
 * bar. The method first resets the label colours, the currencyAscendId table and the accept
 * button, and switches the panels so that only infoAscend is active. It then branches on the
 * ally's Class and Tier to fill five requirement labels and five sprite slots from
 * DataBase.currency. A label turns red when its count is short. The accept button comes back only
 * when every material passes, currency[0] reaches priceAscend and Level is at least 50;
 * goldAscension and currencyAscendId then hold that tier's amounts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{


    //BOTON QUE ABRE LA VENTANA DE ASCENSION
    public void ButtonOpenInfoInfoAscend()
    {
        //DESACTIVAR INFOTRAINING
        for (int i = 0; i < textPriceT.Length; i++)
        {
            // Red is only ever set further down and never cleared inside a branch, so every
            // requirement label goes back to white first. Without this, a label that was short for
            // an ally shown earlier would stay red even when this ally holds enough.
            textPriceT[i].color = Color.white;
        }
        // The gold label gets the same reset, because further down it can only turn red, when
        // currency[0] is below priceAscend.
        textPriceAscend.color = Color.white;
        //ASCENSION
        for (int i = 0; i < currencyAscendId.Length; i++)
        {
            // currencyAscendId is indexed by sprite position in spritesCurrencyAscend, not by
            // currency index. Every entry is zeroed so that only the amounts written by a passing
            // tier branch remain. After a tier 4 STR ally, entry 4 would otherwise still hold 5
            // when a tier 1 DEX ally is shown next.
            currencyAscendId[i] = 0;
        }

        // The accept button starts hidden; only a branch below where every requirement passes
        // shows it again for this ally.
        buttonAcceptAscend.SetActive(false);
        // Of the four panels set here only infoAscend is switched on, so the training and spells
        // views are always hidden when this window opens, whatever branch runs below.
        infoTraining.SetActive(false);
        infoSpells.SetActive(false);
        infoAscend.SetActive(true);
        // m_infoTraining is switched off together with infoTraining on every call, before any
        // check on the ally.
        m_infoTraining.SetActive(false);

        //NO LEVELUP ENTRENAR
        if (acceptLevelUp == false && orbsSpent > 0)
        {
            // ButtonDeclineLevelUp runs only when orbsSpent is above 0 and acceptLevelUp is still
            // false. With orbsSpent at 0, or the level-up already accepted, it is skipped, and the
            // ascension view opens either way.
            ButtonDeclineLevelUp();
        }

        //COMPROBAR SI LA CLASE DEL ALLY SE PUEDE ASCENDER CON COSTE DE MONEDA

        Ally Ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        //SOLO ASCIENDE EN CASO DE QUE NO HAYA ASCENDIDO
        if (Ally.AscensionLvl == 0)
        {
            //KEPPER NO ES NIVEL 50
            if (Ally.Level < 50)
            {
                // Below level 50 the level-required label is shown at once. Inside this branch it
                // is hidden again only where every requirement passes, and that needs Level >= 50,
                // so an ally under 50 keeps the label visible.
                textLevelRequiredAscend.SetActive(true);
            }
            //COMPROBAR PRECIO ASCENSION
            if (DataBase.currency[0] < priceAscend)
            {
                // currency[0] is the balance tested against priceAscend in every class and tier,
                // and the same priceAscend is shown for all of them. With priceAscend 1000 and
                // currency[0] 800, the gold label turns red and no branch can enable the button.
                textPriceAscend.color = Color.red;
            }
            //STR
            if (Ally.Class == "STR")
            {
                // Tier 1 needs two stacks, currency[42] and the class's first material (here
                // currency[22]), at 5 each. Each tier block tests a different value of the single
                // Tier field, so at most one runs per call. Classes work the same way, and any
                // other Class or Tier leaves the labels as they were.
                if (Ally.Tier == 1)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/5";
                    // Each short count paints only its own label red, so several rows can be red
                    // at once. The text always reads held/required, e.g. 3/5.
                    if (DataBase.currency[42] < 5)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[22] is the first STR material. The STR tiers use currency[22]
                    // through currency[26], and each higher tier adds the next index.
                    textPriceT[1].text = DataBase.currency[22].ToString() + "/5";
                    if (DataBase.currency[22] < 5)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // Tier 1 fills only two rows, so the last three labels are blanked. Otherwise
                    // text written for a higher-tier ally on an earlier call would remain.
                    textPriceT[2].text = ""; textPriceT[3].text = ""; textPriceT[4].text = "";
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    // Sprite positions are currency index minus 21 (currency[22] uses sprite 1,
                    // currency[27] uses sprite 6), while currency[42] uses sprite 21.
                    // currencyAscendId reuses these same sprite positions when it records the
                    // amounts.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[1];// 1 sprites currency[22]
                    // Slots with no requirement get spritesCurrencyAscend[0], an index that no
                    // requirement row here uses, so every empty slot shows the same image.
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 5)
                    {
                        // The button only turns on if every material, the gold and level 50 all
                        // pass; it was hidden at the top of this method.
                        if (DataBase.currency[22] >= 5)
                        {
                            // The tests are nested in row order, then gold, then level. The first
                            // failing test ends the chain: the button stays hidden and
                            // goldAscension is not written on this call.
                            if (DataBase.currency[0] >= priceAscend)
                            {
                                // Level is tested again here, although it was already used for the
                                // label. An ally at level 49 who holds every material and enough
                                // gold still never gets the button.
                                if (Ally.Level >= 50)
                                {
                                    //set price
                                    goldAscension = priceAscend;
                                    //SET CURRENCY
                                    currencyAscendId[21] = 5; currencyAscendId[1] = 5;
                                    //activar boton
                                    buttonAcceptAscend.SetActive(true);
                                    // Every check passed, so the level-required label is hidden.
                                    // On the not-yet-ascended path, only these full-pass branches
                                    // hide it.
                                    textLevelRequiredAscend.SetActive(false);
                                }
                            }
                        }
                    }
                }
                //TIER 2
                if (Ally.Tier == 2)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/10";
                    // Tier 2 doubles the first two rows to 10 and adds currency[23] at 5. For
                    // tiers 1 to 4, currency[42] needs 5×tier and the class's n-th material
                    // (counting from 0) needs 5×(tier−n). Here that gives 10 for n=0 and 5 for
                    // n=1.
                    if (DataBase.currency[42] < 10)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // A count of exactly 10 passes: the red test is strict less-than and the
                    // enable test is >=, both against the same threshold. In this block a white
                    // row always means that row passes.
                    textPriceT[1].text = DataBase.currency[22].ToString() + "/10";
                    if (DataBase.currency[22] < 10)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // The third row shows currency[23] against 5. Its sprite below is index 2, by
                    // the currency-minus-21 rule.
                    textPriceT[2].text = DataBase.currency[23].ToString() + "/5";
                    if (DataBase.currency[23] < 5)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // Only rows 3 and 4 are blanked, because tier 2 has three requirement rows.
                    textPriceT[3].text = ""; textPriceT[4].text = "";
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[1]; //sprites currency[22];
                    // Slot 2 now shows sprite 2 instead of the filler used in tier 1, matching the
                    // new third row.
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[2]; // 2 sprites currency[23]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 10)
                    {
                        // Worked case: currency[42]=12 passes the test above, but currency[22]=9
                        // fails here. The button stays hidden and row 1 shows 9/10 in red.
                        if (DataBase.currency[22] >= 10)
                        {
                            // currency[23] is tested against the same 5 shown on the third label.
                            if (DataBase.currency[23] >= 5)
                            {
                                // Gold is tested only after all materials, so a short material
                                // stops the chain before currency[0] is read.
                                if (DataBase.currency[0] >= priceAscend)
                                {
                                    // As in every branch, level 50 is the final gate.
                                    if (Ally.Level >= 50)
                                    {
                                        //set price
                                        goldAscension = priceAscend;
                                        //SET CURRENCY
                                        currencyAscendId[21] = 10; currencyAscendId[1] = 10; currencyAscendId[2] = 5;
                                        //activar boton
                                        buttonAcceptAscend.SetActive(true);
                                        // On success currencyAscendId holds 10 at positions 21 and
                                        // 1 and 5 at position 2; every other entry keeps the 0
                                        // written at the top.
                                        textLevelRequiredAscend.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 3
                if (Ally.Tier == 3)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/15";
                    // Tier 3 adds currency[24]. The amounts 15, 15, 10 and 5 follow the 5×tier and
                    // 5×(tier−n) rule, so only the fifth label is blanked.
                    if (DataBase.currency[42] < 15)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // The first STR material needs 15, the same as currency[42] in this tier.
                    textPriceT[1].text = DataBase.currency[22].ToString() + "/15";
                    if (DataBase.currency[22] < 15)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // currency[23] now needs 10, five more than in tier 2.
                    textPriceT[2].text = DataBase.currency[23].ToString() + "/10";
                    if (DataBase.currency[23] < 10)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // currency[24] at 5 is the material this tier adds.
                    textPriceT[3].text = DataBase.currency[24].ToString() + "/5";
                    if (DataBase.currency[24] < 5)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // Only row 4 is unused in tier 3.
                    textPriceT[4].text = "";
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[1]; // 1 sprites currency[22]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[2]; // 2 sprites currency[23]
                    // Sprite 3 pairs with currency[24], since 24 − 21 = 3.
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[3]; // 3 sprites currency[24]
                    // The last slot keeps the filler sprite, as tier 3 has four rows.
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 15)
                    {
                        if (DataBase.currency[22] >= 15)
                        {
                            if (DataBase.currency[23] >= 10)
                            {
                                // Worked case: with currency[42]=15, [22]=15, [23]=10 and [24]=4,
                                // the chain stops here. Row 3 shows 4/5 in red and no amounts are
                                // written.
                                if (DataBase.currency[24] >= 5)
                                {
                                    // Gold is tested only once all four materials have passed.
                                    if (DataBase.currency[0] >= priceAscend)
                                    {
                                        // The level gate comes last, as in the lower tiers.
                                        if (Ally.Level >= 50)
                                        {
                                            //set price
                                            goldAscension = priceAscend;
                                            //SET CURRENCY
                                            currencyAscendId[21] = 15; currencyAscendId[1] = 15; currencyAscendId[2] = 10; currencyAscendId[3] = 5;
                                            //activar boton
                                            buttonAcceptAscend.SetActive(true);
                                            // On success, currencyAscendId holds 15, 15, 10 and 5
                                            // at positions 21, 1, 2 and 3.
                                            textLevelRequiredAscend.SetActive(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 4
                if (Ally.Tier == 4)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/20";
                    // Tier 4 is the first to fill all five rows: currency[42] at 20, then
                    // currency[22] to currency[25] at 20, 15, 10 and 5.
                    if (DataBase.currency[42] < 20)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // The first class material needs 20, the same as currency[42] in this tier.
                    textPriceT[1].text = DataBase.currency[22].ToString() + "/20";
                    if (DataBase.currency[22] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // currency[23] needs 15 here, against 10 in tier 3 and 5 in tier 2.
                    textPriceT[2].text = DataBase.currency[23].ToString() + "/15";
                    if (DataBase.currency[23] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // currency[24] needs 10, five more than in tier 3.
                    textPriceT[3].text = DataBase.currency[24].ToString() + "/10";
                    if (DataBase.currency[24] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[25] at 5 takes the fifth row, so no label is blanked in this tier.
                    textPriceT[4].text = DataBase.currency[25].ToString() + "/5";
                    if (DataBase.currency[25] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[1]; // 1 sprites currency[22]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[2]; // 2 sprites currency[23]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[3]; // 3 sprites currency[24]
                    // Sprite 4 pairs with currency[25] in the fifth slot.
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[4]; // 4 sprites currency[25]
                    //ASCENDER
                    if (DataBase.currency[42] >= 20)
                    {
                        // Each row must pass on its own: holding more of one material does not
                        // make up for another.
                        if (DataBase.currency[22] >= 20)
                        {
                            if (DataBase.currency[23] >= 15)
                            {
                                if (DataBase.currency[24] >= 10)
                                {
                                    // Worked case: with currency[42]=20, [22]=20, [23]=15, [24]=10
                                    // and [25]=4, the chain stops here. Row five is red at 4/5 and
                                    // the button stays hidden.
                                    if (DataBase.currency[25] >= 5)
                                    {
                                        // Gold follows the five material tests, as in the lower
                                        // tiers.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // At tier 4 a level-49 ally fails only here, even with
                                            // every label white.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[21] = 20; currencyAscendId[1] = 20; currencyAscendId[2] = 15; currencyAscendId[3] = 10; currencyAscendId[4] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 20, 20, 15, 10
                                                // and 5 at positions 21, 1, 2, 3 and 4.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 5
                if (Ally.Tier == 5)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[22].ToString() + "/25"; /* SIN 1 berries [42]*/
                    // Tier 5 drops currency[42], as the inline note says, and shifts every row up.
                    // The five STR materials 22 to 26 need 25, 20, 15, 10 and 5, so row 0 holds
                    // currency[22] instead of the shared stack.
                    textPriceT[1].text = DataBase.currency[23].ToString() + "/20";
                    // currency[24] moves to row 2 at 15, the same amount it had in row 3 of tier 4
                    // plus five.
                    textPriceT[2].text = DataBase.currency[24].ToString() + "/15";
                    // currency[25] is in row 3 at 10.
                    textPriceT[3].text = DataBase.currency[25].ToString() + "/10";
                    // currency[26] appears only in tier 5, at 5.
                    textPriceT[4].text = DataBase.currency[26].ToString() + "/5";
                    // Here every text is written before the colours are tested. The order has no
                    // effect, because text and colour are set separately.
                    if (DataBase.currency[22] < 25)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // Colours follow the shifted rows: row 1 checks currency[23] against 20.
                    if (DataBase.currency[23] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // Row 2 checks currency[24] against 15.
                    if (DataBase.currency[24] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // Row 3 checks currency[25] against 10.
                    if (DataBase.currency[25] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // Row 4 checks currency[26] against 5.
                    if (DataBase.currency[26] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[1];
                    // With sprite 1 in slot 0 and sprites 2 to 5 in slots 1 to 4, no slot shows
                    // sprite 21 in tier 5. The images follow the shifted rows.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[2];  // 2 sprites currency[23]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[3];  // 3 sprites currency[24]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[4];  // 4 sprites currency[25]
                    // Sprite 5 pairs with currency[26], since 26 − 21 = 5.
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[5];  // 5 sprites currency[26]
                    //ASCENDER
                    if (DataBase.currency[22] >= 25)
                    {
                        // The chain starts at currency[22] against 25; currency[42] is not tested
                        // at all in tier 5.
                        if (DataBase.currency[23] >= 20)
                        {
                            // currency[23] must reach 20.
                            if (DataBase.currency[24] >= 15)
                            {
                                // currency[24] must reach 15.
                                if (DataBase.currency[25] >= 10)
                                {
                                    // currency[25] must reach 10.
                                    if (DataBase.currency[26] >= 5)
                                    {
                                        // currency[26] must reach 5, and then gold is tested.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level gate comes last here too.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[1] = 25; currencyAscendId[2] = 20; currencyAscendId[3] = 15; currencyAscendId[4] = 10; currencyAscendId[5] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 25, 20, 15, 10
                                                // and 5 at positions 1 to 5, and position 21 stays 0
                                                // because tier 5 needs no currency[42].
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //DEX
            if (Ally.Class == "DEX")
            {
                //TIER 1
                if (Ally.Tier == 1)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/5";
                    // DEX tier 1 mirrors STR tier 1, with currency[27] as the class material. The
                    // DEX blocks use currency[27] to currency[31] and sprites 6 to 10.
                    textPriceT[1].text = DataBase.currency[27].ToString() + "/5";
                    // All label texts are written before any colour test in this block.
                    textPriceT[2].text = ""; textPriceT[3].text = ""; textPriceT[4].text = "";
                    // currency[42] needs 5, as in every class's first tier.
                    if (DataBase.currency[42] < 5)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[27] needs 5 for the first row after the shared stack.
                    if (DataBase.currency[27] < 5)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    // currency[27] maps to sprite 6, since 27 − 21 = 6.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[6];  // 6 sprites currency[27]
                    // Slots 2 to 4 get the filler, because DEX tier 1 uses two rows.
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 5)
                    {
                        // The second test in the chain is currency[27], the same row just
                        // coloured.
                        if (DataBase.currency[27] >= 5)
                        {
                            // Worked case: currency[42]=7, currency[27]=5, currency[0] equal to
                            // priceAscend and Level 50 pass every test. goldAscension becomes
                            // priceAscend, and entries 21 and 6 of currencyAscendId become 5.
                            if (DataBase.currency[0] >= priceAscend)
                            {
                                // Level 50 is the last gate for DEX as well.
                                if (Ally.Level >= 50)
                                {
                                    //set price
                                    goldAscension = priceAscend;
                                    //SET CURRENCY
                                    currencyAscendId[21] = 5; currencyAscendId[6] = 5;
                                    //activar boton
                                    buttonAcceptAscend.SetActive(true);
                                    // The level label is hidden only after the button is shown.
                                    textLevelRequiredAscend.SetActive(false);
                                }
                            }
                        }
                    }
                }
                //TIER 2
                if (Ally.Tier == 2)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/10";
                    // DEX tier 2 raises currency[27] to 10 and adds currency[28] at 5, alongside
                    // 10 of currency[42].
                    textPriceT[1].text = DataBase.currency[27].ToString() + "/10";
                    // currency[28] is the second DEX material.
                    textPriceT[2].text = DataBase.currency[28].ToString() + "/5";
                    // The last two rows are blanked, because tier 2 has three requirements.
                    textPriceT[3].text = ""; textPriceT[4].text = "";
                    // A count below 10 marks row 0 red, e.g. 8/10.
                    if (DataBase.currency[42] < 10)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[27] below 10 marks row 1.
                    if (DataBase.currency[27] < 10)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // currency[28] below 5 marks row 2.
                    if (DataBase.currency[28] < 5)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[6]; // 6 sprites currency[27]
                    // Sprite 7 pairs with currency[28].
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[7]; // 7 sprites currency[28]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 10)
                    {
                        // currency[27] is tested against the same 10 shown on its label.
                        if (DataBase.currency[27] >= 10)
                        {
                            // currency[28] is tested against 5.
                            if (DataBase.currency[28] >= 5)
                            {
                                // Gold is tested after the three materials.
                                if (DataBase.currency[0] >= priceAscend)
                                {
                                    // The level is tested last.
                                    if (Ally.Level >= 50)
                                    {
                                        //set price
                                        goldAscension = priceAscend;
                                        //SET CURRENCY
                                        currencyAscendId[21] = 10; currencyAscendId[6] = 10; currencyAscendId[7] = 5;
                                        //activar boton
                                        buttonAcceptAscend.SetActive(true);
                                        // On success, currencyAscendId holds 10 at positions 21
                                        // and 6 and 5 at position 7.
                                        textLevelRequiredAscend.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 3
                if (Ally.Tier == 3)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/15";
                    // DEX tier 3 needs currency[27] at 15, currency[28] at 10 and currency[29] at
                    // 5, next to 15 of currency[42].
                    textPriceT[1].text = DataBase.currency[27].ToString() + "/15";
                    // currency[28] rises from 5 in tier 2 to 10 here.
                    textPriceT[2].text = DataBase.currency[28].ToString() + "/10";
                    // currency[29] is the material tier 3 adds for DEX.
                    textPriceT[3].text = DataBase.currency[29].ToString() + "/5";
                    // The fifth row is blanked in tier 3.
                    textPriceT[4].text = "";
                    // Each of the four rows is coloured separately below.
                    if (DataBase.currency[42] < 15)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[27] < 15)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // Worked case: holding 9 of currency[28] shows 9/10 in red here, and the chain
                    // below stops at the same test.
                    if (DataBase.currency[28] < 10)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // currency[29] below 5 marks row 3.
                    if (DataBase.currency[29] < 5)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[6]; // 6 sprites currency[27]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[7]; // 7 sprites currency[28]
                    // Sprite 8 pairs with currency[29].
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[8]; // 8 sprites currency[29]
                    // Slot 4 keeps the filler in tier 3.
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 15)
                    {
                        // currency[27] must reach 15.
                        if (DataBase.currency[27] >= 15)
                        {
                            // With 9 of currency[28], this test fails: the button stays hidden and
                            // currencyAscendId stays all zeros.
                            if (DataBase.currency[28] >= 10)
                            {
                                // currency[29] must reach 5.
                                if (DataBase.currency[29] >= 5)
                                {
                                    // Gold is tested only after four materials pass.
                                    if (DataBase.currency[0] >= priceAscend)
                                    {
                                        // The level is tested last.
                                        if (Ally.Level >= 50)
                                        {
                                            //set price
                                            goldAscension = priceAscend;
                                            //SET CURRENCY
                                            currencyAscendId[21] = 15; currencyAscendId[6] = 15; currencyAscendId[7] = 10; currencyAscendId[8] = 5;
                                            //activar boton
                                            buttonAcceptAscend.SetActive(true);
                                            // On success, currencyAscendId holds 15, 15, 10 and 5
                                            // at positions 21, 6, 7 and 8.
                                            textLevelRequiredAscend.SetActive(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 4
                if (Ally.Tier == 4)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/20";
                    // DEX tier 4 fills all five rows: currency[42] at 20, then currency[27] to
                    // currency[30] at 20, 15, 10 and 5.
                    textPriceT[1].text = DataBase.currency[27].ToString() + "/20";
                    // currency[28] needs 15.
                    textPriceT[2].text = DataBase.currency[28].ToString() + "/15";
                    // currency[29] needs 10.
                    textPriceT[3].text = DataBase.currency[29].ToString() + "/10";
                    // currency[30] appears first in tier 4, at 5.
                    textPriceT[4].text = DataBase.currency[30].ToString() + "/5";
                    // The colour tests use the same thresholds as the label text.
                    if (DataBase.currency[42] < 20)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[27] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[28] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[29] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[30] below 5 marks the fifth row.
                    if (DataBase.currency[30] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[6]; // 6 sprites currency[27]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[7]; // 7 sprites currency[28]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[8]; // 8 sprites currency[29]
                    // Sprite 9 pairs with currency[30].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[9]; // 9 sprites currency[30]
                    //ASCENDER
                    if (DataBase.currency[42] >= 20 )
                    {
                        // currency[27] must reach 20, after currency[42] has passed at 20.
                        if (DataBase.currency[27] >= 20)
                        {
                            // currency[28] must reach 15.
                            if (DataBase.currency[28] >= 15)
                            {
                                // currency[29] must reach 10.
                                if (DataBase.currency[29] >= 10)
                                {
                                    // currency[30] must reach 5.
                                    if (DataBase.currency[30] >= 5)
                                    {
                                        // Gold comes after all five materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[21] = 20; currencyAscendId[6] = 20; currencyAscendId[7] = 15; currencyAscendId[8] = 10; currencyAscendId[9] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 20, 20, 15, 10
                                                // and 5 at positions 21, 6, 7, 8 and 9.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 5
                if (Ally.Tier == 5)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[27].ToString() + "/25";
                    // DEX tier 5 drops currency[42] like the other fifth tiers. Rows 0 to 4 hold
                    // currency[27] to currency[31] at 25, 20, 15, 10 and 5.
                    textPriceT[1].text = DataBase.currency[28].ToString() + "/20";
                    // currency[29] is in row 2 at 15.
                    textPriceT[2].text = DataBase.currency[29].ToString() + "/15";
                    // currency[30] is in row 3 at 10.
                    textPriceT[3].text = DataBase.currency[30].ToString() + "/10";
                    // currency[31] appears only in tier 5, at 5.
                    textPriceT[4].text = DataBase.currency[31].ToString() + "/5";
                    // The colours follow the shifted rows, starting with currency[27] against 25.
                    if (DataBase.currency[27] < 25)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[28] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[29] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[30] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[31] below 5 marks the last row.
                    if (DataBase.currency[31] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[6]; // 6 sprites currency[27]
                    // Slots 0 to 4 show sprites 6 to 10 in tier 5. Sprite 21 does not appear,
                    // because currency[42] is not required.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[7]; // 7 sprites currency[28]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[8]; // 8 sprites currency[29]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[9]; // 9 sprites currency[30]
                    // Sprite 10 pairs with currency[31].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[10]; // 10 sprites currency[31]
                    //ASCENDER
                    if (DataBase.currency[27] >= 25)
                    {
                        // currency[28] must reach 20.
                        if (DataBase.currency[28] >= 20)
                        {
                            // currency[29] must reach 15.
                            if (DataBase.currency[29] >= 15)
                            {
                                // currency[30] must reach 10.
                                if (DataBase.currency[30] >= 10)
                                {
                                    // currency[31] must reach 5.
                                    if (DataBase.currency[31] >= 5)
                                    {
                                        // Gold is tested after the materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[6] = 25; currencyAscendId[7] = 20; currencyAscendId[8] = 15; currencyAscendId[9] = 10; currencyAscendId[10] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 25, 20, 15, 10
                                                // and 5 at positions 6 to 10, and position 21 stays
                                                // 0.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //RNG
            if (Ally.Class == "RNG")
            {
                //TIER 1
                if (Ally.Tier == 1)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/5";
                    // RNG tier 1 uses currency[32] as its class material. The RNG blocks use
                    // currency[32] to currency[36] and sprites 11 to 15.
                    textPriceT[1].text = DataBase.currency[32].ToString() + "/5";
                    // Rows 2 to 4 are blanked, because tier 1 has two requirements.
                    textPriceT[2].text = ""; textPriceT[3].text = ""; textPriceT[4].text = "";
                    // currency[42] needs 5.
                    if (DataBase.currency[42] < 5)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[32] needs 5.
                    if (DataBase.currency[32] < 5)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    // Sprite 11 pairs with currency[32], since 32 − 21 = 11.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[11]; // 11 sprites currency[32]
                    // The three unused slots get the filler sprite.
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 5)
                    {
                        // currency[32] is tested after currency[42].
                        if (DataBase.currency[32] >= 5)
                        {
                            // Gold is tested next.
                            if (DataBase.currency[0] >= priceAscend)
                            {
                                // The level is tested last.
                                if (Ally.Level >= 50)
                                {
                                    //set price
                                    goldAscension = priceAscend;
                                    //SET CURRENCY
                                    currencyAscendId[21] = 5; currencyAscendId[11] = 5;
                                    //activar boton
                                    buttonAcceptAscend.SetActive(true);
                                    // On success, entries 21 and 11 of currencyAscendId are 5.
                                    textLevelRequiredAscend.SetActive(false);
                                }
                            }
                        }
                    }
                }
                //TIER 2
                if (Ally.Tier == 2)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/10";
                    // RNG tier 2 needs currency[32] at 10 and adds currency[33] at 5, next to 10
                    // of currency[42].
                    textPriceT[1].text = DataBase.currency[32].ToString() + "/10";
                    // currency[33] is the second RNG material.
                    textPriceT[2].text = DataBase.currency[33].ToString() + "/5";
                    // Two rows stay empty in tier 2.
                    textPriceT[3].text = ""; textPriceT[4].text = "";
                    if (DataBase.currency[42] < 10)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[32] below 10 marks row 1.
                    if (DataBase.currency[32] < 10)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // currency[33] below 5 marks row 2.
                    if (DataBase.currency[33] < 5)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[11]; // 11 sprites currency[32]
                    // Sprite 12 pairs with currency[33].
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[12]; // 12 sprites currency[33]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 10)
                    {
                        // currency[32] must reach 10.
                        if (DataBase.currency[32] >= 10)
                        {
                            // currency[33] must reach 5.
                            if (DataBase.currency[33] >= 5)
                            {
                                // Gold is tested after the materials.
                                if (DataBase.currency[0] >= priceAscend)
                                {
                                    // The level is tested last.
                                    if (Ally.Level >= 50)
                                    {
                                        //set price
                                        goldAscension = priceAscend;
                                        //SET CURRENCY
                                        currencyAscendId[21] = 10; currencyAscendId[11] = 10; currencyAscendId[12] = 5;
                                        //activar boton
                                        buttonAcceptAscend.SetActive(true);
                                        // On success, currencyAscendId holds 10 at positions 21
                                        // and 11 and 5 at position 12.
                                        textLevelRequiredAscend.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 3
                if (Ally.Tier == 3)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/15";
                    // RNG tier 3 needs currency[32] at 15, currency[33] at 10 and currency[34] at
                    // 5, next to 15 of currency[42].
                    textPriceT[1].text = DataBase.currency[32].ToString() + "/15";
                    textPriceT[2].text = DataBase.currency[33].ToString() + "/10";
                    // currency[34] is the material tier 3 adds for RNG.
                    textPriceT[3].text = DataBase.currency[34].ToString() + "/5";
                    // The fifth row is blanked.
                    textPriceT[4].text = "";
                    if (DataBase.currency[42] < 15)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[32] < 15)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[33] < 10)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // currency[34] below 5 marks row 3.
                    if (DataBase.currency[34] < 5)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[11]; // 11 sprites currency[32]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[12]; // 12 sprites currency[33]
                    // Sprite 13 pairs with currency[34].
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[13]; // 13 sprites currency[34]
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 15)
                    {
                        // currency[32] must reach 15.
                        if (DataBase.currency[32] >= 15)
                        {
                            // currency[33] must reach 10.
                            if (DataBase.currency[33] >= 10)
                            {
                                // currency[34] must reach 5.
                                if (DataBase.currency[34] >= 5)
                                {
                                    // Gold is tested after the four materials.
                                    if (DataBase.currency[0] >= priceAscend)
                                    {
                                        // The level is tested last.
                                        if (Ally.Level >= 50)
                                        {
                                            //set price
                                            goldAscension = priceAscend;
                                            //SET CURRENCY
                                            currencyAscendId[21] = 15; currencyAscendId[11] = 15; currencyAscendId[12] = 10; currencyAscendId[13] = 5;
                                            //activar boton
                                            buttonAcceptAscend.SetActive(true);
                                            // On success, currencyAscendId holds 15, 15, 10 and 5
                                            // at positions 21, 11, 12 and 13.
                                            textLevelRequiredAscend.SetActive(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 4
                if (Ally.Tier == 4)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/20";
                    // RNG tier 4 fills five rows: currency[42] at 20, then currency[32] to
                    // currency[35] at 20, 15, 10 and 5.
                    textPriceT[1].text = DataBase.currency[32].ToString() + "/20";
                    textPriceT[2].text = DataBase.currency[33].ToString() + "/15";
                    textPriceT[3].text = DataBase.currency[34].ToString() + "/10";
                    // currency[35] appears first in tier 4, at 5.
                    textPriceT[4].text = DataBase.currency[35].ToString() + "/5";
                    // Worked case: currency[42]=25 leaves row 0 white. Extra above the threshold
                    // is allowed, and the test passes on >= alone.
                    if (DataBase.currency[42] < 20)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[32] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[33] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[34] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[35] below 5 marks the fifth row.
                    if (DataBase.currency[35] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[11]; // 11 sprites currency[32]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[12]; // 12 sprites currency[33]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[13]; // 13 sprites currency[34]
                    // Sprite 14 pairs with currency[35].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[14]; // 14 sprites currency[35]
                    //ASCENDER
                    if (DataBase.currency[42] >= 20)
                    {
                        // currency[32] must reach 20.
                        if (DataBase.currency[32] >= 20)
                        {
                            // currency[33] must reach 15.
                            if (DataBase.currency[33] >= 15)
                            {
                                // currency[34] must reach 10.
                                if (DataBase.currency[34] >= 10)
                                {
                                    // currency[35] must reach 5.
                                    if (DataBase.currency[35] >= 5)
                                    {
                                        // Gold comes after all five materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[21] = 20; currencyAscendId[11] = 20; currencyAscendId[12] = 15; currencyAscendId[13] = 10; currencyAscendId[14] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 20, 20, 15, 10
                                                // and 5 at positions 21, 11, 12, 13 and 14.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 5
                if (Ally.Tier == 5)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[32].ToString() + "/25";
                    // RNG tier 5 drops currency[42]: rows 0 to 4 hold currency[32] to currency[36]
                    // at 25, 20, 15, 10 and 5.
                    textPriceT[1].text = DataBase.currency[33].ToString() + "/20";
                    textPriceT[2].text = DataBase.currency[34].ToString() + "/15";
                    textPriceT[3].text = DataBase.currency[35].ToString() + "/10";
                    // currency[36] appears only in tier 5, at 5.
                    textPriceT[4].text = DataBase.currency[36].ToString() + "/5";
                    // The colours follow the shifted rows, starting with currency[32] against 25.
                    if (DataBase.currency[32] < 25)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[33] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[34] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[35] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[36] below 5 marks the last row.
                    if (DataBase.currency[36] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[11]; // 11 sprites currency[32]
                    // Slots 0 to 4 show sprites 11 to 15 in tier 5.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[12]; // 12 sprites currency[33]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[13]; // 13 sprites currency[34]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[14]; // 14 sprites currency[35]
                    // Sprite 15 pairs with currency[36].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[15]; // 15 sprites currency[36]
                    //ASCENDER
                    if (DataBase.currency[32] >= 25)
                    {
                        // currency[33] must reach 20.
                        if (DataBase.currency[33] >= 20)
                        {
                            // currency[34] must reach 15.
                            if (DataBase.currency[34] >= 15)
                            {
                                // currency[35] must reach 10.
                                if (DataBase.currency[35] >= 10)
                                {
                                    // currency[36] must reach 5.
                                    if (DataBase.currency[36] >= 5)
                                    {
                                        // Gold is tested after the materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[11] = 25; currencyAscendId[12] = 20; currencyAscendId[13] = 15; currencyAscendId[14] = 10; currencyAscendId[15] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 25, 20, 15, 10
                                                // and 5 at positions 11 to 15, and position 21 stays
                                                // 0.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //WIS
            if (Ally.Class == "WIS")
            {
                //TIER 1
                if (Ally.Tier == 1)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/5";
                    // WIS tier 1 uses currency[37] as its class material. The WIS blocks use
                    // currency[37] to currency[41] and sprites 16 to 20.
                    textPriceT[1].text = DataBase.currency[37].ToString() + "/5";
                    // Rows 2 to 4 are blanked for the two-row tier.
                    textPriceT[2].text = ""; textPriceT[3].text = ""; textPriceT[4].text = "";
                    if (DataBase.currency[42] < 5)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    // currency[37] below 5 marks row 1.
                    if (DataBase.currency[37] < 5)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    // Sprite 16 pairs with currency[37], since 37 − 21 = 16.
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[16]; // 16 sprites currency[37]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 5)
                    {
                        // currency[37] is tested after currency[42].
                        if (DataBase.currency[37] >= 5)
                        {
                            // Gold is tested next.
                            if (DataBase.currency[0] >= priceAscend)
                            {
                                // The level is tested last.
                                if (Ally.Level >= 50)
                                {
                                    //set price
                                    goldAscension = priceAscend;
                                    //SET CURRENCY
                                    currencyAscendId[21] = 5; currencyAscendId[16] = 5;
                                    //activar boton
                                    buttonAcceptAscend.SetActive(true);
                                    // On success, entries 21 and 16 of currencyAscendId are 5.
                                    textLevelRequiredAscend.SetActive(false);
                                }
                            }
                        }
                    }
                }
                //TIER 2
                if (Ally.Tier == 2)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/10";
                    // WIS tier 2 needs currency[37] at 10 and adds currency[38] at 5, next to 10
                    // of currency[42].
                    textPriceT[1].text = DataBase.currency[37].ToString() + "/10";
                    textPriceT[2].text = DataBase.currency[38].ToString() + "/5";
                    // Two rows stay empty in tier 2.
                    textPriceT[3].text = ""; textPriceT[4].text = "";
                    if (DataBase.currency[42] < 10)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[37] < 10)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    // currency[38] below 5 marks row 2.
                    if (DataBase.currency[38] < 5)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[16]; // 16 sprites currency[37]
                    // Sprite 17 pairs with currency[38].
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[17]; // 17 sprites currency[38]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 10)
                    {
                        // currency[37] must reach 10.
                        if (DataBase.currency[37] >= 10)
                        {
                            // currency[38] must reach 5.
                            if (DataBase.currency[38] >= 5)
                            {
                                // Gold is tested after the materials.
                                if (DataBase.currency[0] >= priceAscend)
                                {
                                    // The level is tested last.
                                    if (Ally.Level >= 50)
                                    {
                                        //set price
                                        goldAscension = priceAscend;
                                        //SET CURRENCY
                                        currencyAscendId[21] = 10; currencyAscendId[16] = 10; currencyAscendId[17] = 5;
                                        //activar boton
                                        buttonAcceptAscend.SetActive(true);
                                        // On success, currencyAscendId holds 10 at positions 21
                                        // and 16 and 5 at position 17.
                                        textLevelRequiredAscend.SetActive(false);
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 3
                if (Ally.Tier == 3)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/15";
                     // WIS tier 3 needs currency[37] at 15, currency[38] at 10 and currency[39] at
                     // 5, next to 15 of currency[42].
                     textPriceT[1].text = DataBase.currency[37].ToString() + "/15";
                     textPriceT[2].text = DataBase.currency[38].ToString() + "/10";
                     // currency[39] is the material tier 3 adds for WIS.
                     textPriceT[3].text = DataBase.currency[39].ToString() + "/5";
                    // The fifth row is blanked.
                    textPriceT[4].text = "";
                    if (DataBase.currency[42] < 15)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[37] < 15)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[38] < 10)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    // currency[39] below 5 marks row 3.
                    if (DataBase.currency[39] < 5)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[16]; // 16 sprites currency[37]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[17]; // 17 sprites currency[38]
                    // Sprite 18 pairs with currency[39].
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[18]; // 18 sprites currency[39]
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
                    //ASCENDER
                    if (DataBase.currency[42] >= 15)
                    {
                        // currency[37] must reach 15.
                        if (DataBase.currency[37] >= 15)
                        {
                            // currency[38] must reach 10.
                            if (DataBase.currency[38] >= 10)
                            {
                                // currency[39] must reach 5.
                                if (DataBase.currency[39]>= 5)
                                {
                                    // Gold is tested after the four materials.
                                    if (DataBase.currency[0] >= priceAscend)
                                    {
                                        // The level is tested last.
                                        if (Ally.Level >= 50)
                                        {
                                            //set price
                                            goldAscension = priceAscend;
                                            //SET CURRENCY
                                            currencyAscendId[21] = 15; currencyAscendId[16] = 15; currencyAscendId[17] = 10; currencyAscendId[18] = 5;
                                            //activar boton
                                            buttonAcceptAscend.SetActive(true);
                                            // On success, currencyAscendId holds 15, 15, 10 and 5
                                            // at positions 21, 16, 17 and 18.
                                            textLevelRequiredAscend.SetActive(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //TIER 4
                if (Ally.Tier == 4)
                {
                    //MOSTRAR GOLD REQ
                    textPriceAscend.text = priceAscend.ToString();
                    //CURRENCY REQ 2 BERRIES
                    textPriceT[0].text = DataBase.currency[42].ToString() + "/20";
                // WIS tier 4 fills five rows: currency[42] at 20, then currency[37] to
                // currency[40] at 20, 15, 10 and 5.
                textPriceT[1].text = DataBase.currency[37].ToString() + "/20";
                textPriceT[2].text = DataBase.currency[38].ToString() + "/15";
                textPriceT[3].text = DataBase.currency[39].ToString() + "/10";
                // currency[40] appears first in tier 4, at 5.
                textPriceT[4].text = DataBase.currency[40].ToString() + "/5";
                    if (DataBase.currency[42] < 20)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[37] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[38] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[39] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[40] below 5 marks the fifth row.
                    if (DataBase.currency[40] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[21]; // 21 sprites currency[42]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[16]; // 16 sprites currency[37]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[17]; // 17 sprites currency[38]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[18]; // 18 sprites currency[39]
                    // Sprite 19 pairs with currency[40].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[19]; // 19 sprites currency[40]
                    //ASCENDER
                    if (DataBase.currency[42] >= 20)
                    {
                        // currency[37] must reach 20.
                        if (DataBase.currency[37] >= 20)
                        {
                            // currency[38] must reach 15.
                            if (DataBase.currency[38] >= 15)
                            {
                                // currency[39] must reach 10.
                                if (DataBase.currency[39] >= 10)
                                {
                                    // currency[40] must reach 5.
                                    if (DataBase.currency[40] >= 5)
                                    {
                                        // Gold comes after all five materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[21] = 20; currencyAscendId[16] = 20; currencyAscendId[17] = 15; currencyAscendId[18] = 10; currencyAscendId[19] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 20, 20, 15, 10
                                                // and 5 at positions 21, 16, 17, 18 and 19.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }}
                        }
                    }
                }
                //TIER 5
                if (Ally.Tier == 5)
                {
                    // WIS tier 5 matches the other fifth tiers: no currency[42], with currency[37]
                    // to currency[41] at 25, 20, 15, 10 and 5 and sprites 16 to 20.
                    textPriceAscend.text = priceAscend.ToString();
                    textPriceT[0].text = DataBase.currency[37].ToString() + "/25";
                    textPriceT[1].text = DataBase.currency[38].ToString() + "/20";
                    textPriceT[2].text = DataBase.currency[39].ToString() + "/15";
                    textPriceT[3].text = DataBase.currency[40].ToString() + "/10";
                    // currency[41] appears only in tier 5, at 5.
                    textPriceT[4].text = DataBase.currency[41].ToString() + "/5";
                    // The colours follow the shifted rows, starting with currency[37] against 25.
                    if (DataBase.currency[37] < 25)
                    {
                        textPriceT[0].color = Color.red;
                    }
                    if (DataBase.currency[38] < 20)
                    {
                        textPriceT[1].color = Color.red;
                    }
                    if (DataBase.currency[39] < 15)
                    {
                        textPriceT[2].color = Color.red;
                    }
                    if (DataBase.currency[40] < 10)
                    {
                        textPriceT[3].color = Color.red;
                    }
                    // currency[41] below 5 marks the last row.
                    if (DataBase.currency[41] < 5)
                    {
                        textPriceT[4].color = Color.red;
                    }
                    //MOSTRAR IMG REQ
                    imgSlotsAscend[0].sprite = spritesCurrencyAscend[16]; // 16 sprites currency[37]
                    imgSlotsAscend[1].sprite = spritesCurrencyAscend[17]; // 17 sprites currency[38]
                    imgSlotsAscend[2].sprite = spritesCurrencyAscend[18]; // 18 sprites currency[39]
                    imgSlotsAscend[3].sprite = spritesCurrencyAscend[19]; // 19 sprites currency[40]
                    // Sprite 20 pairs with currency[41].
                    imgSlotsAscend[4].sprite = spritesCurrencyAscend[20]; // 20 sprites currency[41]
                    //ASCENDER
                    if (DataBase.currency[37] >= 25)
                    {
                        // currency[38] must reach 20.
                        if (DataBase.currency[38] >= 20)
                        {
                            // currency[39] must reach 15.
                            if (DataBase.currency[39] >= 15)
                            {
                                // currency[40] must reach 10.
                                if (DataBase.currency[40] >= 10)
                                {
                                    // currency[41] must reach 5.
                                    if (DataBase.currency[41] >= 5)
                                    {
                                        // Gold is tested after the materials.
                                        if (DataBase.currency[0] >= priceAscend)
                                        {
                                            // The level is tested last.
                                            if (Ally.Level >= 50)
                                            {
                                                //set price
                                                goldAscension = priceAscend;
                                                //SET CURRENCY
                                                currencyAscendId[16] = 25; currencyAscendId[17] = 20; currencyAscendId[18] = 15; currencyAscendId[19] = 10; currencyAscendId[20] = 5;
                                                //activar boton
                                                buttonAcceptAscend.SetActive(true);
                                                // On success, currencyAscendId holds 25, 20, 15, 10
                                                // and 5 at positions 16 to 20, and position 21 stays
                                                // 0.
                                                textLevelRequiredAscend.SetActive(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            //TEXTO Y TODO VACIO
            textPriceAscend.text = ""; textPriceT[0].text = ""; textPriceT[1].text = ""; textPriceT[2].text = "";  textPriceT[3].text = ""; textPriceT[4].text = "";
            // An ally whose AscensionLvl is not 0 gets an empty view: every label is blanked and
            // every slot shows sprite 0. The button stays hidden, and currencyAscendId keeps only
            // the zeros from the top. The level-required label is neither shown nor hidden on this
            // path, so it keeps its previous state.
            imgSlotsAscend[0].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[1].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[2].sprite = spritesCurrencyAscend[0];
            // The remaining two slots get the same filler, so all five match.
            imgSlotsAscend[3].sprite = spritesCurrencyAscend[0]; imgSlotsAscend[4].sprite = spritesCurrencyAscend[0];
        }

        //VISUAL TRAINING
        itemIdSlotTraining[0] = 0; itemIdSlotTraining[1] = 0; itemIdSlotTraining[2] = 0;
        /* OJO AL SPRITE 0 */
        imgSlotTraining[0].sprite = spritesTraining[0]; /* OJO AL SPRITE 0 */
        // The training slots are reset to spritesTraining[0], with their item ids zeroed just
        // above. The training view starts empty whether or not the ally can ascend.
        imgSlotTraining[1].sprite = spritesTraining[0];/* OJO AL SPRITE 0 */
        imgSlotTraining[2].sprite = spritesTraining[0];/* OJO AL SPRITE 0 */

        // Hiding the training accept and cancel buttons and zeroing goldTraining means no training
        // cost carries over into the ascension view.
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);
        goldTraining = 0;
        // goldTrainingText gets a single space rather than an empty string; either way no amount
        // shows.
        goldTrainingText.text = " ";
        textExp.text = "";
        // Remaining experience is expRequiredTemp minus the ally's Experience. With
        // expRequiredTemp 1000 and Experience 250, this reads "Remaining Exp : 750".
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - Ally.Experience).ToString();
        textLvlSiguiente.text = "";
        runesImg.sprite = runesSprite[0];
        // Both operands are cast to float, so the fill is a fractional division. For the same 250
        // of 1000, the bar is filled to 0.25 rather than truncated to 0.
        barExp.fillAmount = (float)Ally.Experience / (float)expRequiredTemp;
        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            // textExpSlotTraining is indexed with the same counter as textSlotTraining, so it
            // needs at least as many elements.
            textSlotTraining[i].text = "";
            textExpSlotTraining[i].text = "";
        }
    }
}
