/*
 * Runs the ascension and training panels of the ally menu, working on the ally that
 * allySlotIdTemp[allyIdTemp] selects. Accepting an ascension takes the ascension costs from
 * DataBase.currency, raises the ally's ascension level, replaces its base stats with a fixed set
 * for its Id, then redraws the panels and moves one quest stage forward. Opening the training
 * panel shows level and experience, and first drops any pending level-up that was not accepted.
 * The item picker shows currency counts for one training slot and remembers that slot for later
 * calls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Applies an ascension the player has confirmed. No cost check happens here, so the menu must
    /// only enable the accept button when the player can afford it.
    /// </summary>
    public void ButtonAcceptAscension()
    {
        if (!DataBase.muteSFX)
        {
            sfxKeeper.clip = audioClipKeeper[0];
            sfxKeeper.Play();
        }
        // Starts at 1, so entry 0 of currencyAscendId is not spent by this loop. Entry i is taken
        // from currency[i + 21]; for example, currencyAscendId[1] is taken from currency[22], and
        // currencyAscendId[3] from currency[24].
        for (int i = 1; i < currencyAscendId.Length; i++)
        {
            DataBase.currency[i + 21] -= currencyAscendId[i];
        }
        // Gold is held in currency[0], apart from the ascension materials.
        DataBase.currency[0] -= goldAscension;

        // allySlotIdTemp[allyIdTemp] must match an ally in InitManager.allyRoster. If it does not,
        // FirstOrDefault returns null and the next line throws.
        Ally allyAscended = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        allyAscended.AscensionLvl += 1;

        // Each case sets absolute values rather than adding to the current ones, so the result
        // does not depend on earlier training. Several Ids share a stat block: 1 and 17, 2 and 18,
        // 3 and 19, 4 and 20, 5 and 21, 7 and 23, 8 and 24, and 6, 22 and 28. An Id with no case
        // reaches default: its AscensionLvl has still gone up and its costs are still spent, but
        // its stats stay as they were.
        switch (allyAscended.Id)
        {
            case 1:
                allyAscended.Hp = 43;
                allyAscended.Initiative = 3;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 15;
                allyAscended.Critical = 4;
                allyAscended.Dodge = 6;
                break;
            case 2:
                allyAscended.Hp = 31;
                allyAscended.Initiative = 8;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 9;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 6;
                break;
            case 3:
                allyAscended.Hp = 26;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 10;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 3;
                break;
            case 4:
                allyAscended.Hp = 33;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 13;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 11;
                break;
            case 5:
                allyAscended.Hp = 30;
                allyAscended.Initiative = 4;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 12;
                allyAscended.Critical = 8;
                allyAscended.Dodge = 3;
                break;
            case 6:
                allyAscended.Hp = 34;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 13;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 11;
                break;
            case 7:
                allyAscended.Hp = 41;
                allyAscended.Initiative = 2;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 15;
                allyAscended.Critical = 4;
                allyAscended.Dodge = 6;
                break;
            case 8:
                allyAscended.Hp = 24;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 9;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 8;
                break;
            case 17:
                allyAscended.Hp = 43;
                allyAscended.Initiative = 3;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 15;
                allyAscended.Critical = 4;
                allyAscended.Dodge = 6;
                break;
            case 18:
                allyAscended.Hp = 31;
                allyAscended.Initiative = 8;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 9;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 6;
                break;
            case 19:
                allyAscended.Hp = 26;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 10;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 3;
                break;
            case 20:
                allyAscended.Hp = 33;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 13;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 11;
                break;
            case 21:
                allyAscended.Hp = 30;
                allyAscended.Initiative = 4;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 12;
                allyAscended.Critical = 8;
                allyAscended.Dodge = 3;
                break;
            case 22:
                allyAscended.Hp = 34;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 13;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 11;
                break;
            case 23:
                allyAscended.Hp = 41;
                allyAscended.Initiative = 2;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 15;
                allyAscended.Critical = 4;
                allyAscended.Dodge = 6;
                break;
            case 24:
                allyAscended.Hp = 24;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 9;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 8;
                break;
            case 25:
                allyAscended.Hp = 44;
                allyAscended.Initiative = 3;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 14;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 5;
                break;
            case 26:
                allyAscended.Hp = 27;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 5;
                allyAscended.MaxDamage = 10;
                allyAscended.Critical = 3;
                allyAscended.Dodge = 6;
                break;
            case 27:
                allyAscended.Hp = 31;
                allyAscended.Initiative = 7;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 12;
                allyAscended.Critical = 8;
                allyAscended.Dodge = 3;
                break;
            case 28:
                allyAscended.Hp = 34;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 13;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 11;
                break;
            case 9:
                allyAscended.Hp = 49;
                allyAscended.Initiative = 4;
                allyAscended.MinDamage = 8;
                allyAscended.MaxDamage = 17;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 7;
                break;
            case 10:
                allyAscended.Hp = 38;
                allyAscended.Initiative = 7;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 14;
                allyAscended.Critical = 9;
                allyAscended.Dodge = 4;
                break;
            case 11:
                allyAscended.Hp = 39;
                allyAscended.Initiative = 8;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 14;
                allyAscended.Critical = 7;
                allyAscended.Dodge = 13;
                break;
            case 12:
                allyAscended.Hp = 32;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 6;
                allyAscended.MaxDamage = 10;
                allyAscended.Critical = 4;
                allyAscended.Dodge = 7;
                break;
            case 13:
                allyAscended.Hp = 56;
                allyAscended.Initiative = 5;
                allyAscended.MinDamage = 9;
                allyAscended.MaxDamage = 18;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 8;
                break;
            case 14:
                allyAscended.Hp = 43;
                allyAscended.Initiative = 8;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 15;
                allyAscended.Critical = 10;
                allyAscended.Dodge = 5;
                break;
            case 15:
                allyAscended.Hp = 44;
                allyAscended.Initiative = 9;
                allyAscended.MinDamage = 8;
                allyAscended.MaxDamage = 16;
                allyAscended.Critical = 8;
                allyAscended.Dodge = 14;
                break;
            case 16:
                allyAscended.Hp = 37;
                allyAscended.Initiative = 7;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 12;
                allyAscended.Critical = 5;
                allyAscended.Dodge = 8;
                break;
            case 29:
                allyAscended.Hp = 49;
                allyAscended.Initiative = 10;
                allyAscended.MinDamage = 9;
                allyAscended.MaxDamage = 17;
                allyAscended.Critical = 9;
                allyAscended.Dodge = 15;
                break;
            case 30:
                allyAscended.Hp = 64;
                allyAscended.Initiative = 6;
                allyAscended.MinDamage = 10;
                allyAscended.MaxDamage = 20;
                allyAscended.Critical = 7;
                allyAscended.Dodge = 9;
                break;
            case 31:
                allyAscended.Hp = 41;
                allyAscended.Initiative = 8;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 14;
                allyAscended.Critical = 6;
                allyAscended.Dodge = 9;
                break;
            case 32:
                allyAscended.Hp = 48;
                allyAscended.Initiative = 9;
                allyAscended.MinDamage = 7;
                allyAscended.MaxDamage = 17;
                allyAscended.Critical = 11;
                allyAscended.Dodge = 6;
                break;
            case 33:
                allyAscended.Hp = 70;
                allyAscended.Initiative = 7;
                allyAscended.MinDamage = 11;
                allyAscended.MaxDamage = 21;
                allyAscended.Critical = 8;
                allyAscended.Dodge = 10;
                break;
            default:
                break;
        }

        // Redraws the ascension info panel, which now sees the raised AscensionLvl. The lobby
        // currency text is then refreshed to show the amounts spent above.
        ButtonOpenInfoInfoAscend();
        menuInventario.ActuTextCurrencyLobby();

        // Writes the new stats into three display slots, so each of datosVida, datosDmg,
        // datosInit, datosCrit and datosDodge needs at least three entries. Each label is a title,
        // a line break and then the value; damage shows as a range, for example "DMG\n7 - 15" for
        // an ally with Id 1.
        for (int i = 0; i < 3; i++)
        {
            // Only English and Spanish are matched. Every other system language uses the
            // default labels, which are the same as the English ones.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    datosVida[i].text = ("HP" + "\n" + allyAscended.Hp.ToString());
                    datosDmg[i].text = ("DMG" + "\n" + allyAscended.MinDamage.ToString() + " - " + allyAscended.MaxDamage.ToString());
                    datosInit[i].text = ("INI" + "\n" + allyAscended.Initiative.ToString());
                    datosCrit[i].text = ("CRIT" + "\n" + allyAscended.Critical.ToString());
                    datosDodge[i].text = ("DODGE" + "\n" + allyAscended.Dodge.ToString());
                    break;
                case SystemLanguage.Spanish:
                    datosVida[i].text = ("PV" + "\n" + allyAscended.Hp.ToString());
                    datosDmg[i].text = ("DAÑO" + "\n" + allyAscended.MinDamage.ToString() + " - " + allyAscended.MaxDamage.ToString());
                    datosInit[i].text = ("INI" + "\n" + allyAscended.Initiative.ToString());
                    datosCrit[i].text = ("CRIT" + "\n" + allyAscended.Critical.ToString());
                    datosDodge[i].text = ("ESQ" + "\n" + allyAscended.Dodge.ToString());
                    break;
                default:
                    datosVida[i].text = ("HP" + "\n" + allyAscended.Hp.ToString());
                    datosDmg[i].text = ("DMG" + "\n" + allyAscended.MinDamage.ToString() + " - " + allyAscended.MaxDamage.ToString());
                    datosInit[i].text = ("INI" + "\n" + allyAscended.Initiative.ToString());
                    datosCrit[i].text = ("CRIT" + "\n" + allyAscended.Critical.ToString());
                    datosDodge[i].text = ("DODGE" + "\n" + allyAscended.Dodge.ToString());
                    break;
            }
        }

        // Hides the accept button so the same confirmation cannot be applied twice in one view.
        buttonAcceptAscend.SetActive(false);

        // Quest 7 only moves from stage 1 to stage 2. Other stages are left alone, so later
        // ascensions do not change the quest again.
        if (DataBase.questCompleted[7] == 1)
        {
            DataBase.questCompleted[7] = 2;
            // Changes the notice board animation to the second controller, marking that a quest
            // changed stage.
            questBehaviour.animTablon.runtimeAnimatorController = questBehaviour.animatorTablon[1];
        }
    }

    /// <summary>
    /// Opens the training panel for the selected ally and fills in the level, the experience to the
    /// next level and the experience bar.
    /// </summary>
    public void ButtonOpenInfoInfoTraining()
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // Hides the ascension and spells panels so only the training panel is shown.
        infoAscend.SetActive(false);
        infoSpells.SetActive(false);
        infoTraining.SetActive(true);

        // A level-up that was previewed by spending orbs but not accepted is undone before
        // anything is read from the ally. This keeps the panel from showing temporary values.
        if (!acceptLevelUp)
        {
            if (orbsSpent > 0)
            {
                ButtonDeclineLevelUp();
            }
        }

        // Only the current level is shown. The next-level and experience text fields are cleared
        // until a level-up is previewed.
        textLvl.text = allyTemp.Level.ToString();

        textLvlSiguiente.text = string.Empty;

        // levelTemp and experienceTemp are set before ExpRemaining() runs. expRequiredTemp is read
        // after that call, so this order must stay the same.
        levelTemp = allyTemp.Level;

        experienceTemp = allyTemp.Experience;
        ExpRemaining();

        textExp.text = string.Empty;

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                // Shows the experience still needed to level up; with 100 required and 40 held,
                // the text is "Remaining Exp: 60".
                textExpRemaining.text = ("Remaining Exp: " + (expRequiredTemp - allyTemp.Experience));
                break;
            case SystemLanguage.Spanish:
                textExpRemaining.text = ("Exp Requerida: " + (expRequiredTemp - allyTemp.Experience));
                break;
            default:
                textExpRemaining.text = ("Remaining Exp: " + (expRequiredTemp - allyTemp.Experience));
                break;
        }

        // Both values are cast to float so the result is a fraction and not an integer quotient,
        // which would be 0 for any experience below the requirement. With 40 of 100 the bar is
        // filled to 0.4.
        barExp.fillAmount = (float)allyTemp.Experience / (float)expRequiredTemp;
    }

    /// <summary>
    /// Opens the item picker for one training slot. It opens only for allies below level 50.
    /// </summary>
    public void ButtonOpenMenuSelectItemTraining(int slot)
    {
        Ally allyTemp = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

        if (allyTemp.Level < 50)
        {
            // Shows the dimmed background for layer 1 behind the picker.
            ActiveBlackBg(1);

            // Copies 18 item counts, currency[43] through currency[60], into the picker labels 0
            // through 17. For example, currency[43] goes to itemsTextSlotTraining[0] and
            // currency[60] to itemsTextSlotTraining[17].
            for (int i = 43; i < 61; i++)
            {
                itemsTextSlotTraining[i - 43].text = DataBase.currency[i].ToString();
            }

            // Keeps the chosen slot in slotTrainingSelected so that later selections know which
            // training slot they fill. It is set only when the picker actually opens.
            slotTrainingSelected = slot;
            menusItemsTraining[slot].SetActive(true);
        }
        else
        {
            // An ally at level 50 or higher gets no picker, and the layer 1 background is hidden.
            DesactiveBlackBg(1);
        }
    }

    /// <summary>
    /// Only hides the picker for the given slot. It does not hide the black background or reset
    /// slotTrainingSelected, so those are left for other calls to handle.
    /// </summary>
    public void ButtonCloseMenuSelectItemTraining(int slot)
    {
        menusItemsTraining[slot].SetActive(false);
    }
}
