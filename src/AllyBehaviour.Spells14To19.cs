/*
 * Resolves six ally spells in turn-based combat, each as a coroutine that runs twice. On the first
 * run, with spellActivated false, it picks the enemy slots the spell may reach, shows their attack
 * indicators, wires their buttons to a Spell1, Spell2 or Spell3 handler, and sets spellActivated.
 * On the next run it rolls accuracy through scriptActionBehaviour, applies damage, debuffs, buffs
 * or states, plays animations and sound, waits 1.2 seconds, resets the visuals, checks for deaths
 * and passes the turn. Enemies occupy slots 4 to 7 and map to EnemyManager.enemies by subtracting
 * 4, and a protected slot redirects the effect to its protector. The shared fields target, dmg,
 * debuff, boost and enemyObj1 to enemyObj3 carry values between the two runs and between the hit
 * and cleanup steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour
{
    #region ATAQUE_CONTROLADOR
    /// <summary>
    /// Hits up to three enemies from slots 5, 6 and 7 with spell 14. The second run strikes every
    /// slot SelectAlive returned in the first run, not only the one that was clicked.
    /// </summary>
    IEnumerator LluviaDeFlechas()
    {
        // The first run only prepares targeting and returns without yielding, so the coroutine
        // finishes at once.
        if (!spellActivated)
        {
            // Fills enemyObj1 to enemyObj3 from the candidate slots. A -1 stands for no slot, both
            // in the arguments and in the results the checks below skip.
            SelectAlive(5, 6, 7, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking a highlighted enemy calls Spell2.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo(14);

            // Arms the spell so that the next call takes the resolution branch below.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active through the whole resolution and is hidden again just before
            // the turn changes.
            spellBlock.SetActive(true);
            // Limits the spell sound to one play per cast. It fires after the first target whose
            // roll hits.
            bool sfxDone = false;

            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Converts the slot to an enemy index, so slot 5 gives enemies[1]. If slot 5 is
                // protected and targetProtector[5] is 7, target becomes 3: the protector takes the
                // hit and its effect is drawn at slot 7.
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The spell data, caster and victim are looked up again for each target.
                Spell s = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                // Sets scriptActionBehaviour.hit from the caster's critical chance and the summed
                // caster and spell accuracy, against the target's dodge. The following lines read
                // that flag.
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                // The damage range is the caster's min and max, shifted by buff and debuff
                // percentages. MinDamage 10 with BuffDmg 20 and DebuffDmg 10 gives a lower bound
                // of 10 + 2 - 1 = 11.
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // Armor percentages scale the damage taken: dmg 20 with DebuffArmor 25 and
                // BuffArmor 0 removes 20 + 5 - 0 = 25 HP. This subtraction sits outside the hit
                // check, so it runs whatever the roll.
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // Checked after each target using the most recent roll, so the sound starts once the
            // first hit lands and never repeats.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell s = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell s = InitManager.spellRoster.Where(p => p.Id == 14).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 14, false);
                sfxDone = true;
            }

            // Lets the attack and hurt animations and the floating texts show before they are
            // reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The hit loop overwrote target, so each slot's index and protector redirect are
            // worked out again here to undo the visuals on the right enemy.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // Death is checked only after the pause, once this cast's HP changes have been
                // applied to every target.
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

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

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

            // Disarms the spell, hides the three cancel controls and the block, then hands the
            // turn on.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region DEBUFF_CONTROLADOR
    /// <summary>
    /// Lowers the armor of one enemy, chosen from slots 6 and 7, with spell 15. It deals no damage.
    /// </summary>
    IEnumerator Diana()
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

            scriptGuiBehaviour.UpdateSpellInfo(15);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // Nothing in this run assigns target before this line, so target must already hold the
            // chosen enemy's index (slot minus 4) when the second run starts.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 15).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // Dodge is passed as 0, so the target's dodge plays no part in this roll.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);
            // The debuff value is computed before the roll is checked, but it is stored on the
            // enemy only when the roll hits.
            debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "armor");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The cast animation plays on the caster's own spell animator, indexed by activeTurn,
            // while the hit effect uses the enemy's effect animator at target + 4.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 15, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];

                // DebuffArmor feeds the HP formula of later attacks on this enemy, raising the
                // damage they deal by that percentage.
                e.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }

            // The text is shown whether or not the roll hit.
            ManageTexts(12, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;

            // Called with -1 for the same slot once the pause ends, mirroring the earlier call.
            ManageTexts(-1, target + 4);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region ATAQUE_ESTADO_CONTROLADOR
    /// <summary>
    /// Strikes one enemy, chosen from slots 4, 5 or 6, with spell 16.
    /// </summary>
    IEnumerator Corte()
    {
        if (!spellActivated)
        {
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

            scriptGuiBehaviour.UpdateSpellInfo(16);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // As in the debuff above, this run reads target without setting it.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 16).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies[target];
            
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // Unlike the multi-target spells, the spell info panel is refreshed here before
            // rolling, using the id found in the roster.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 10, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Uses the same armor scaling as the multi-target spells, and it also runs whether or
            // not the roll hit.
            e.Hp -= dmg + dmg * e.DebuffArmor/100 - dmg * e.BuffArmor/100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            // Death is checked after the pause and the visual reset, just before the turn changes.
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
    /// Cuts up to two enemies in slots 4 and 5 with spell 17. For each damage hit it then rolls
    /// again to inflict the spell's state.
    /// </summary>
    IEnumerator CorteSuperficial()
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

            scriptGuiBehaviour.UpdateSpellInfo(17);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;

            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell s = InitManager.spellRoster.Where(p => p.Id == 17).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                
                // The spell info panel is refreshed only in the first target's block.
                scriptGuiBehaviour.UpdateSpellInfo(s.Id);
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);

                // In this spell the HP loss and its text come before the hit check and the attack
                // animation flag.
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    // The second roll uses the spell's StateAcc with dodge 0 and overwrites hit.
                    // Every later read of hit in this cast therefore sees the state roll,
                    // including the quest check and the sound check.
                    scriptActionBehaviour.AccuracyController(a.Critical, s.StateAcc, 0);

                    // Advances the active quest when the state lands and questCompleted[10] equals
                    // 1.
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                    {
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }

                    // The value from States lands in dmg only after HP was already reduced, so it
                    // does not change this target's damage here.
                    dmg = scriptActionBehaviour.States(target + 4, s.StateDmg, s.State, s.turnsState);
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                    enemiesAnimators[target].SetBool("hurt", true);
                    scriptActionBehaviour.ActiveStatesImage(target + 4, s.State);
                }
            }

            // Because of the second roll, the sound plays only after a target whose state roll
            // succeeded.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 17, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                // The second target gets its own damage roll and state roll, independent of the
                // first.
                Spell s = InitManager.spellRoster.Where(p => p.Id == 17).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];
                
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);

                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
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

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 17, false);
                sfxDone = true;
            }

            // Holds the attack, hurt and effect visuals for 1.2 seconds before cleanup.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The redirect is repeated so that cleanup reaches the same enemy the hit went to.
            if (enemyObj1 != -1)
            {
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

            // Same closing sequence as every spell here: disarm, hide the cancel controls and the
            // block, then change turn.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region BUFF_CONTROLADOR
    /// <summary>
    /// Raises the caster's own damage with spell 18. The only clickable target is the caster's own
    /// slot, activeTurn.
    /// </summary>
    IEnumerator MejoriaNotable()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // Clicking the caster's button calls Spell3.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            scriptGuiBehaviour.UpdateSpellInfo(18);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();

            Spell s = InitManager.spellRoster.Where(p => p.Id == 18).FirstOrDefault();
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(s.Id);
            // Dodge is passed as 0, so only the caster's critical chance and accuracy enter the
            // roll.
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, 0);

            // Buff computes the boost for the caster's slot, but the result is applied to BuffDmg
            // only on a hit.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "dmg");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit)
            {
                // The ally with Id 28 gets a separate sound call with arguments 1 and true. Every
                // other caster uses spell 18's sound.
                if (InitManager.allies[TurnBehaviour.activeTurn].Id == 28)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 1, true);
                }
                else
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 18, false);
                }

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];

                // BuffDmg widens this ally's later damage range: with 20, a MinDamage of 10
                // becomes 12 before any debuff.
                a.BuffDmg = boost;
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }

            // The text is shown whether or not the buff roll hit.
            ManageTexts(11, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            // Called with -1 on the caster's slot after the pause, matching the text shown above.
            ManageTexts(-1, TurnBehaviour.activeTurn);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion

    #region SHI_SPIN_2_CON_TERCER_ATAQUE
    /// <summary>
    /// Strikes up to two enemies in slots 4 and 5 with spell 19, each with its own accuracy and
    /// damage roll.
    /// </summary>
    IEnumerator GolpeDoble()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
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

            scriptGuiBehaviour.UpdateSpellInfo(19);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Keeps the spell sound to a single play, after the first target whose roll hits.
            bool sfxDone = false;

            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell s = InitManager.spellRoster.Where(p => p.Id == 19).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // If both selected slots redirect to the same protector, that enemy takes both
                // hits, and EnemyDead runs for it twice during cleanup.
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 19, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                Spell s = InitManager.spellRoster.Where(p => p.Id == 19).FirstOrDefault();
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage(s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 19, false);
                sfxDone = true;
            }

            // Holds the attack, hurt and effect visuals for 1.2 seconds before they are reset.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Recomputes each slot's redirected index, since target still holds the last one hit.
            if (enemyObj1 != -1)
            {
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

            // Disarms the spell, hides the cancel controls and the block, and passes the turn.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
}
