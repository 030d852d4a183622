/*
 * Settles or drops a pending training session in which up to three item slots feed experience into
 * the selected ally. Accepting plays a sound unless muted and charges the pending gold. It then
 * grants experience from the slot items, spends one of each, clears the slots, buttons and texts,
 * redraws the level and experience bar, and advances three quests. Both handlers find the ally
 * through allySlotIdTemp[allyIdTemp] and share itemIdSlotTraining, goldTraining and
 * expRequiredTemp with the rest of the partial class. Cancelling resets that shared state and the
 * display without touching currencies or experience.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Gold, quest 8 progress, experience and item counts all change before any UI is refreshed, so
    /// the texts and bar set further down show the ally after this session.
    /// </summary>
    public void ButtonAcceptTraining()
    {
        // Slot 2 of audioClipKeeper is the accept sound; with SFX muted the clip is neither
        // assigned nor played.
        if (!DataBase.muteSFX)
        {
            sfxKeeper.clip = audioClipKeeper[2];
            sfxKeeper.Play();
        }
        // Quest 8 only counts trainings whose pending gold is a full set's price,
        // priceGoldTraining[1]. This check has to run before goldTraining is zeroed below, or it
        // would never match.
        if (DataBase.questCompleted[8] == 1)
        {
            if (goldTraining == priceGoldTraining[1])
            {
                DataBase.questInt[8] += 1;
                
            }
            // This runs on every accept while quest 8 is active, even when this training did not
            // add to the counter. On the fifth matching training the quest moves to state 2 and
            // the quest board's animator is swapped to animatorTablon[1].
            if (DataBase.questInt[8] >= 5)
            {
                DataBase.questCompleted[8] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        // Currency slot 0 holds gold. Because goldTraining is zeroed right after the charge, a
        // second accept with nothing new queued charges nothing.
        DataBase.currency[0] -= goldTraining;
        goldTraining = 0;
        // The ally is matched by id against the roster, and the experience changes below are made
        // on the object this returns.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        // Only the four class strings below grant experience. Any other class falls to default:
        // gold has already been charged and the slots are still cleared, but no items are spent
        // and no experience is added.
        switch (allyTemp.Class)
        {
            case "STR":
                // STR bonus set: the slots must hold exactly 43, 44 and 45 in this order. Example:
                // item experiences 100, 120 and 80 sum to 300, and half of that (300 * 50 / 100 =
                // 150) is added on top, giving 450.
                if (itemIdSlotTraining[0] == 43 && itemIdSlotTraining[1] == 44 && itemIdSlotTraining[2] == 45)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    // Each item id doubles as its index into DataBase.currency, so one unit of
                    // every slot item is spent.
                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else if (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)
                {
                    // Either universal set, 55–57 or 58–60 in slot order, gives the same 1.5×
                    // bonus for every class. In the condition above, && binds tighter than ||, so
                    // each side is a whole triple.
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    // Without a full set in order, each slot is handled alone and an id of 0 means
                    // an empty slot. Example: slots 43, 0, 44 add the plain experience of items 43
                    // and 44 and spend one of each. A class set in the wrong order, such as 44,
                    // 43, 45, also ends up here and gets no bonus.
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            // DEX mirrors STR, with 46, 47 and 48 as its bonus set.
            case "DEX":
                if (itemIdSlotTraining[0] == 46 && itemIdSlotTraining[1] == 47 && itemIdSlotTraining[2] == 48)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else if (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            // RNG mirrors STR, with 49, 50 and 51 as its bonus set.
            case "RNG":
                if (itemIdSlotTraining[0] == 49 && itemIdSlotTraining[1] == 50 && itemIdSlotTraining[2] == 51)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else if (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            // WIS mirrors STR, with 52, 53 and 54 as its bonus set.
            case "WIS":
                if (itemIdSlotTraining[0] == 52 && itemIdSlotTraining[1] == 53 && itemIdSlotTraining[2] == 54)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else if (itemIdSlotTraining[0] == 55 && itemIdSlotTraining[1] == 56 && itemIdSlotTraining[2] == 57 ||
                    itemIdSlotTraining[0] == 58 && itemIdSlotTraining[1] == 59 && itemIdSlotTraining[2] == 60)
                {
                    Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                    Currency currencyTemp1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                    Currency currencyTemp2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();

                    allyTemp.Experience += currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience +
                        ((currencyTemp.Experience + currencyTemp1.Experience + currencyTemp2.Experience) * 50 / 100);

                    DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    DataBase.currency[itemIdSlotTraining[2]] -= 1;
                }
                else
                {
                    if (itemIdSlotTraining[0] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[0]] -= 1;
                    }
                    if (itemIdSlotTraining[1] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[1]] -= 1;
                    }
                    if (itemIdSlotTraining[2] != 0)
                    {
                        Currency currencyTemp = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
                        allyTemp.Experience += currencyTemp.Experience;
                        DataBase.currency[itemIdSlotTraining[2]] -= 1;
                    }
                }
                break;
            // Unknown class: experience and item counts stay as they are.
            default:
                break;

        }
        // Slots are set back to 0 after spending so the next session starts empty. Sprite 0 of
        // spritesTraining is the empty-slot image.
        itemIdSlotTraining[0] = 0;
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;
        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];
        // Runs before the level text is read, so textLvl shows the level held after this call.
        ActuLvlAlly(allySlotIdTemp[allyIdTemp]);

        textLvl.text = allyTemp.Level.ToString();
        textLvlSiguiente.text = string.Empty;
        // expRequiredTemp is read on the next lines only after ExpRemaining() has run.
        ExpRemaining();
        textExp.text = string.Empty;
        // The remaining amount is required minus current experience. Example: 1000 required and
        // 450 held shows 550.
        textExpRemaining.text = "Exp Remaining: " + (expRequiredTemp - allyTemp.Experience).ToString();

        // Both operands are cast to float so the ratio is not cut down by integer division.
        // Example: 450 / 1000 gives a fill of 0.45. Unity clamps Image.fillAmount to the range 0
        // to 1.
        barExp.fillAmount = (float)allyTemp.Experience / (float)expRequiredTemp;

        // Gold and item counts changed above, so the lobby currency display is refreshed.
        menuInventario.ActuTextCurrencyLobby();
        runesImg.sprite = runesSprite[0];
        // The loop bound comes from textSlotTraining alone, so textExpSlotTraining must have at
        // least as many entries.
        for (int i = 0; i < textSlotTraining.Length; i++)
        {
            textSlotTraining[i].text = string.Empty;
            textExpSlotTraining[i].text = string.Empty;
        }
        goldTrainingText.text = string.Empty;
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);

        // Quest 4 completes once the levels of all allies listed in DataBase.allySlotId add up to
        // 20 or more. Ids with no roster match count as 0. Example: team levels 5, 7 and 8 sum to
        // 20 and complete it.
        if (DataBase.questCompleted[4] == 1)
        {
            int allyLevelAmount = 0;
            for (int i = 0; i < DataBase.allySlotId.Length; i++ )
            {
                // The roster lookup is repeated inside the if, so each listed id is searched
                // twice.
                if (InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault() != null)
                {
                    allyLevelAmount += InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault().Level;
                }       
            }
            if (allyLevelAmount >= 20)
            {
                DataBase.questCompleted[4] = 2;
                questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
            }
        }
        // Quest 5 checks only the ally trained just now, completing once its level is 10 or
        // higher.
        if ((DataBase.questCompleted[5] == 1) && (allyTemp.Level >= 10))
        {
            DataBase.questCompleted[5] = 2;
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
    }
    /// <summary>
    /// Drops the queued items and pending gold and restores the idle display. Neither
    /// DataBase.currency nor the ally's experience is changed here.
    /// </summary>
    public void ButtonCancelTraining()
    {
        // The ally is looked up only to redraw its remaining experience and bar.
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        itemIdSlotTraining[0] = 0;
        itemIdSlotTraining[1] = 0;
        itemIdSlotTraining[2] = 0;
        imgSlotTraining[0].sprite = spritesTraining[0];
        imgSlotTraining[1].sprite = spritesTraining[0];
        imgSlotTraining[2].sprite = spritesTraining[0];
        acceptTraning.SetActive(false);
        cancelTraining.SetActive(false);
        // Zeroing the pending gold here means a later accept charges only what is queued
        // afterwards.
        goldTraining = 0;
        goldTrainingText.text = " ";

        textExp.text = string.Empty;
        // Uses expRequiredTemp as it stands, without calling ExpRemaining(), so it shows the value
        // from the last refresh.
        textExpRemaining.text = "Remaining Exp : " + (expRequiredTemp - allyTemp.Experience);

        textLvlSiguiente.text = string.Empty;
        runesImg.sprite = runesSprite[0];
        // Same float ratio as on accept, so the bar drops back to the ally's current experience.
        barExp.fillAmount = (float)allyTemp.Experience / (float)expRequiredTemp;
        for (int d = 0; d < textSlotTraining.Length; d++)
        {
            textSlotTraining[d].text = string.Empty;
            textExpSlotTraining[d].text = string.Empty;
        }
    }

}
