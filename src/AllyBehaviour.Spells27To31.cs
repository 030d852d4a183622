/*
 * Five targeted attack spells for the ally whose turn it is, each written as a two-phase coroutine
 * that runs once to arm targets and once to resolve. On the first run (spellActivated false) a
 * spell calls SelectAlive with the enemy slots it may reach, lights the attack indicator of each
 * slot left in enemyObj1..3 and hooks one of the Spell1/Spell2/Spell3 handlers to that slot's
 * button, then sets spellActivated. On the second run it blocks input with spellBlock, redirects
 * to a protector if one is set, rolls accuracy and damage through scriptActionBehaviour, subtracts
 * armor-adjusted damage from the enemy's Hp, plays animations for 1.2 seconds, clears them, checks
 * for death and hands the turn on. Two index spaces are mixed throughout: enemyObj values,
 * targetToProtect/targetProtector and the spell/effect animators use the combined slot index,
 * while target, EnemyManager.enemies and enemiesAnimators use the enemy index, which is the slot
 * minus 4.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target spell 27 restricted to slots 6 and 7; on a hit it also applies a stun roll and
    /// shows the Stun state icon.
    /// </summary>
    IEnumerator Sentencia()
    {
        // spellActivated selects the phase, so the same coroutine serves as both the arming step
        // and the resolution step; the resolution branch clears the flag again at its end.
        if (spellActivated == false)
        {
            // The -1 arguments fill unused positions; only enemyObj1 and enemyObj2 are read
            // afterwards, each holding a slot index or -1 when there is nothing to arm.
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();

            #region Target selection
            // A slot of -1 gets neither an indicator nor a listener, so only slots left by
            // SelectAlive become clickable for this spell.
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
            #endregion

            // Spell info is shown while the player picks a target; setting the flag last means the
            // next run of this coroutine takes the resolution branch.
            scriptGuiBehaviour.UpdateSpellInfo(27);
            spellActivated = true;
        }

        else
        {
            // spellBlock stays active for the whole resolution, including the 1.2 second wait, and
            // is switched off just before ChangeTurn.
            spellBlock.SetActive(true);

            #region Target protector logic
            // target is read here without being set in this coroutine, so it must already hold the
            // chosen enemy index. Protection is looked up by slot and the protector comes back as
            // a slot, hence the +4 and -4: with target 1 (slot 5) protected and targetProtector[5]
            // equal to 4, target becomes 0.
            if (ActionBehaviour.targetToProtect[target + 4])
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            #endregion

            RstAtkIndicators();
            // FirstOrDefault yields null when no spell in the roster has Id 27, and the first
            // member access on currentSpell then throws.
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 27).FirstOrDefault();
            Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy currentTarget = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);
            // The roll uses the ally's accuracy plus the spell's bonus against the enemy's dodge;
            // its outcome is read back through scriptActionBehaviour.hit below, so this call must
            // come before that check.
            scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
            // Both ends of the damage range are scaled by the ally's percentage buff and debuff:
            // MinDamage 10 with BuffDmg 20 and DebuffDmg 10 gives 10 + 2 - 1 = 11, and the maximum
            // is adjusted the same way.
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage, 
                currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100), 
                currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));       
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            
            // Only the visual hurt and stun effects depend on the hit; the Hp subtraction further
            // down sits outside this block.
            if (scriptActionBehaviour.hit == true)
            {
                // A second roll with the spell's StateAcc and a dodge of 0, made right before
                // Stun, so the enemy's dodge plays no part in this roll; it replaces the roll
                // state left by the attack roll above.
                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentSpell.StateAcc, 0);
                scriptActionBehaviour.Stun(target + 4);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }

            // Armor percentages work on the rolled damage: dmg 20 with DebuffArmor 25 and
            // BuffArmor 10 removes 20 + 5 - 2 = 23 Hp. This runs on both hit and miss, with
            // whatever value Damage returned.
            currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // Animations and texts stay up for 1.2 seconds before every flag set above is undone
            // for the same animators and slot.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Death is checked only after the hurt animation and effect are cleared, using the
            // possibly redirected target.
            EnemyDead(target);

            //desactiva la accion
            spellActivated = false;
            // All three cancel buttons are hidden regardless of which one was shown, then the
            // block is lifted and the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 28 strikes every armed slot among 4, 5 and 6 in one resolution, rolling accuracy and
    /// damage separately for each target and playing the spell sound once.
    /// </summary>
    IEnumerator TripleDisparo()
    {
        if (spellActivated == false)
        {
            // Up to three slots can be armed here, so all of enemyObj1..3 are checked; each armed
            // button gets the same Spell2 handler.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();

            #region Target selection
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

            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }
            #endregion

            scriptGuiBehaviour.UpdateSpellInfo(28);
            spellActivated = true;
        }

        else
        {
            spellBlock.SetActive(true);
            // Local flag that keeps the spell sound to a single play across the three target
            // passes.
            bool sfxDone = false;

            RstAtkIndicators();
            #region Objetivo 1
            if (enemyObj1 != -1)
            {
                // The target comes from the stored slot rather than from the clicked button, so
                // every armed slot is hit no matter which one was chosen.
                target = enemyObj1 - 4;

                #region Target protector logic
                // Each slot is redirected on its own; if two slots share a protector, that
                // protector is resolved and damaged twice.
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, 
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // dmg and target are fields overwritten by each pass, so only the values of the
                // last resolved target remain after the three passes.
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }        

            // The sound plays on the first pass whose roll hits. When this slot was -1, hit still
            // holds the last roll made earlier, so the check can fire without a roll in this pass.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }
            #endregion

            #region Objetivo 2
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, 
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }          

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }
            #endregion

            #region Objetivo 3
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 28).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }        

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 28, false);
                sfxDone = true;
            }
            #endregion

            // One shared wait after all targets, so every hurt animation and text set in the
            // passes above is visible at the same time.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target now holds only the last resolved enemy, so each slot is converted and
            // redirected again to find the animators to clear; this reaches the same enemy as the
            // attack pass as long as the protector tables do not change during the wait.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            //desactiva la accion
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target spell 29 on slots 6 and 7 that, on a hit, also lowers the enemy's armor and
    /// shows the DefDown state icon.
    /// </summary>
    IEnumerator Senalar()
    {
        if (spellActivated == false)
        {
            // Same slot range and Spell3 handler as spell 27; only enemyObj1 and enemyObj2 are
            // checked.
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();

            #region Target selection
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
            #endregion

            scriptGuiBehaviour.UpdateSpellInfo(29);
            spellActivated = true;
        }

        else
        {
            spellBlock.SetActive(true);

            #region Target protector logic
            if (ActionBehaviour.targetToProtect[target + 4])
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            #endregion

            RstAtkIndicators();
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 29).FirstOrDefault();
            Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy currentTarget = EnemyManager.enemies[target];

            scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);
            scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // Sound, two layered effect animators and the armor debuff are all applied only on a
            // hit.
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 29, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemiesAnimators[target].SetBool("hurt", true);

                //chequear estado de ataque
                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, 0);
                // The debuff roll uses the ally's accuracy with a dodge of 0; the value Debuff
                // returns replaces the enemy's DebuffArmor rather than adding to it.
                debuff = scriptActionBehaviour.Debuff(target + 4, currentSpell.Debuff, "armor");
                // Setting DebuffArmor before the Hp line below means the new debuff already
                // amplifies this same strike.
                currentTarget.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }


            // With dmg 20, the fresh DebuffArmor 30 and BuffArmor 0, the enemy loses 20 + 6 = 26
            // Hp; on a miss the existing DebuffArmor is used instead.
            currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The second effect animator used on a hit is reset too; on a miss it was never
            // activated and this leaves it off.
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);
            EnemyDead(target);

            //desactiva la accion
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 30 hits every armed slot among 4, 5 and 6, following the same three-pass resolution as
    /// spell 28 with its own Id and the Spell1 handler.
    /// </summary>
    IEnumerator CorteLigero()
    {
        if (spellActivated == false)
        {
            // The arming is the same as spell 28 except that buttons are wired to Spell1.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();

            #region Target selection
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
            #endregion

            scriptGuiBehaviour.UpdateSpellInfo(30);
            spellActivated = true;
        }

        else
        {
            spellBlock.SetActive(true);
            // Limits the spell 30 sound to a single play over the three passes.
            bool sfxDone = false;

            RstAtkIndicators();
            #region Objetivo 1
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            // Fires on the first pass whose roll hits; when the slot was -1, hit is the value left
            // by the last earlier roll.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }
            #endregion

            #region Objetivo 2
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }
            #endregion

            #region Objetivo 3
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 30).FirstOrDefault();
                Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy currentTarget = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 30, false);
                sfxDone = true;
            }
            #endregion

            // The single shared wait lets all hurt animations from the three passes play together.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Each slot is converted and redirected again because target only holds the last
            // resolved enemy; the cleanup then reaches the same enemies as the attack passes.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                #region Target protector logic
                if (ActionBehaviour.targetToProtect[target + 4])
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                #endregion
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }

            //desactiva la accion
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target spell 31 on slots 5 and 6, with its own sound and effect clip but no state
    /// change.
    /// </summary>
    IEnumerator CorteTangente()
    {
        if (spellActivated == false)
        {
            // Slots 5 and 6 only; enemyObj3 is not read, and buttons are wired to Spell2.
            SelectAlive(5, 6, -1, -1);
            RstAtkIndicators();

            #region Target selection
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
            #endregion

            scriptGuiBehaviour.UpdateSpellInfo(31);
            spellActivated = true;
        }

        else
        {
            spellBlock.SetActive(true);

            #region Target protector logic
            // target must already hold the chosen enemy index; protection is looked up by slot, so
            // it is shifted by 4 on the way in and back out.
            if (ActionBehaviour.targetToProtect[target + 4])
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            #endregion

            RstAtkIndicators();
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 31).FirstOrDefault();
            Ally currentAlly = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy currentTarget = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(currentAlly.Critical, currentAlly.Accuracy + currentSpell.Accuracy, currentTarget.Dodge);
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage,
                    currentAlly.MinDamage + (currentAlly.MinDamage * currentAlly.BuffDmg / 100) - (currentAlly.MinDamage * currentAlly.DebuffDmg / 100),
                    currentAlly.MaxDamage + (currentAlly.MaxDamage * currentAlly.BuffDmg / 100) - (currentAlly.MaxDamage * currentAlly.DebuffDmg / 100));
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            
            if (scriptActionBehaviour.hit == true)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 31, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Unlike the other spells here, this one sets a different clip index for its spell
                // animator; it is cleared to null after the wait like the others.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[14];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Applied on both hit and miss, scaled by the enemy's armor debuff and buff
            // percentages as in the other spells.
            currentTarget.Hp -= dmg + (dmg * currentTarget.DebuffArmor / 100) - (dmg * currentTarget.BuffArmor / 100);

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            EnemyDead(target);
            //desactiva la accion
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Passes the turn only after spellActivated is cleared, so the next spell use starts
            // again with target selection.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
