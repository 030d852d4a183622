/*
 * Resolves seven ally abilities, each a coroutine run in two calls that share the spellActivated
 * flag. The first call, with the flag false, picks living enemies from the listed slots with
 * SelectAlive, lights their attack indicators, hooks Spell1, Spell2 or Spell3 to their buttons,
 * shows the spell info and sets the flag. A later call, with the flag true, blocks input, sends
 * each target to its protector when one is set, and rolls accuracy through scriptActionBehaviour.
 * It then changes the EnemyManager and InitManager records with damage, states, debuffs or
 * healing, and plays effects. After a 1.2 second wait it clears the visuals, checks deaths where
 * HP changed, resets the flag and cancel buttons, and calls ChangeTurn.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target strike using the roster spell with Id 32: it deals damage and, on a hit, rolls
    /// again to apply the spell's state with its StateDmg and turnsState.
    /// </summary>
    private IEnumerator GolpeProfundo()
    {
        // The first call only sets up target selection; no stats change until the flag is true on
        // a later call.
        if (!spellActivated)
        {
            // Only slots 4 and 5 are candidates; a value of -1 in enemyObj1 or enemyObj2 means
            // there is no selectable enemy there, and the checks below skip it.
            SelectAlive(4, 5, -1, -1);
            // Clears indicators left from any earlier selection before lighting the new ones.
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // atkIndicators and charBtns are indexed by slot, which is the enemy index plus 4,
                // so enemyObj1 is used as is; the click is routed to Spell2.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(32);
            // Setting the flag last makes the next call of this coroutine take the resolve branch.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolve, including the wait, and is hidden
            // only just before ChangeTurn.
            spellBlock.SetActive(true);

            // Protection lookups take the slot number, and targetProtector holds a slot too, so
            // subtracting 4 turns it back into an index into EnemyManager.enemies. Example: target
            // 1 is slot 5; if slot 4 protects slot 5, target becomes 0.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            // FirstOrDefault yields null when no roster entry has Id 32, and s is used below
            // without a check.
            var s = InitManager.spellRoster.Where(p => p.Id == 32).FirstOrDefault();
            var a = InitManager.allies[TurnBehaviour.activeTurn];
            var e = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // The first roll sets the caster's accuracy plus the spell's bonus against the enemy's
            // dodge and leaves its outcome in scriptActionBehaviour.hit, which the branches below
            // read.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // Both bounds are scaled by the caster's damage buff and debuff percentages before
            // Damage rolls between them. Example: MinDamage 50, BuffDmg 20, DebuffDmg 10 gives 50
            // + 10 - 5 = 55.
            dmg = scriptActionBehaviour.Damage(
                s.Damage,
                (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
            );
            // HP drops before the hit flag is checked; the enemy's armor debuff raises the amount
            // and its armor buff lowers it. Example: dmg 40, DebuffArmor 25, BuffArmor 50 removes
            // 40 + 10 - 20 = 30.
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            // Text code 0 is shown over the target's slot; code -1 after the wait clears it.
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 32, false);
                // The state roll sets caster accuracy plus StateAcc against a dodge of 0 and
                // overwrites hit, so the quest check below sees this second result.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.StateAcc, 0);
                // Quest progress advances only when the state roll hits and
                // DataBase.questCompleted[10] equals 1.
                if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // States receives the slot, the state damage, the state name and its duration; its
                // result replaces dmg after HP was already reduced above.
                dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[22];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
            }

            // The attack, hurt and effect animations play for 1.2 seconds; the rest of the
            // coroutine resumes on a later frame.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Death is checked only after the wait, on the target as redirected above.
            EnemyDead(target);
            // Clearing the flag and hiding the three cancel buttons readies the next selection.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after every effect of this action has been cleared.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target strike using the roster spell with Id 33, with no second roll: the hit flag
    /// only decides whether the effect, sound and hurt animation play.
    /// </summary>
    private IEnumerator DisparoPreciso()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // This spell routes the click on the selected enemy to Spell1.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(33);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            var s = InitManager.spellRoster.Where(p => p.Id == 33).FirstOrDefault();
            var a = InitManager.allies[TurnBehaviour.activeTurn];
            var e = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(
                s.Damage,
                (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
            );
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The visuals are set before HP changes here; the order of the two blocks does not
            // change the HP result.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 33, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Damage is applied after the hit branch and outside it, with the same armor
            // adjustment as in GolpeProfundo.
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Damages one enemy in slot 6 or 7 with the roster spell Id 34, then heals the caster from the
    /// same record and caps the caster's HP at its maximum.
    /// </summary>
    private IEnumerator Absorcion()
    {
        if (!spellActivated)
        {
            // Here the candidates are slots 6 and 7.
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(34);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            var s = InitManager.spellRoster.Where(p => p.Id == 34).FirstOrDefault();
            var a = InitManager.allies[TurnBehaviour.activeTurn];
            var e = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(
                s.Damage,
                (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
            );
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 34, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[23];
                // On a hit, a second effect also plays on the caster's own slot, indexed by
                // activeTurn.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[24];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            // The heal follows a fresh roll with caster accuracy against a dodge of 0, not the
            // outcome of the attack roll.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(s.Healing);
            a.Hp += heal;
            // Caps HP at the caster's value in DataBase.maxHP. Example: HP 90 plus a heal of 25
            // against a maximum of 100 makes 115, which is set back to 100.
            if (a.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
            {
                a.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
            // Text code 1 over the caster's slot shows the heal; both texts are cleared with -1
            // after the wait.
            ManageTexts(1, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            ManageTexts(-1, TurnBehaviour.activeTurn);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Uses the roster spell Id 35 on both enemies selected from slots 5 and 6, whichever one was
    /// clicked; each strike that hits then rolls for the spell's state.
    /// </summary>
    private IEnumerator CorteDoble()
    {
        if (!spellActivated)
        {
            // Both candidates are kept in enemyObj1 and enemyObj2, and the resolve branch walks
            // both instead of reading the clicked target.
            SelectAlive(5, 6, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(35);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // sfxDone lets the spell sound play at most once across the two strikes.
            bool sfxDone = false;

            // Objetivo 1.
            RstAtkIndicators();
            // The sound follows the current hit flag; if it does not play here, the check before
            // the second target tries again after target 1's rolls.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 35, false);
                sfxDone = true;
            }

            if (enemyObj1 != -1)
            {
                // Turns the stored slot back into an enemy index and applies protection, so if
                // both targets share a protector, that enemy is struck twice.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var s = InitManager.spellRoster.Where(p => p.Id == 35).FirstOrDefault();
                var a = InitManager.allies[TurnBehaviour.activeTurn];
                var e = EnemyManager.enemies[target];

                // s, a and e are declared per block, so each target repeats the roster lookup.
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    s.Damage,
                    (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                    (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
                );
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    // This state roll uses StateAcc alone, without the caster's accuracy, against
                    // a dodge of 0.
                    scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                }
            }

            // Objetivo 2.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // Plays only if target 1 did not already trigger the sound and the most recent
                // roll left hit true.
                ControlSpellSfx(TurnBehaviour.activeTurn, 35, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                var s = InitManager.spellRoster.Where(p => p.Id == 35).FirstOrDefault();
                var a = InitManager.allies[TurnBehaviour.activeTurn];
                var e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(
                    s.Damage,
                    (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                    (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
                );
                // The second target gets its own accuracy and damage roll, so one strike can miss
                // while the other lands.
                e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                // The attack bool is simply set again; it is cleared once after the wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                }
            }

            // One shared wait covers the animations of both targets.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                // target was overwritten by the second strike, so each slot is recomputed with the
                // same protection redirect to find what to reset and which enemy to check for
                // death.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Lowers the damage of one enemy in slot 6 or 7 with the roster spell Id 36; HP does not
    /// change, and the debuff is applied only when the accuracy roll hits.
    /// </summary>
    private IEnumerator FlechaParalizante()
    {
        if (!spellActivated)
        {
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(36);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            var s = InitManager.spellRoster.Where(p => p.Id == 36).FirstOrDefault();
            var e = EnemyManager.enemies[target];
            var a = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // Debuff runs before the hit check with the slot, the spell's Debuff value and the
            // kind "dmg"; its result is written to the enemy only inside the hit branch.
            debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "dmg");
            // The cast uses the "spell" bool and the spell animation on the caster's own slot
            // instead of the attack bool.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 36, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                // DebuffDmg is the percentage field that, for allies, lowers MinDamage and
                // MaxDamage in this file's formulas; the new value replaces the old one and is not
                // added to it.
                e.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }

            // Text code 10 is shown whether or not the roll hit.
            ManageTexts(10, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // There is no EnemyDead call, since this spell leaves HP unchanged.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target strike using the roster spell Id 37: it deals damage, then on a hit rolls to
    /// apply the spell's state.
    /// </summary>
    private IEnumerator TajoSangrante()
    {
        if (!spellActivated)
        {
            // Three candidates, slots 4 to 6, so enemyObj3 is also set and checked.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(37);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            var s = InitManager.spellRoster.Where(p => p.Id == 37).FirstOrDefault();
            var a = InitManager.allies[TurnBehaviour.activeTurn];
            var e = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(
                s.Damage,
                (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
            );
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 37, false);
                // As in GolpeProfundo, the state roll adds the caster's accuracy to StateAcc.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.StateAcc, 0);

                if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // This is the same effect animation index that CorteDoble plays.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
            }

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Strike on slot 4 or 5 using the roster spell Id 38: on a hit it calls Stun on the target,
    /// and HP is reduced after the hit branch either way.
    /// </summary>
    private IEnumerator GolpeAturdidor()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(38);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();
            var s = InitManager.spellRoster.Where(p => p.Id == 38).FirstOrDefault();
            var a = InitManager.allies[TurnBehaviour.activeTurn];
            var e = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(
                s.Damage,
                (a.MinDamage + (a.MinDamage * a.BuffDmg / 100)) - (a.MinDamage * a.DebuffDmg / 100),
                (a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100)) - (a.MaxDamage * a.DebuffDmg / 100)
            );
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 38, false);
                // A second roll with StateAcc alone against a dodge of 0 comes before Stun, which
                // receives only the slot.
                scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);
                scriptActionBehaviour.Stun(target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
                // The state icon is named "Stun" directly rather than taken from s.State.
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

            // As in DisparoPreciso, damage lands after the visuals and outside the hit branch.
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
