/*
 * Fills a spell detail panel for one of three spell slots of an ally, writing each result into UI
 * fields the class shares. OpenInfoSpell finds the ally in InitManager.allyRoster by the id stored
 * at allySlotIdTemp[allyIdTemp] and sets a border sprite from the ally's class. It then runs the
 * one block that matches slot, reading LevelSpell1 and IdSpell1, LevelSpell2 and IdSpell2, or
 * LevelSpell3 and IdSpell3. Each block moves a level marker, looks the spell up in
 * InitManager.spellRoster and writes its localized text. It builds a per-level stat table from
 * roster values, patches cells from a table keyed by spell id, sets the range picture and
 * indicators, and picks a picture sprite by ally id.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Shows the info panel for spell slot 0, 1 or 2 of the ally chosen through allySlotIdTemp and
    /// allyIdTemp. Those two fields must be set before the call, because they are the only way the
    /// method learns which ally to show. Any other slot value still opens the panel and sets the
    /// border, but leaves every spell widget as the previous call left it. Widgets are overwritten
    /// rather than cleared. So a widget a branch skips keeps its earlier content, for example the
    /// marker for a level outside 1 to 5, or the picture for an unknown ally id.
    /// </summary>
    public void OpenInfoSpell(int slot)
    {
        // The panel is activated before any lookup. It therefore becomes visible even for a slot
        // value that matches none of the three blocks below, and in that case it shows whatever
        // the previous call wrote.
        infoSpellsObj.SetActive(true);
        // Where compares the id found at allySlotIdTemp[allyIdTemp] with each roster entry's Id,
        // and FirstOrDefault stops at the first match. If two roster entries share an id, the one
        // earlier in InitManager.allyRoster is the one shown. The spell lookups in the three slot
        // blocks follow the same first-match rule.
        Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
        // The class string picks one of four border sprites: DEX takes spriteBorders[0], RNG takes
        // [1], STR takes [2] and WIS takes [3], so spriteBorders needs at least four entries. A C#
        // string switch matches exactly and is case-sensitive. A class written as "dex", or any
        // fifth class, therefore leaves imgInfoBorderSpells with the sprite from the last call.
        switch (ally.Class)
        {
            case "DEX":
                imgInfoBorderSpells.sprite = spriteBorders[0];
                break;
            case "RNG":
                imgInfoBorderSpells.sprite = spriteBorders[1];
                break;
            case "STR":
                imgInfoBorderSpells.sprite = spriteBorders[2];
                break;
            case "WIS":
                imgInfoBorderSpells.sprite = spriteBorders[3];
                break;
        }
        // Slot 0 drives everything below from the ally's first spell. LevelSpell1 moves the
        // marker, and IdSpell1 selects the spell and its patch case. The blocks for slots 1 and 2
        // repeat the same sequence of steps with their own level and spell fields and their own
        // picture sprite indices. A change to the stat or range logic here therefore has to be
        // copied into both other blocks, or the three slots will start to behave differently.
        if (slot == 0)
        {
            // The level picks which single marker in marcaLvl is lit. Level n first hides every
            // marker and then shows marcaLvl[n - 1], so level 3 leaves only marcaLvl[2] visible.
            // Only levels 1 to 5 have a case, so marcaLvl needs at least five entries for level 5.
            // The stat table below always shows all five levels; the level only decides which
            // column the marker points at.
            switch (ally.LevelSpell1)
            {
                case 1:
                    // Hiding every marker before lighting one is what keeps a single marker
                    // visible. Without this loop, opening a level-2 spell after a level-4 one
                    // would leave both marcaLvl[1] and marcaLvl[3] lit.
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    // Level 1 maps to index 0, so the marker index is always the level minus one.
                    // Marker i therefore lines up with column i of the stat table that the loop
                    // below fills.
                    marcaLvl[0].SetActive(true);
                    break;
                case 2:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[1].SetActive(true);
                break;
                    case 3:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[2].SetActive(true);
                break;
                    case 4:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[3].SetActive(true);
                break;
                    case 5:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[4].SetActive(true);
                break;
                // A level of 0, 6 or any other value outside 1 to 5 writes nothing. The marker
                // still visible is then the one set for whichever spell was opened before.
                default:
                    break;
            }
            // Finds the spell whose Id equals IdSpell1, taking the first match in
            // InitManager.spellRoster. This object feeds the name, the stat loop, RangeType,
            // RangeIndicators and the self check further down. The patch switch is keyed on
            // ally.IdSpell1 instead of spell.Id, but the two are equal whenever the lookup found a
            // match.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell1).FirstOrDefault();
            // Application.systemLanguage is the device language as Unity reports it. Spanish reads
            // the Nombre and Descripcion fields, and English reads Name and Description. Every
            // other language falls to default, which also reads Name and Description. Adding a
            // language therefore means adding a case that reads that language's own fields.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
                case SystemLanguage.Spanish:
                    textNombreSpell.text = spell.Nombre;
                    textDescripcionSpell.text = spell.Descripcion;
                    break;
                default:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
            }
            // Builds the table one column per spell level; index i of each of the nine text arrays
            // belongs to the same column. The loop runs to textAcc.Length but indexes the other
            // eight arrays with the same i, so each must be at least as long as textAcc. The patch
            // switch later writes up to index 4, so textAcc needs at least five entries. Every
            // column first gets the same roster values; the dash rules and damage offsets below
            // are what make columns differ.
            for(int i = 0; i< textAcc.Length;i++)
            {
                textAcc[i].text = spell.Accuracy.ToString();
                textCrit[i].text = spell.Critical.ToString();
                textDmg[i].text = spell.Damage.ToString();
                textHeal[i].text = spell.Healing.ToString();
                textBoost[i].text = spell.Boosting.ToString();
                textDebuff[i].text = spell.Debuff.ToString();
                textStateAcc[i].text = spell.StateAcc.ToString();
                textStatDmg[i].text = spell.StateDmg.ToString();
                textStateTurns[i].text = spell.turnsState.ToString();
                // In columns after the first, a critical value equal to column 0 becomes "-".
                // Every column was just given the same Critical, so columns 1 to 4 always end up
                // "-" after this line. Unlike the rows below, a zero critical is not dashed, so
                // column 0 still reads "0" for a spell with no critical chance.
                if (i > 0 && textCrit[i].text == textCrit[0].text)textCrit[i].text = "-";
                // Damage is dashed when it is zero or, in later columns, when it equals column 0.
                // Operator precedence groups this as zero || (i > 0 && equal). Column 0 is handled
                // first, so when Damage is 0 it already reads "-" by the time later columns
                // compare against it. Those later columns are still caught by the zero test.
                if (textDmg[i].text == "0" || i > 0 && textDmg[i].text == textDmg[0].text)textDmg[i].text = "-";
                // Healing, Boosting, Debuff, StateAcc, StateDmg and turnsState follow the same
                // two-part rule as damage. After the loop each of these rows shows the roster
                // value or "-" in column 0 and "-" in columns 1 to 4. Only the patch switch below
                // can put numbers into those later columns. Accuracy has no dash rule, so every
                // column keeps the roster Accuracy until a patch case rewrites it.
                if (textHeal[i].text == "0" || i > 0 && textHeal[i].text == textHeal[0].text)textHeal[i].text = "-";
                if (textBoost[i].text == "0" || i > 0 && textBoost[i].text == textBoost[0].text)textBoost[i].text = "-";
                if (textDebuff[i].text == "0" || i > 0 && textDebuff[i].text == textDebuff[0].text)textDebuff[i].text = "-";
                if (textStateAcc[i].text == "0" || i > 0 && textStateAcc[i].text == textStateAcc[0].text)textStateAcc[i].text = "-";
                if (textStatDmg[i].text == "0" || i > 0 && textStatDmg[i].text == textStatDmg[0].text)textStatDmg[i].text = "-";
                if (textStateTurns[i].text == "0" || i > 0 && textStateTurns[i].text == textStateTurns[0].text)textStateTurns[i].text = "-";

                // Damage is the only row the loop makes grow per level: column i shows Damage plus
                // 5 times i. For a roster Damage of 60 the row reads 60, 65, 70, 75, 80. This
                // switch runs after the dash test that turned later damage columns into "-", and
                // puts the number back. When Damage is 0 the guard keeps the dash. A column index
                // of 5 or more has no case and stays "-".
                switch (i)
                {
                    case 1:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 5).ToString();
                        break;
                        case 2:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 10).ToString();
                        break;
                        case 3:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 15).ToString();
                        break;
                        case 4:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 20).ToString();
                        break;
                }
            }
            // Patches the loop's table with per-level figures written as literal strings, keyed by
            // IdSpell1. A case replaces only the cells it names, and every other cell keeps the
            // loop's output. A case that sets textDmg[0] therefore still shows roster Damage plus
            // 5, 10, 15 and 20 in columns 1 to 4, not offsets from the literal. An id with no
            // case, such as 0 or anything above 76, leaves the table exactly as the loop built it.
            switch (ally.IdSpell1)
            {
                // Spell 1 ends with accuracy 95, 100, 105, 110, 115 and critical 0, -, 1, 2, 3.
                // Column 1 is never given a critical, so it keeps the loop's dash. Column 0 damage
                // is fixed at 100, while columns 1 to 4 stay at roster Damage plus 5 to 20.
                case 1:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                // Spell 2 gets accuracy 90 to 110 in steps of 5, critical 0, 1, -, -, 2, column 0
                // damage 40, and state accuracy 60, 62, 64, 66, 70 across all five levels. Rows it
                // does not name, such as state damage and state turns, keep the roster value in
                // column 0 and dashes after it.
                case 2:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                // Spell 3 has no damage patch, so its damage row is whatever the loop made of
                // roster Damage. It gets accuracy 100 to 120, critical 0 followed by dashes, boost
                // 10, 15, 20, 25, 30, and state turns 2 in column 0 only.
                case 3:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                // Spell 4 gets accuracy 90 to 110, critical 2, -, -, 3, 5 and damage 50 in column
                // 0. Critical columns 1 and 2 are left at the loop's dash, so the jump from 2 to 3
                // shows only at level 4.
                case 4:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "50";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                // Spell 5 patches five rows: accuracy 80 to 100, critical 0, -, 1, 3, -, damage 60
                // and state turns 3. It also sets state damage 2, 3, -, -, 4 and state accuracy
                // 70, 72, 74, 76, 80. Spells 7 and 10 carry the same figures, except that spell
                // 10's damage is 70.
                case 5:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 6 gets accuracy 85 to 105, critical 0, 1, -, 2, -, damage 10 and state
                // turns 3. It also sets state damage 4, -, 5, -, 6 and state accuracy 70 to 80.
                // Spell 17 repeats these figures cell for cell.
                case 6:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                // Spell 7 matches spell 5 cell for cell. The two cases are separate code, so a
                // change to the figures of one does not reach the other.
                case 7:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 8 gets accuracy 100 to 120, critical 0 with dashes after it, and healing
                // 5, 6, 7, 8, 9, one point per level. Spell 23 carries the same figures.
                case 8:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                // Spell 9 gets accuracy 100 to 120, critical 0 with dashes after it, and debuff
                // 15, 17, 20, 22, 25. Spells 15 and 36 share these figures, and spell 49 adds
                // state turns 2 in column 0.
                case 9:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                // Spell 10 is spell 5's table with column 0 damage raised from 60 to 70. The
                // remaining columns of the damage row still follow roster Damage plus the loop's
                // offsets.
                case 10:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 11 gets accuracy 90 to 110, critical 2, 3, 4, -, 5 and damage 60. Column 3
                // has no critical entry and keeps the dash between 4 and 5.
                case 11:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                // Spell 12 gets accuracy 95 to 115, critical 4, -, 5, 6, 7 and damage 100.
                case 12:
                    textAcc[0].text = "95";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "5";
                    textAcc[3].text = "110";
                    textCrit[3].text = "6";
                    textAcc[4].text = "115";
                    textCrit[4].text = "7";
                    break;
                // Spell 13 gets accuracy 90 to 110, critical 5, -, 6, 7, 8 and damage 100. Spell
                // 45 has the same critical and damage with accuracy shifted up to 95 to 115.
                case 13:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                // Spell 14 gets accuracy 85 to 105, critical 2, -, 3, -, 4 and damage 40.
                // Alternate critical columns stay dashed.
                case 14:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "40";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                // Spell 15 shares spell 9's figures: accuracy 100 to 120, critical 0 and debuff 15
                // to 25, with no state turns patch.
                case 15:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                // Spell 16 gets accuracy 95 to 115, critical 5, 6, -, 7, 8 and damage 100. The
                // dash falls in column 2 here, whereas spell 45 has it in column 1.
                case 16:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                // Spell 17 matches spell 6: damage 10, state damage 4, -, 5, -, 6, state accuracy
                // 70 to 80 and state turns 3.
                case 17:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                // Spell 18 gets accuracy 100 to 120, critical 0, boost 15, 17, 20, 22, 25 and
                // state turns 2. It is one of the five ids that the self check after the range
                // switch treats specially.
                case 18:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                // Spell 19 gets accuracy 90 to 110, critical 0, -, 1, 2, 3 and damage 60.
                case 19:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                // Spell 20 gets accuracy 95 to 115, critical 2, 3, 4, -, 5 and damage 100.
                case 20:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "3";
                    textAcc[2].text = "105";
                    textCrit[2].text = "4";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                // Spell 21 patches both boost and debuff: boost 20, 22, 25, 30, 35 and debuff 20,
                // 22, 25, 27, 30. It also gets accuracy 100 to 120 and critical 0. It is another
                // id on the self list below.
                case 21:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "20";
                    textDebuff[0].text = "20";
                    textAcc[1].text = "105";
                    textBoost[1].text = "22";
                    textDebuff[1].text = "22";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textDebuff[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textDebuff[3].text = "27";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    textDebuff[4].text = "30";
                    break;
                // Spell 22 gets accuracy 95 to 115, critical 0, -, -, 1, 2 and damage 100. The
                // first critical gain therefore shows only at level 4.
                case 22:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "1";
                    textAcc[4].text = "115";
                    textCrit[4].text = "2";
                    break;
                // Spell 23 repeats spell 8: healing 5 to 9, accuracy 100 to 120 and critical 0.
                case 23:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                // Spell 24 gets accuracy 100 to 120, critical 0 and healing 2, 3, -, 4, 5. Column
                // 2 healing is not set, so it keeps the loop's dash.
                case 24:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textHeal[4].text = "5";
                    break;
                // Spell 25 gets accuracy 100 to 120, critical 0 and boost 15, 17, 20, 22, 25.
                // Spell 18 has the same boosts, but this case does not patch state turns, so
                // column 0 turns come from the roster. It is on the self list.
                case 25:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                // Spell 26 gets accuracy 90 to 110, critical 0, 1, -, 2, -, damage 20, debuff 10,
                // 12, 15, 17, 20 and state turns 2.
                case 26:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "20";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "20";
                    break;
                case 27:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 28:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 29:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "90";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "100";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textDebuff[4].text = "20";
                    textCrit[4].text = "3";
                    break;
                case 30:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "70";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 31:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 32:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 33:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "3";
                    textAcc[3].text = "105";
                    textCrit[3].text = "4";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 34:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "35";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "5";
                    break;
                case 35:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "3";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "4";
                    break;
                case 36:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 37:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "100";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "105";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "115";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 38:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 39:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "12";
                    textAcc[2].text = "110";
                    textBoost[2].text = "14";
                    textAcc[3].text = "115";
                    textBoost[3].text = "17";
                    textAcc[4].text = "120";
                    textBoost[4].text = "20";
                    break;
                case 40:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 41:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 42:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                case 43:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "4";
                    textAcc[2].text = "95";
                    textCrit[2].text = "5";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "6";
                    break;
                case 44:
                    textAcc[0].text = "80";
                    textCrit[0].text = "2";
                    textDmg[0].text = "55";
                    textAcc[1].text = "85";
                    textAcc[2].text = "90";
                    textCrit[2].text = "3";
                    textAcc[3].text = "95";
                    textCrit[3].text = "4";
                    textAcc[4].text = "100";
                    textCrit[4].text = "5";
                    break;
                case 45:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "6";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                case 46:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "3";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "4";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "5";
                    textStateAcc[4].text = "80";
                    break;
                case 47:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 48:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 49:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 50:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "4";
                    break;
                case 51:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textCrit[4].text = "3";
                    break;
                case 52:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 53:
                    textAcc[0].text = "90";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "7";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "9";
                    break;
                case 54:
                    textAcc[0].text = "85";
                    textCrit[0].text = "4";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "5";
                    textAcc[2].text = "95";
                    textCrit[2].text = "6";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                case 55:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "20";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    break;
                case 56:
                    textAcc[0].text = "95";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "100";
                    textCrit[1].text = "7";
                    textAcc[2].text = "105";
                    textCrit[2].text = "8";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "9";
                    break;
                case 57:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "65";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "5";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "6";
                    textStateAcc[4].text = "80";
                    break;
                case 58:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "17";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "22";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "25";
                    break;
                case 59:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "90";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 60:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textHeal[0].text = "10";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textHeal[1].text = "11";
                    textAcc[2].text = "95";
                    textHeal[2].text = "12";
                    textAcc[3].text = "100";
                    textHeal[3].text = "13";
                    textAcc[4].text = "105";
                    textHeal[4].text = "14";
                    break;
                case 61:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textHeal[0].text = "3";
                    textAcc[1].text = "105";
                    textHeal[1].text = "4";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "5";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "6";
                    break;
                case 62:
                    textAcc[0].text = "90";
                    textCrit[0].text = "8";
                    textDmg[0].text = "120";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "9";
                    textAcc[3].text = "105";
                    textCrit[3].text = "10";
                    textAcc[4].text = "110";
                    textCrit[4].text = "12";
                    break;
                case 63:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "7";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "8";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "9";
                    textStateAcc[4].text = "80";
                    break;
                case 64:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "75";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 65:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "3";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                case 66:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "70";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 67:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 68:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textAcc[1].text = "100";
                    textCrit[1].text = "1";
                    textAcc[2].text = "105";
                    textCrit[2].text = "2";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 69:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "4";
                    textAcc[1].text = "105";
                    textHeal[1].text = "5";
                    textAcc[2].text = "110";
                    textHeal[2].text = "6";
                    textAcc[3].text = "115";
                    textHeal[3].text = "7";
                    textAcc[4].text = "120";
                    textHeal[4].text = "8";
                    break;
                case 70:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "32";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "35";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "37";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "40";
                    textCrit[4].text = "2";
                    break;
                case 71:
                    textAcc[0].text = "95";
                    textCrit[0].text = "7";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "8";
                    textAcc[2].text = "105";
                    textCrit[2].text = "9";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "12";
                    break;
                case 72:
                    textAcc[0].text = "90";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "4";
                    textAcc[2].text = "100";
                    textCrit[2].text = "5";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 73:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "200";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textCrit[2].text = "2";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "4";
                    break;
                case 74:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "4";
                    textAcc[3].text = "100";
                    textCrit[3].text = "5";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                case 75:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textBoost[0].text = "15";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textBoost[1].text = "20";
                    textAcc[2].text = "105";
                    textBoost[2].text = "25";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textBoost[3].text = "30";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    textBoost[4].text = "35";
                    break;
                case 76:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "85";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
            }
            // RangeType is used directly as an index into attackRangeSprites, so it must lie
            // between 0 and the array length minus one. The sprite is replaced even for spells
            // that the self check below switches to the self object.
            attackRangeImage.sprite = attackRangeSprites[spell.RangeType];
            // RangeIndicators encodes which of the four attackRangeIndicators objects are lit.
            // Values 0 to 3 light that single index; 4 to 6 light the pairs 0-1, 1-2 and 2-3; 7
            // and 8 light the triples 0-2 and 1-3; 9 lights all four; 10 lights one chosen by the
            // current turn. Each listed case writes all four objects, so the previous spell's
            // pattern does not leak through.
            switch(spell.RangeIndicators)
            {
                case 0:
                    // Value 0 lights only index 0, and values 1 to 3 move that single lit object
                    // along to the matching index.
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 1:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 2:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 3:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    // Pairs start here: value 4 lights indices 0 and 1, 5 lights 1 and 2, and 6
                    // lights 2 and 3. The first lit index of a pair is the value minus 4.
                    case 4:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 5:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 6:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    // Value 7 lights indices 0, 1 and 2, and value 8 lights 1, 2 and 3. Value 9
                    // after them lights all four.
                    case 7:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 8:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 9:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    // Value 10 hides all four and then lights index 3 minus
                    // TurnBehaviour.activeTurn, so activeTurn 0 lights index 3 and activeTurn 3
                    // lights index 0. activeTurn must stay in 0 to 3 for the index to land on one
                    // of the four objects the other cases use. Hiding first is what leaves exactly
                    // one lit.
                    case 10:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    attackRangeIndicators[3-TurnBehaviour.activeTurn].SetActive(true);
                    break;

                // A RangeIndicators value outside 0 to 10 writes nothing, leaving the four objects
                // as the previous call set them.
                default:
                    break;
            }
            // Spells 18, 21, 25, 52 and 55 swap the range display for the self object: self is
            // shown and the whole rangeIndicators group is hidden. Every other spell gets the
            // reverse. The check reads spell.Id, and the same five ids are listed in the other two
            // slot blocks, so the lists must be kept in step.
            if (spell.Id == 18 || spell.Id == 21 || spell.Id == 25 || spell.Id == 52 || spell.Id == 55)
            {
                self.SetActive(true);
                rangeIndicators.SetActive(false);
            }
            else
            {
                // Both objects are set on every call. Moving from a spell on the list to one off
                // it therefore hides self again, instead of leaving self and the indicators
                // visible together.
                self.SetActive(false);
                rangeIndicators.SetActive(true);
            }
            // The picture sprite is chosen by ally.Id and slot, not by spell id. Ally 1 shows
            // spriteSpells[22] here, [19] in slot 1 and [10] in slot 2. Ally ids 1 to 33 have
            // cases, and several allies share an index; allies 1, 17 and 32 all map to 22 in this
            // slot. The case order is not numeric, which does not change which case runs.
            switch (ally.Id)
            {
                case 1:
                    imgInfoSpells.sprite = spriteSpells[22];
                    break;
                case 2:
                    imgInfoSpells.sprite = spriteSpells[17];
                    break;
                case 3:
                    imgInfoSpells.sprite = spriteSpells[40];
                    break;
                case 4:
                    imgInfoSpells.sprite = spriteSpells[9];
                    break;
                case 5:
                    imgInfoSpells.sprite = spriteSpells[32];
                    break;
                case 6:
                    imgInfoSpells.sprite = spriteSpells[25];
                    break;
                case 7:
                    imgInfoSpells.sprite = spriteSpells[27];
                    break;
                case 8:
                    imgInfoSpells.sprite = spriteSpells[23];
                    break;
                case 25:
                    imgInfoSpells.sprite = spriteSpells[13];
                    break;
                case 26:
                    imgInfoSpells.sprite = spriteSpells[5];
                    break;

                case 27:
                    imgInfoSpells.sprite = spriteSpells[17];
                    break;
                case 28:
                    imgInfoSpells.sprite = spriteSpells[25];
                    break;
                case 17:
                    imgInfoSpells.sprite = spriteSpells[22];
                    break;
                case 18:
                    imgInfoSpells.sprite = spriteSpells[20];
                    break;
                case 19:
                    imgInfoSpells.sprite = spriteSpells[40];
                    break;
                case 20:
                    imgInfoSpells.sprite = spriteSpells[9];
                    break;
                case 21:
                    imgInfoSpells.sprite = spriteSpells[32];
                    break;
                case 22:
                    imgInfoSpells.sprite = spriteSpells[35];
                    break;
                case 23:
                    imgInfoSpells.sprite = spriteSpells[27];
                    break;
                case 24:
                    imgInfoSpells.sprite = spriteSpells[23];
                    break;
                case 9:
                    imgInfoSpells.sprite = spriteSpells[3];
                    break;
                case 10:
                    imgInfoSpells.sprite = spriteSpells[2];
                    break;
                case 11:
                    imgInfoSpells.sprite = spriteSpells[1];
                    break;
                case 12:
                    imgInfoSpells.sprite = spriteSpells[4];
                    break;
                case 13:
                    imgInfoSpells.sprite = spriteSpells[51];
                    break;
                case 14:
                    imgInfoSpells.sprite = spriteSpells[54];
                    break;
                case 15:
                    imgInfoSpells.sprite = spriteSpells[49];
                    break;
                case 16:
                    imgInfoSpells.sprite = spriteSpells[60];
                    break;
                case 29:
                    imgInfoSpells.sprite = spriteSpells[47];
                    break;
                case 30:
                    imgInfoSpells.sprite = spriteSpells[55];
                    break;
                case 31:
                    imgInfoSpells.sprite = spriteSpells[57];
                    break;
                case 32:
                    imgInfoSpells.sprite = spriteSpells[22];
                    break;
                case 33:
                    imgInfoSpells.sprite = spriteSpells[45];
                    break;
                // An ally id outside 1 to 33 writes no sprite, so imgInfoSpells keeps the picture
                // of the last spell shown.
                default:
                    break;
            }
        }
        // Slot 1 repeats the slot 0 steps for the ally's second spell, reading LevelSpell2 for the
        // marker and IdSpell2 for the lookup and the patch case. This is a separate if rather than
        // else-if, so it is tested even after slot 0 ran. Slot holds a single value, however, so
        // at most one block runs per call.
        if (slot == 1)
        {
            // The second spell's level selects the marker the same way: level 1 lights marcaLvl[0]
            // and level 5 lights marcaLvl[4], each after hiding all of them. A level of 0 or 6
            // leaves the old marker in place.
            switch (ally.LevelSpell2)
            {
                case 1:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    // Lighting index 0 for level 1 lines this marker up with column 0 of the
                    // table, the column that holds the base figures.
                    marcaLvl[0].SetActive(true);
                    break;
                case 2:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[1].SetActive(true);
                break;
                    case 3:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[2].SetActive(true);
                break;
                    case 4:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[3].SetActive(true);
                break;
                    case 5:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[4].SetActive(true);
                break;
                default:
                    break;
            }
            // Looks up IdSpell2 and takes the first spell in InitManager.spellRoster with that Id.
            // If IdSpell2 equals IdSpell1, slots 0 and 1 show the same text, stats and range. They
            // then differ only in the picture sprite, which comes from the ally id and the slot.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell2).FirstOrDefault();
            // Same language rule as slot 0: Spanish reads Nombre and Descripcion, and any other
            // system language reads Name and Description.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
                case SystemLanguage.Spanish:
                    textNombreSpell.text = spell.Nombre;
                    textDescripcionSpell.text = spell.Descripcion;
                    break;
                default:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
            }
            // Builds the second spell's table from roster values. After this loop, columns 1 to 4
            // carry only accuracy and, for a nonzero Damage, the per-level damage; every other
            // cell there is "-". With a roster Critical of 3 and Healing of 0, the critical row
            // reads 3, -, -, -, - and the healing row -, -, -, -, -.
            for(int i = 0; i< textAcc.Length;i++)
            {
                // Accuracy is never dashed, unlike critical and the other rows. A roster Accuracy
                // of 90 shows 90 in all five columns until a patch case rewrites the row.
                textAcc[i].text = spell.Accuracy.ToString();
                textCrit[i].text = spell.Critical.ToString();
                textDmg[i].text = spell.Damage.ToString();
                textHeal[i].text = spell.Healing.ToString();
                textBoost[i].text = spell.Boosting.ToString();
                textDebuff[i].text = spell.Debuff.ToString();
                textStateAcc[i].text = spell.StateAcc.ToString();
                textStatDmg[i].text = spell.StateDmg.ToString();
                textStateTurns[i].text = spell.turnsState.ToString();
                if (i > 0 && textCrit[i].text == textCrit[0].text)textCrit[i].text = "-";
                // With a roster Damage of 0 the whole damage row becomes dashes, and the offset
                // switch leaves it that way. With Damage 40, column 0 keeps "40", and columns 1 to
                // 4 pass through "-" before the switch gives them 45, 50, 55, 60.
                if (textDmg[i].text == "0" || i > 0 && textDmg[i].text == textDmg[0].text)textDmg[i].text = "-";
                if (textHeal[i].text == "0" || i > 0 && textHeal[i].text == textHeal[0].text)textHeal[i].text = "-";
                if (textBoost[i].text == "0" || i > 0 && textBoost[i].text == textBoost[0].text)textBoost[i].text = "-";
                if (textDebuff[i].text == "0" || i > 0 && textDebuff[i].text == textDebuff[0].text)textDebuff[i].text = "-";
                if (textStateAcc[i].text == "0" || i > 0 && textStateAcc[i].text == textStateAcc[0].text)textStateAcc[i].text = "-";
                if (textStatDmg[i].text == "0" || i > 0 && textStatDmg[i].text == textStatDmg[0].text)textStatDmg[i].text = "-";
                if (textStateTurns[i].text == "0" || i > 0 && textStateTurns[i].text == textStateTurns[0].text)textStateTurns[i].text = "-";

                // The offsets are a fixed 5 per level, the same for every spell and every slot. A
                // damage figure of its own for a spell can only come from the patch switch, which
                // writes column 0 alone.
                switch (i)
                {
                    case 1:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 5).ToString();
                        break;
                        case 2:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 10).ToString();
                        break;
                        case 3:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 15).ToString();
                        break;
                        case 4:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 20).ToString();
                        break;
                }
            }
            // Patch table for the second spell, keyed by IdSpell2. The values are string literals,
            // shown exactly as written and never compared with the roster Spell fields read in the
            // loop above.
            switch (ally.IdSpell2)
            {
                case 1:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 2:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 3:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 4:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "50";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 5:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 6:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                case 7:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 8:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                case 9:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 10:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 11:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 12:
                    textAcc[0].text = "95";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "5";
                    textAcc[3].text = "110";
                    textCrit[3].text = "6";
                    textAcc[4].text = "115";
                    textCrit[4].text = "7";
                    break;
                case 13:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                case 14:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "40";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 15:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 16:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                case 17:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                case 18:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                case 19:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 20:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "3";
                    textAcc[2].text = "105";
                    textCrit[2].text = "4";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                case 21:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "20";
                    textDebuff[0].text = "20";
                    textAcc[1].text = "105";
                    textBoost[1].text = "22";
                    textDebuff[1].text = "22";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textDebuff[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textDebuff[3].text = "27";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    textDebuff[4].text = "30";
                    break;
                case 22:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "1";
                    textAcc[4].text = "115";
                    textCrit[4].text = "2";
                    break;
                case 23:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                case 24:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textHeal[4].text = "5";
                    break;
                case 25:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                case 26:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "20";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "20";
                    break;
                // Spell 27 gets accuracy 85 to 105, critical 0, 1, -, -, 2, damage 60 and state
                // accuracy 60, 62, 64, 66, 70. That is spell 2's layout with lower accuracy and
                // higher damage.
                case 27:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                // Spell 28 gets accuracy 85 to 105, critical 2, -, 3, -, 4 and damage 60. Spell 14
                // has the same accuracy and critical rows with damage 40.
                case 28:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                // Spell 29 gets accuracy 85 to 105, critical 0, 1, -, 2, 3, damage 10, debuff 10,
                // 12, 15, 17, 20 and state turns 2. Compared with spell 26 it also sets a critical
                // in column 4.
                case 29:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "90";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "100";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textDebuff[4].text = "20";
                    textCrit[4].text = "3";
                    break;
                // Spell 30 gets accuracy 85 to 105, critical 2, -, -, 3, 4 and damage 70.
                case 30:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "70";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                // Spell 31 gets accuracy 90 to 110, critical 4, 5, -, 6, 7 and damage 100.
                case 31:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                // Spell 32 gets accuracy 90 to 110, critical 0, -, 1, 3, -, damage 70, state turns
                // 2, state damage 2, 3, -, -, 4 and state accuracy 70 to 80. It differs from spell
                // 10 in accuracy and in having two state turns instead of three.
                case 32:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 33 gets accuracy 90 to 110, critical 2, -, 3, 4, 5 and damage 100.
                case 33:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "3";
                    textAcc[3].text = "105";
                    textCrit[3].text = "4";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                // Spell 34 mixes damage and healing: accuracy 100 to 120, critical 0, -, 2, -, 3,
                // damage 35 and healing 2, 3, -, 4, 5. Its damage columns 1 to 4 still come from
                // roster Damage plus the offsets.
                case 34:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "35";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "5";
                    break;
                // Spell 35 gets accuracy 90 to 110, critical 0, 1, -, 2, -, damage 60 and state
                // turns 3. It also sets state damage 2, -, 3, -, 4 and state accuracy 70 to 80.
                case 35:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "3";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "4";
                    break;
                // Spell 36 shares spell 9's figures: accuracy 100 to 120, critical 0 and debuff
                // 15, 17, 20, 22, 25.
                case 36:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                // Spell 37 gets accuracy 95 to 115, critical 0, -, 1, 3, -, damage 70 and state
                // turns 3. It also sets state damage 2, 3, -, -, 4 and state accuracy 70 to 80.
                case 37:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "100";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "105";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "115";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 38 has exactly spell 2's figures: damage 40, state accuracy 60 to 70 and
                // critical 0, 1, -, -, 2.
                case 38:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                // Spell 39 gets accuracy 100 to 120, critical 0, boost 10, 12, 14, 17, 20 and
                // state turns 2. That is a flatter boost curve than spell 3's 10 to 30.
                case 39:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "12";
                    textAcc[2].text = "110";
                    textBoost[2].text = "14";
                    textAcc[3].text = "115";
                    textBoost[3].text = "17";
                    textAcc[4].text = "120";
                    textBoost[4].text = "20";
                    break;
                // Spell 40 has exactly spell 1's figures: accuracy 95 to 115, critical 0, -, 1, 2,
                // 3 and damage 100.
                case 40:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                // Spell 41 gets accuracy 90 to 110, critical 0, 1, -, 2, 3 and damage 60.
                case 41:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                // Spell 42 gets accuracy 90 to 110, critical 5, -, 6, -, 8 and damage 105.
                case 42:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                // Spell 43 gets accuracy 85 to 105, critical 3, 4, 5, -, 6 and damage 50.
                case 43:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "4";
                    textAcc[2].text = "95";
                    textCrit[2].text = "5";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "6";
                    break;
                // Spell 44 gets accuracy 80 to 100, critical 2, -, 3, 4, 5 and damage 55.
                case 44:
                    textAcc[0].text = "80";
                    textCrit[0].text = "2";
                    textDmg[0].text = "55";
                    textAcc[1].text = "85";
                    textAcc[2].text = "90";
                    textCrit[2].text = "3";
                    textAcc[3].text = "95";
                    textCrit[3].text = "4";
                    textAcc[4].text = "100";
                    textCrit[4].text = "5";
                    break;
                // Spell 45 gets accuracy 95 to 115, critical 5, -, 6, 7, 8 and damage 100.
                case 45:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "6";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                // Spell 46 gets accuracy 80 to 100, critical 0, -, 1, 3, -, damage 60, state turns
                // 3, state damage 3, 4, -, -, 5 and state accuracy 70 to 80. That is spell 5 with
                // one more point of state damage at each patched level.
                case 46:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "3";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "4";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "5";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 47 is spell 2's table with damage 45 instead of 40.
                case 47:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                // Spell 48 gets accuracy 90 to 110, critical 2, 3, 4, -, 5 and damage 80. It
                // shares its critical row with spells 11, 20 and 59.
                case 48:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                // Spell 49 has spell 9's debuff row of 15 to 25, plus state turns 2 in column 0.
                case 49:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                // Spell 50 gets accuracy 95 to 115, critical 0, -, 1, 2, 4 and damage 100.
                case 50:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "4";
                    break;
                // Spell 51 gets accuracy 85 to 105, critical 0, 1, -, 2, 3 and damage 60.
                case 51:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textCrit[4].text = "3";
                    break;
                // Spell 52 has exactly spell 3's figures, boost 10 to 30 and state turns 2. Unlike
                // spell 3, it is on the self list below.
                case 52:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 53:
                    textAcc[0].text = "90";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "7";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "9";
                    break;
                case 54:
                    textAcc[0].text = "85";
                    textCrit[0].text = "4";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "5";
                    textAcc[2].text = "95";
                    textCrit[2].text = "6";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                case 55:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "20";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    break;
                case 56:
                    textAcc[0].text = "95";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "100";
                    textCrit[1].text = "7";
                    textAcc[2].text = "105";
                    textCrit[2].text = "8";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "9";
                    break;
                case 57:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "65";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "5";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "6";
                    textStateAcc[4].text = "80";
                    break;
                case 58:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "17";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "22";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "25";
                    break;
                case 59:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "90";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 60:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textHeal[0].text = "10";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textHeal[1].text = "11";
                    textAcc[2].text = "95";
                    textHeal[2].text = "12";
                    textAcc[3].text = "100";
                    textHeal[3].text = "13";
                    textAcc[4].text = "105";
                    textHeal[4].text = "14";
                    break;
                case 61:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textHeal[0].text = "3";
                    textAcc[1].text = "105";
                    textHeal[1].text = "4";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "5";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "6";
                    break;
                case 62:
                    textAcc[0].text = "90";
                    textCrit[0].text = "8";
                    textDmg[0].text = "120";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "9";
                    textAcc[3].text = "105";
                    textCrit[3].text = "10";
                    textAcc[4].text = "110";
                    textCrit[4].text = "12";
                    break;
                case 63:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "7";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "8";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "9";
                    textStateAcc[4].text = "80";
                    break;
                case 64:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "75";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 65:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "3";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                case 66:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "70";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 67:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 68:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textAcc[1].text = "100";
                    textCrit[1].text = "1";
                    textAcc[2].text = "105";
                    textCrit[2].text = "2";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 69:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "4";
                    textAcc[1].text = "105";
                    textHeal[1].text = "5";
                    textAcc[2].text = "110";
                    textHeal[2].text = "6";
                    textAcc[3].text = "115";
                    textHeal[3].text = "7";
                    textAcc[4].text = "120";
                    textHeal[4].text = "8";
                    break;
                case 70:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "32";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "35";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "37";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "40";
                    textCrit[4].text = "2";
                    break;
                case 71:
                    textAcc[0].text = "95";
                    textCrit[0].text = "7";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "8";
                    textAcc[2].text = "105";
                    textCrit[2].text = "9";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "12";
                    break;
                case 72:
                    textAcc[0].text = "90";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "4";
                    textAcc[2].text = "100";
                    textCrit[2].text = "5";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 73:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "200";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textCrit[2].text = "2";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "4";
                    break;
                case 74:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "4";
                    textAcc[3].text = "100";
                    textCrit[3].text = "5";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                case 75:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textBoost[0].text = "15";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textBoost[1].text = "20";
                    textAcc[2].text = "105";
                    textBoost[2].text = "25";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textBoost[3].text = "30";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    textBoost[4].text = "35";
                    break;
                case 76:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "85";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
            }
            // The second spell's RangeType indexes attackRangeSprites directly, as in slot 0.
            attackRangeImage.sprite = attackRangeSprites[spell.RangeType];
            // Same RangeIndicators encoding as slot 0. For example, a value of 5 lights indices 1
            // and 2 and hides 0 and 3.
            switch(spell.RangeIndicators)
            {
                case 0:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 1:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 2:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 3:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 4:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 5:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 6:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 7:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 8:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 9:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    // As in slot 0, activeTurn 1 lights index 2 and activeTurn 2 lights index 1.
                    case 10:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    attackRangeIndicators[3-TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:
                    break;
            }
            // The same five spell ids select the self object. Because the check reads spell.Id, a
            // spell on the list behaves the same whichever slot holds it.
            if (spell.Id == 18 || spell.Id == 21 || spell.Id == 25 || spell.Id == 52 || spell.Id == 55)
            {
                self.SetActive(true);
                rangeIndicators.SetActive(false);
            }
            else
            {
                self.SetActive(false);
                rangeIndicators.SetActive(true);
            }
            // The second slot's picture table, with entries separate from slot 0's. Ally 2 shows
            // spriteSpells[39] here but [17] in slot 0, while ally 27 shows [17] in both slots.
            switch (ally.Id)
            {
                case 1:
                    imgInfoSpells.sprite = spriteSpells[19];
                    break;
                case 2:
                    imgInfoSpells.sprite = spriteSpells[39];
                    break;
                case 3:
                    imgInfoSpells.sprite = spriteSpells[37];
                    break;
                case 4:
                    imgInfoSpells.sprite = spriteSpells[26];
                    break;
                case 5:
                    imgInfoSpells.sprite = spriteSpells[21];
                    break;
                case 6:
                    imgInfoSpells.sprite = spriteSpells[33];
                    break;
                case 7:
                    imgInfoSpells.sprite = spriteSpells[36];
                    break;
                case 8:
                    imgInfoSpells.sprite = spriteSpells[16];
                    break;
                // Allies 4 and 25 share spriteSpells[26] in this slot, and allies 8, 12, 24 and 26
                // all share [16].
                case 25:
                    imgInfoSpells.sprite = spriteSpells[26];
                    break;
                case 26:
                    imgInfoSpells.sprite = spriteSpells[16];
                    break;

                case 27:
                    imgInfoSpells.sprite = spriteSpells[17];
                    break;
                case 28:
                    imgInfoSpells.sprite = spriteSpells[67];
                    break;
                case 17:
                    imgInfoSpells.sprite = spriteSpells[30];
                    break;
                case 18:
                    imgInfoSpells.sprite = spriteSpells[39];
                    break;
                case 19:
                    imgInfoSpells.sprite = spriteSpells[37];
                    break;
                case 20:
                    imgInfoSpells.sprite = spriteSpells[34];
                    break;
                case 21:
                    imgInfoSpells.sprite = spriteSpells[21];
                    break;
                case 22:
                    imgInfoSpells.sprite = spriteSpells[33];
                    break;
                case 23:
                    imgInfoSpells.sprite = spriteSpells[41];
                    break;
                case 24:
                    imgInfoSpells.sprite = spriteSpells[16];
                    break;
                case 9:
                    imgInfoSpells.sprite = spriteSpells[65];
                    break;
                case 10:
                    imgInfoSpells.sprite = spriteSpells[63];
                    break;
                case 11:
                    imgInfoSpells.sprite = spriteSpells[9];
                    break;
                case 12:
                    imgInfoSpells.sprite = spriteSpells[16];
                    break;
                case 13:
                    imgInfoSpells.sprite = spriteSpells[52];
                    break;
                case 14:
                    imgInfoSpells.sprite = spriteSpells[59];
                    break;
                case 15:
                    imgInfoSpells.sprite = spriteSpells[35];
                    break;
                case 16:
                    imgInfoSpells.sprite = spriteSpells[62];
                    break;
                case 29:
                    imgInfoSpells.sprite = spriteSpells[61];
                    break;
                case 30:
                    imgInfoSpells.sprite = spriteSpells[58];
                    break;
                case 31:
                    imgInfoSpells.sprite = spriteSpells[42];
                    break;
                case 32:
                    imgInfoSpells.sprite = spriteSpells[27];
                    break;
                case 33:
                    imgInfoSpells.sprite = spriteSpells[56];
                    break;
                // Ally ids outside 1 to 33 leave the previous picture in place.
                default:
                    break;
            }
        }
        // Slot 2 repeats the same steps for the third spell, using LevelSpell3 and IdSpell3. After
        // this block the method returns, and the spell widgets have been rewritten only if slot
        // was 0, 1 or 2.
        if (slot == 2)
        {
            // Third spell's level; level 2, for example, hides every marker and lights
            // marcaLvl[1].
            switch (ally.LevelSpell3)
            {
                case 1:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[0].SetActive(true);
                    break;
                case 2:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[1].SetActive(true);
                break;
                    case 3:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[2].SetActive(true);
                break;
                    case 4:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[3].SetActive(true);
                break;
                    case 5:
                    for (int i = 0; i <  marcaLvl.Length;i++)
                    {
                        marcaLvl[i].SetActive(false);
                    }
                    marcaLvl[4].SetActive(true);
                break;
                // A level outside 1 to 5 leaves the markers as they were.
                default:
                    break;
            }
            // Looks up IdSpell3, taking the first spell in InitManager.spellRoster with that Id.
            // Every widget below reads from this object or from the case keyed by IdSpell3.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == ally.IdSpell3).FirstOrDefault();
            // Spanish reads Nombre and Descripcion; English and all other languages read Name and
            // Description.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.English:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
                case SystemLanguage.Spanish:
                    textNombreSpell.text = spell.Nombre;
                    textDescripcionSpell.text = spell.Descripcion;
                    break;
                default:
                    textNombreSpell.text = spell.Name;
                    textDescripcionSpell.text = spell.Description;
                    break;
            }
            // Same table build as the other slots. With roster Accuracy 85, Critical 2, Damage 50
            // and Debuff 0, the loop gives accuracy 85 in every column, critical 2, -, -, -, - and
            // damage 50, 55, 60, 65, 70. The debuff row becomes all dashes.
            for(int i = 0; i< textAcc.Length;i++)
            {
                textAcc[i].text = spell.Accuracy.ToString();
                textCrit[i].text = spell.Critical.ToString();
                textDmg[i].text = spell.Damage.ToString();
                textHeal[i].text = spell.Healing.ToString();
                textBoost[i].text = spell.Boosting.ToString();
                textDebuff[i].text = spell.Debuff.ToString();
                textStateAcc[i].text = spell.StateAcc.ToString();
                textStatDmg[i].text = spell.StateDmg.ToString();
                textStateTurns[i].text = spell.turnsState.ToString();
                // Column 0 critical is never dashed, so a roster Critical of 0 still shows "0"
                // there.
                if (i > 0 && textCrit[i].text == textCrit[0].text)textCrit[i].text = "-";
                // The damage dash runs before the offset switch. When Damage is nonzero, the dash
                // is only a passing state for columns 1 to 4.
                if (textDmg[i].text == "0" || i > 0 && textDmg[i].text == textDmg[0].text)textDmg[i].text = "-";
                if (textHeal[i].text == "0" || i > 0 && textHeal[i].text == textHeal[0].text)textHeal[i].text = "-";
                if (textBoost[i].text == "0" || i > 0 && textBoost[i].text == textBoost[0].text)textBoost[i].text = "-";
                if (textDebuff[i].text == "0" || i > 0 && textDebuff[i].text == textDebuff[0].text)textDebuff[i].text = "-";
                if (textStateAcc[i].text == "0" || i > 0 && textStateAcc[i].text == textStateAcc[0].text)textStateAcc[i].text = "-";
                if (textStatDmg[i].text == "0" || i > 0 && textStatDmg[i].text == textStatDmg[0].text)textStatDmg[i].text = "-";
                if (textStateTurns[i].text == "0" || i > 0 && textStateTurns[i].text == textStateTurns[0].text)textStateTurns[i].text = "-";

                // Offsets of 5, 10, 15 and 20 for columns 1 to 4, applied only when roster Damage
                // is nonzero.
                switch (i)
                {
                    case 1:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 5).ToString();
                        break;
                        case 2:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 10).ToString();
                        break;
                        case 3:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 15).ToString();
                        break;
                        case 4:
                        if (spell.Damage != 0)textDmg[i].text = (spell.Damage + 20).ToString();
                        break;
                }
            }
            // Patch table for the third spell, keyed by IdSpell3. Cells a case does not name keep
            // the loop's values or dashes.
            switch (ally.IdSpell3)
            {
                case 1:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 2:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 3:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                case 4:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "50";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 5:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 6:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                case 7:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 8:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                case 9:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 10:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 11:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 12:
                    textAcc[0].text = "95";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "5";
                    textAcc[3].text = "110";
                    textCrit[3].text = "6";
                    textAcc[4].text = "115";
                    textCrit[4].text = "7";
                    break;
                case 13:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                case 14:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "40";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 15:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 16:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                case 17:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "5";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "6";
                    break;
                case 18:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                case 19:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 20:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "3";
                    textAcc[2].text = "105";
                    textCrit[2].text = "4";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                case 21:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "20";
                    textDebuff[0].text = "20";
                    textAcc[1].text = "105";
                    textBoost[1].text = "22";
                    textDebuff[1].text = "22";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textDebuff[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textDebuff[3].text = "27";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    textDebuff[4].text = "30";
                    break;
                case 22:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textAcc[3].text = "110";
                    textCrit[3].text = "1";
                    textAcc[4].text = "115";
                    textCrit[4].text = "2";
                    break;
                case 23:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "5";
                    textAcc[1].text = "105";
                    textHeal[1].text = "6";
                    textAcc[2].text = "110";
                    textHeal[2].text = "7";
                    textAcc[3].text = "115";
                    textHeal[3].text = "8";
                    textAcc[4].text = "120";
                    textHeal[4].text = "9";
                    break;
                case 24:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textHeal[4].text = "5";
                    break;
                case 25:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textAcc[1].text = "105";
                    textBoost[1].text = "17";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "22";
                    textAcc[4].text = "120";
                    textBoost[4].text = "25";
                    break;
                case 26:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "20";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "20";
                    break;
                case 27:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 28:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "3";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 29:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textDebuff[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "90";
                    textDebuff[1].text = "12";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textDebuff[2].text = "15";
                    textAcc[3].text = "100";
                    textDebuff[3].text = "17";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textDebuff[4].text = "20";
                    textCrit[4].text = "3";
                    break;
                case 30:
                    textAcc[0].text = "85";
                    textCrit[0].text = "2";
                    textDmg[0].text = "70";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textCrit[4].text = "4";
                    break;
                case 31:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                case 32:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "110";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 33:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "3";
                    textAcc[3].text = "105";
                    textCrit[3].text = "4";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 34:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "35";
                    textHeal[0].text = "2";
                    textAcc[1].text = "105";
                    textHeal[1].text = "3";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "4";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "5";
                    break;
                case 35:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "72";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "74";
                    textStatDmg[2].text = "3";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "80";
                    textStatDmg[4].text = "4";
                    break;
                case 36:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 37:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "100";
                    textStatDmg[1].text = "3";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "105";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "115";
                    textStatDmg[4].text = "4";
                    textStateAcc[4].text = "80";
                    break;
                case 38:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "40";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 39:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "12";
                    textAcc[2].text = "110";
                    textBoost[2].text = "14";
                    textAcc[3].text = "115";
                    textBoost[3].text = "17";
                    textAcc[4].text = "120";
                    textBoost[4].text = "20";
                    break;
                case 40:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                case 41:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                case 42:
                    textAcc[0].text = "90";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
                case 43:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "4";
                    textAcc[2].text = "95";
                    textCrit[2].text = "5";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "6";
                    break;
                case 44:
                    textAcc[0].text = "80";
                    textCrit[0].text = "2";
                    textDmg[0].text = "55";
                    textAcc[1].text = "85";
                    textAcc[2].text = "90";
                    textCrit[2].text = "3";
                    textAcc[3].text = "95";
                    textCrit[3].text = "4";
                    textAcc[4].text = "100";
                    textCrit[4].text = "5";
                    break;
                case 45:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "6";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    break;
                case 46:
                    textAcc[0].text = "80";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "3";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "85";
                    textStatDmg[1].text = "4";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "90";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "95";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "100";
                    textStatDmg[4].text = "5";
                    textStateAcc[4].text = "80";
                    break;
                case 47:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textStateAcc[0].text = "60";
                    textAcc[1].text = "95";
                    textStateAcc[1].text = "62";
                    textCrit[1].text = "1"; 
                    textAcc[2].text = "100";
                    textStateAcc[2].text = "64";
                    textAcc[3].text = "105";
                    textStateAcc[3].text = "66";
                    textAcc[4].text = "110";
                    textStateAcc[4].text = "70";
                    textCrit[4].text = "2";
                    break;
                case 48:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                case 49:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textDebuff[1].text = "17";
                    textAcc[2].text = "110";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "115";
                    textDebuff[3].text = "22";
                    textAcc[4].text = "120";
                    textDebuff[4].text = "25";
                    break;
                case 50:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "1";
                    textAcc[3].text = "110";
                    textCrit[3].text = "2";
                    textAcc[4].text = "115";
                    textCrit[4].text = "4";
                    break;
                case 51:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textAcc[1].text = "90";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textAcc[3].text = "100";
                    textCrit[3].text = "2";
                    textAcc[4].text = "105";
                    textCrit[4].text = "3";
                    break;
                case 52:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                // Spell 53 gets accuracy 90 to 110, critical 6, -, 7, -, 9 and damage 110. Columns
                // 1 and 3 show dashes because the case skips them.
                case 53:
                    textAcc[0].text = "90";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "7";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "9";
                    break;
                // Spell 54 gets accuracy 85 to 105, critical 4, 5, 6, -, 7 and damage 50. Spell 43
                // has the same layout one critical point lower.
                case 54:
                    textAcc[0].text = "85";
                    textCrit[0].text = "4";
                    textDmg[0].text = "50";
                    textAcc[1].text = "90";
                    textCrit[1].text = "5";
                    textAcc[2].text = "95";
                    textCrit[2].text = "6";
                    textAcc[3].text = "100";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                // Spell 55 gets accuracy 100 to 120, critical 0, boost 15, 20, 25, 30, 35 and
                // state turns 2. Its boost rises 5 per level, and it is the last id on the self
                // list.
                case 55:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "20";
                    textAcc[2].text = "110";
                    textBoost[2].text = "25";
                    textAcc[3].text = "115";
                    textBoost[3].text = "30";
                    textAcc[4].text = "120";
                    textBoost[4].text = "35";
                    break;
                // Spell 56 gets accuracy 95 to 115, critical 6, 7, 8, -, 9 and damage 110.
                case 56:
                    textAcc[0].text = "95";
                    textCrit[0].text = "6";
                    textDmg[0].text = "110";
                    textAcc[1].text = "100";
                    textCrit[1].text = "7";
                    textAcc[2].text = "105";
                    textCrit[2].text = "8";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "9";
                    break;
                // Spell 57 gets accuracy 85 to 105, critical 0, -, 1, 3, -, damage 65 and state
                // turns 3. It also sets state damage 4, 5, -, -, 6 and state accuracy 70 to 80.
                case 57:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "65";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "4";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "5";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "6";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 58 gets accuracy 90 to 110, critical 0, 1, -, 2, -, damage 45, debuff 15,
                // 17, 20, 22, 25 and state turns 2. That is spell 26's critical layout with spell
                // 9's debuff row.
                case 58:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textDebuff[0].text = "15";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "95";
                    textDebuff[1].text = "17";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textDebuff[2].text = "20";
                    textAcc[3].text = "105";
                    textDebuff[3].text = "22";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textDebuff[4].text = "25";
                    break;
                // Spell 59 gets accuracy 90 to 110, critical 2, 3, 4, -, 5 and damage 90.
                case 59:
                    textAcc[0].text = "90";
                    textCrit[0].text = "2";
                    textDmg[0].text = "90";
                    textAcc[1].text = "95";
                    textCrit[1].text = "3";
                    textAcc[2].text = "100";
                    textCrit[2].text = "4";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "5";
                    break;
                // Spell 60's accuracy reads 90, 90, 95, 100, 105. The patch runs after the dash
                // pass, so column 1 shows "90" rather than a dash even though it equals column 0.
                // It also gets critical 0, healing 10 to 14, and in column 0 state turns 2, state
                // damage 2 and state accuracy 30.
                case 60:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textHeal[0].text = "10";
                    textStateTurns[0].text = "2";
                    textStatDmg[0].text = "2";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textHeal[1].text = "11";
                    textAcc[2].text = "95";
                    textHeal[2].text = "12";
                    textAcc[3].text = "100";
                    textHeal[3].text = "13";
                    textAcc[4].text = "105";
                    textHeal[4].text = "14";
                    break;
                // Spell 61 gets accuracy 100 to 120, critical 0, -, 2, -, 3, damage 45 and healing
                // 3, 4, -, 5, 6. That is spell 34's layout with one more point of healing and ten
                // more of damage.
                case 61:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textDmg[0].text = "45";
                    textHeal[0].text = "3";
                    textAcc[1].text = "105";
                    textHeal[1].text = "4";
                    textAcc[2].text = "110";
                    textCrit[2].text = "2";
                    textAcc[3].text = "115";
                    textHeal[3].text = "5";
                    textAcc[4].text = "120";
                    textCrit[4].text = "3";
                    textHeal[4].text = "6";
                    break;
                // Spell 62 gets accuracy 90 to 110, critical 8, -, 9, 10, 12 and damage 120.
                case 62:
                    textAcc[0].text = "90";
                    textCrit[0].text = "8";
                    textDmg[0].text = "120";
                    textAcc[1].text = "95";
                    textAcc[2].text = "100";
                    textCrit[2].text = "9";
                    textAcc[3].text = "105";
                    textCrit[3].text = "10";
                    textAcc[4].text = "110";
                    textCrit[4].text = "12";
                    break;
                // Spell 63 gets accuracy 85 to 105, critical 0, -, 1, 3, -, damage 60 and state
                // turns 3. It also sets state damage 7, 8, -, -, 9 and state accuracy 70 to 80.
                case 63:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "60";
                    textStateTurns[0].text = "3";
                    textStatDmg[0].text = "7";
                    textStateAcc[0].text = "70";
                    textAcc[1].text = "90";
                    textStatDmg[1].text = "8";
                    textStateAcc[1].text = "72";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "74";
                    textCrit[2].text = "1";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "76";
                    textCrit[3].text = "3";
                    textAcc[4].text = "105";
                    textStatDmg[4].text = "9";
                    textStateAcc[4].text = "80";
                    break;
                // Spell 64 gets accuracy 90 to 110, critical 0, 1, -, 2, 3 and damage 75.
                case 64:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "75";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textAcc[3].text = "105";
                    textCrit[3].text = "2";
                    textAcc[4].text = "110";
                    textCrit[4].text = "3";
                    break;
                // Spell 65 gets accuracy 95 to 115, critical 2, -, 3, -, 5 and damage 100.
                case 65:
                    textAcc[0].text = "95";
                    textCrit[0].text = "2";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textAcc[2].text = "105";
                    textCrit[2].text = "3";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "5";
                    break;
                // Spell 66 gets accuracy 90 to 110, critical 4, 5, 6, -, 7 and damage 70.
                case 66:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "70";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                // Spell 67 has spell 3's figures again: boost 10 to 30, state turns 2 and accuracy
                // 100 to 120.
                case 67:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textBoost[0].text = "10";
                    textStateTurns[0].text = "2";
                    textAcc[1].text = "105";
                    textBoost[1].text = "15";
                    textAcc[2].text = "110";
                    textBoost[2].text = "20";
                    textAcc[3].text = "115";
                    textBoost[3].text = "25";
                    textAcc[4].text = "120";
                    textBoost[4].text = "30";
                    break;
                // Spell 68 gets accuracy 95 to 115, critical 0, 1, 2, -, 3 and damage 70.
                case 68:
                    textAcc[0].text = "95";
                    textCrit[0].text = "0";
                    textDmg[0].text = "70";
                    textAcc[1].text = "100";
                    textCrit[1].text = "1";
                    textAcc[2].text = "105";
                    textCrit[2].text = "2";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "3";
                    break;
                // Spell 69 gets accuracy 100 to 120, critical 0 and healing 4, 5, 6, 7, 8.
                case 69:
                    textAcc[0].text = "100";
                    textCrit[0].text = "0";
                    textHeal[0].text = "4";
                    textAcc[1].text = "105";
                    textHeal[1].text = "5";
                    textAcc[2].text = "110";
                    textHeal[2].text = "6";
                    textAcc[3].text = "115";
                    textHeal[3].text = "7";
                    textAcc[4].text = "120";
                    textHeal[4].text = "8";
                    break;
                // Spell 70 gets accuracy 85 to 105, critical 0, 1, -, -, 2, damage 10 and state
                // accuracy 30, 32, 35, 37, 40.
                case 70:
                    textAcc[0].text = "85";
                    textCrit[0].text = "0";
                    textDmg[0].text = "10";
                    textStateAcc[0].text = "30";
                    textAcc[1].text = "90";
                    textStateAcc[1].text = "32";
                    textCrit[1].text = "1";
                    textAcc[2].text = "95";
                    textStateAcc[2].text = "35";
                    textAcc[3].text = "100";
                    textStateAcc[3].text = "37";
                    textAcc[4].text = "105";
                    textStateAcc[4].text = "40";
                    textCrit[4].text = "2";
                    break;
                // Spell 71 gets accuracy 95 to 115, critical 7, 8, 9, -, 12 and damage 100.
                case 71:
                    textAcc[0].text = "95";
                    textCrit[0].text = "7";
                    textDmg[0].text = "100";
                    textAcc[1].text = "100";
                    textCrit[1].text = "8";
                    textAcc[2].text = "105";
                    textCrit[2].text = "9";
                    textAcc[3].text = "110";
                    textAcc[4].text = "115";
                    textCrit[4].text = "12";
                    break;
                // Spell 72 writes all five critical columns, 3, 4, 5, 6, 7, so no critical dash
                // remains. It also gets accuracy 90 to 110 and damage 80.
                case 72:
                    textAcc[0].text = "90";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "95";
                    textCrit[1].text = "4";
                    textAcc[2].text = "100";
                    textCrit[2].text = "5";
                    textAcc[3].text = "105";
                    textCrit[3].text = "6";
                    textAcc[4].text = "110";
                    textCrit[4].text = "7";
                    break;
                // Spell 73 gets accuracy 90 to 110, critical 0, 1, 2, -, 4 and damage 200 in
                // column 0. Columns 1 to 4 of its damage row still come from roster Damage plus
                // the offsets.
                case 73:
                    textAcc[0].text = "90";
                    textCrit[0].text = "0";
                    textDmg[0].text = "200";
                    textAcc[1].text = "95";
                    textCrit[1].text = "1";
                    textAcc[2].text = "100";
                    textCrit[2].text = "2";
                    textAcc[3].text = "105";
                    textAcc[4].text = "110";
                    textCrit[4].text = "4";
                    break;
                // Spell 74 gets accuracy 85 to 105, critical 3, -, 4, 5, 7 and damage 80.
                case 74:
                    textAcc[0].text = "85";
                    textCrit[0].text = "3";
                    textDmg[0].text = "80";
                    textAcc[1].text = "90";
                    textAcc[2].text = "95";
                    textCrit[2].text = "4";
                    textAcc[3].text = "100";
                    textCrit[3].text = "5";
                    textAcc[4].text = "105";
                    textCrit[4].text = "7";
                    break;
                // Spell 75 gets accuracy 95 to 115, critical 5, 6, -, 7, 8, damage 105 and boost
                // 15, 20, 25, 30, 35.
                case 75:
                    textAcc[0].text = "95";
                    textCrit[0].text = "5";
                    textDmg[0].text = "105";
                    textBoost[0].text = "15";
                    textAcc[1].text = "100";
                    textCrit[1].text = "6";
                    textBoost[1].text = "20";
                    textAcc[2].text = "105";
                    textBoost[2].text = "25";
                    textAcc[3].text = "110";
                    textCrit[3].text = "7";
                    textBoost[3].text = "30";
                    textAcc[4].text = "115";
                    textCrit[4].text = "8";
                    textBoost[4].text = "35";
                    break;
                // Spell 76 gets accuracy 90 to 110, critical 4, 5, 6, 7, 8 with no gap, and damage
                // 85. Ids above 76 have no case and show the loop's table unchanged.
                case 76:
                    textAcc[0].text = "90";
                    textCrit[0].text = "4";
                    textDmg[0].text = "85";
                    textAcc[1].text = "95";
                    textCrit[1].text = "5";
                    textAcc[2].text = "100";
                    textCrit[2].text = "6";
                    textAcc[3].text = "105";
                    textCrit[3].text = "7";
                    textAcc[4].text = "110";
                    textCrit[4].text = "8";
                    break;
            }
            // The third spell's RangeType picks the range picture from attackRangeSprites by
            // direct index.
            attackRangeImage.sprite = attackRangeSprites[spell.RangeType];
            // Same encoding as the other slots: value 6 lights indices 2 and 3, and value 0 lights
            // only index 0.
            switch(spell.RangeIndicators)
            {
                case 0:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 1:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 2:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 3:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 4:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 5:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 6:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 7:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(false);
                    break;
                    case 8:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 9:
                    attackRangeIndicators[0].SetActive(true);
                    attackRangeIndicators[1].SetActive(true);
                    attackRangeIndicators[2].SetActive(true);
                    attackRangeIndicators[3].SetActive(true);
                    break;
                    case 10:
                    attackRangeIndicators[0].SetActive(false);
                    attackRangeIndicators[1].SetActive(false);
                    attackRangeIndicators[2].SetActive(false);
                    attackRangeIndicators[3].SetActive(false);
                    // activeTurn is read at call time. Opening the same spell on a different turn
                    // can therefore light a different indicator.
                    attackRangeIndicators[3-TurnBehaviour.activeTurn].SetActive(true);
                    break;

                default:
                    break;
            }
            // Spells 18, 21, 25, 52 and 55 show self and hide the indicator group, and every other
            // spell shows the group. Both objects are written either way.
            if (spell.Id == 18 || spell.Id == 21 || spell.Id == 25 || spell.Id == 52 || spell.Id == 55)
            {
                self.SetActive(true);
                rangeIndicators.SetActive(false);
            }
            else
            {
                self.SetActive(false);
                rangeIndicators.SetActive(true);
            }
            // The third slot's picture table. Ally 5 uses spriteSpells[69], the highest index in
            // any of the three tables, so spriteSpells needs at least 70 entries for every listed
            // ally to resolve.
            switch (ally.Id)
            {
                case 1:
                    imgInfoSpells.sprite = spriteSpells[10];
                    break;
                case 2:
                    imgInfoSpells.sprite = spriteSpells[18];
                    break;
                case 3:
                    imgInfoSpells.sprite = spriteSpells[5];
                    break;
                case 4:
                    imgInfoSpells.sprite = spriteSpells[24];
                    break;
                case 5:
                    imgInfoSpells.sprite = spriteSpells[69];
                    break;
                case 6:
                    imgInfoSpells.sprite = spriteSpells[7];
                    break;
                case 7:
                    imgInfoSpells.sprite = spriteSpells[29];
                    break;
                case 8:
                    imgInfoSpells.sprite = spriteSpells[42];
                    break;
                case 25:
                    imgInfoSpells.sprite = spriteSpells[24];
                    break;
                case 26:
                    imgInfoSpells.sprite = spriteSpells[19];
                    break;

                case 27:
                    imgInfoSpells.sprite = spriteSpells[5];
                    break;
                case 28:
                    imgInfoSpells.sprite = spriteSpells[7];
                    break;
                case 17:
                    imgInfoSpells.sprite = spriteSpells[10];
                    break;
                case 18:
                    imgInfoSpells.sprite = spriteSpells[18];
                    break;
                case 19:
                    imgInfoSpells.sprite = spriteSpells[31];
                    break;
                case 20:
                    imgInfoSpells.sprite = spriteSpells[24];
                    break;
                case 21:
                    imgInfoSpells.sprite = spriteSpells[38];
                    break;
                case 22:
                    imgInfoSpells.sprite = spriteSpells[7];
                    break;
                case 23:
                    imgInfoSpells.sprite = spriteSpells[29];
                    break;
                case 24:
                    imgInfoSpells.sprite = spriteSpells[28];
                    break;
                case 9:
                    imgInfoSpells.sprite = spriteSpells[10];
                    break;
                case 10:
                    imgInfoSpells.sprite = spriteSpells[43];
                    break;
                case 11:
                    imgInfoSpells.sprite = spriteSpells[19];
                    break;
                case 12:
                    imgInfoSpells.sprite = spriteSpells[11];
                    break;
                case 13:
                    imgInfoSpells.sprite = spriteSpells[53];
                    break;
                case 14:
                    imgInfoSpells.sprite = spriteSpells[48];
                    break;
                case 15:
                    imgInfoSpells.sprite = spriteSpells[46];
                    break;
                case 16:
                    imgInfoSpells.sprite = spriteSpells[31];
                    break;
                case 29:
                    imgInfoSpells.sprite = spriteSpells[44];
                    break;
                case 30:
                    imgInfoSpells.sprite = spriteSpells[66];
                    break;
                case 31:
                    imgInfoSpells.sprite = spriteSpells[19];
                    break;
                case 32:
                    imgInfoSpells.sprite = spriteSpells[50];
                    break;
                case 33:
                    imgInfoSpells.sprite = spriteSpells[64];
                    break;
                // An ally id outside 1 to 33 leaves imgInfoSpells unchanged.
                default:
                    break;
            }
        }
    }
}
