/*
 * Runs four ally spells, ids 70 to 73, as coroutines that each work over two calls, switched by
 * the shared spellActivated flag. On the first call a coroutine picks the live enemy slots it may
 * hit, shows their attack indicators and hooks their buttons to Spell1, Spell2 or Spell3, then
 * shows the spell's info. On the next call it resolves the effect: accuracy roll, buffed damage,
 * armor-adjusted HP loss, animations and sound, a 1.2 second wait, then a visual reset, death
 * checks and ChangeTurn. Enemy slots 4–7 in the slot-wide arrays map to EnemyManager.enemies
 * indices 0–3, and a protected slot is redirected to its protector before anything is applied.
 */
using System.Collections;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    // spell effects
    private IEnumerator Destello()
    {
        // First call: selection. Every spell here follows the same pattern, with its own slot
        // range and button handler.
        if (!spellActivated)
        {
            // After SelectAlive, enemyObj1..enemyObj4 hold slot numbers or -1, and the checks
            // below skip -1.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();

            // Each live slot gets its indicator and a Spell3 listener. The effect branch reads
            // enemyObj1..4, not target, so every selected slot is struck whichever button is
            // pressed.
            if (enemyObj1 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }

            if (enemyObj2 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            if (enemyObj3 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }

            if (enemyObj4 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            // 70 is the same id the effect branch later looks up in spellRoster.
            scriptGuiBehaviour.UpdateSpellInfo(70);
            spellActivated = true; //Act as a switch


        }
        else // Destello's effect
        {
            // spellBlock stays active for the whole effect, including the 1.2 second wait, and is
            // switched off only just before ChangeTurn.
            spellBlock.SetActive(true);

            // Up to four targets are resolved, and this flag keeps the spell sound to at most one
            // play.
            bool sfxDone = false;

            RstAtkIndicators();

            // The four blocks below resolve one slot each in the same way. Each block overwrites
            // the shared field target, so the cleanup pass after the wait has to rebuild it per
            // slot.
            if (enemyObj1 != -1)
            {
                // target indexes EnemyManager.enemies and enemiesAnimators, and target + 4 indexes
                // the slot-wide arrays. For example, slot 6 gives target 2.
                target = enemyObj1 - 4; //New for targets with protectors

                // A guarded slot passes the hit to its protector. targetProtector holds a slot
                // number, so a protector in slot 5 becomes target 1. If two selected slots share
                // one protector, that enemy is resolved twice.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                // spellRoster must contain id 70, because FirstOrDefault yields null otherwise and
                // Spell is read immediately below.
                var Spell = InitManager.spellRoster.Where(p => p.Id == 70).FirstOrDefault();

                // The caster is the ally at TurnBehaviour.activeTurn. The same index drives
                // alliesAnimators and ControlSpellSfx.
                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                // The branch below reads scriptActionBehaviour.hit, so this roll must come first.
                // It combines the caster's critical, the ally's plus the spell's accuracy, and the
                // enemy's dodge.
                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                // Both damage bounds are scaled by the caster's buffs and debuffs as percents.
                // MinDamage 20 with BuffDmg 10 and DebuffDmg 0 gives 20 + 2 - 0 = 22, and
                // MaxDamage is scaled the same way.
                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // Only a hit brings the effect animation, hurt pose, stun and state icon. The HP
                // change further down sits outside this check.
                if (scriptActionBehaviour.hit)
                {
                    //Activate stun
                    scriptActionBehaviour.AccuracyController(Allie.Critical, Spell.StateAcc, 0);
                    // The roll just above uses StateAcc against a dodge of 0, so the stun chance
                    // ignores the enemy's dodge. Its result replaces hit, and the sound check
                    // after this block reads that value.
                    scriptActionBehaviour.Stun(target + 4);

                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // The target's spell animator gets controller 1 for the effect. Cleanup after
                    // the wait deactivates it and sets the controller back to null.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);

                    //State Spell
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }

                // Armor adjusts the rolled damage by percents. dmg 50 with DebuffArmor 20 and
                // BuffArmor 0 removes 50 + 10 - 0 = 60 HP. Nothing here clamps HP at zero.
                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                // ManageTexts is called with 0 and the slot now, and with -1 and the same slot
                // after the wait.
                ManageTexts(0, target + 4);
            }

            // One check follows each block, so the sound fires after the first resolved block that
            // leaves hit true. sfxDone then turns the later checks into no-ops.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // Second slot, with the same steps as the first. The Spell, Allie and Enemy lookups
            // are repeated because each block declares its own locals.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                var Spell = InitManager.spellRoster.Where(p => p.Id == 70).FirstOrDefault();

                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Activate stun
                    scriptActionBehaviour.AccuracyController(Allie.Critical, Spell.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);

                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);

                    //State Spell
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }

                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            // Same once-only sound check, now reading the hit left by the second block.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // Third slot, resolved in the same way.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                var Spell = InitManager.spellRoster.Where(p => p.Id == 70).FirstOrDefault();

                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Activate stun
                    scriptActionBehaviour.AccuracyController(Allie.Critical, Spell.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);

                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);

                    //State Spell
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }

                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // Fourth slot. It is reachable only because this spell selects over 4, 5, 6 and 7.
            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                var Spell = InitManager.spellRoster.Where(p => p.Id == 70).FirstOrDefault();

                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Activate stun
                    scriptActionBehaviour.AccuracyController(Allie.Critical, Spell.StateAcc, 0);
                    scriptActionBehaviour.Stun(target + 4);

                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);

                    //State Spell
                    scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
                }

                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 70, false);
                sfxDone = true;
            }

            // All targets are resolved before this single wait, so their hurt poses and effect
            // animations play together for 1.2 seconds.
            yield return new WaitForSeconds(1.2f);

            //Ally takes on idle animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The cleanup pass repeats the slot-to-target mapping and protector redirect, so each
            // reset lands on the enemy that took the hit, as long as targetToProtect is unchanged
            // across the wait.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                // EnemyDead runs for each target only after its visuals and texts are reset.
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            if (enemyObj4 != -1)
            {
                target = enemyObj4 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            // Clearing the flag makes the next call start a fresh selection instead of another
            // effect.
            spellActivated = false;

            //Close any spell cancel button
            cancelSpells[0].SetActive(false);
            // All three cancel buttons are closed, whichever one was shown.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Close spell block after animation
            spellBlock.SetActive(false);
            // ChangeTurn comes last, after the flag is cleared and spellBlock is off.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target spell 71. The first call offers slots 4 to 6 with Spell1 listeners, and the
    /// second call strikes only the enemy held in target.
    /// </summary>
    private IEnumerator Canonazo()
    {
        if (!spellActivated)
        {
            // The -1 in the fourth position goes with enemyObj4 never being read in this spell.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj1].SetActive(true);
                // Spell1 is the handler for this spell's buttons. Destello and Nuke use Spell3,
                // and DisparoAtronador uses Spell2.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            if (enemyObj2 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            if (enemyObj3 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            // Shows the info for id 71, the same id the effect branch looks up.
            scriptGuiBehaviour.UpdateSpellInfo(71);
            spellActivated = true; //Act as a switch
        }
        else // Canonazo's effect
        {
            // target is not set in this branch. It must already hold the chosen enemy's index 0–3
            // when this call is made, and the protector redirect is applied to that value.
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            // Indicators are reset only after the redirect, and the redirect does not depend on
            // them.
            RstAtkIndicators();

            // spellRoster must contain id 71, or Spell is null when it is read below.
            var Spell = InitManager.spellRoster.Where(p => p.Id == 71).FirstOrDefault();

            var Allie = InitManager.allies[TurnBehaviour.activeTurn];
            var Enemy = EnemyManager.enemies[target];

            // hit comes from this single roll. No second roll is made, because this spell applies
            // no state.
            scriptActionBehaviour.AccuracyController(Allie.Critical,
                Allie.Accuracy + Spell.Accuracy,
                Enemy.Dodge);

            dmg = scriptActionBehaviour.Damage(Spell.Damage,
                Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

            //Ally takes on job animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // There is only one target, so the sound is played inside the hit check and no sfxDone
            // flag is needed.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 71, false);
                //Activate spell animation
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Controller 12 drives the effect on the target's slot animator. No stun or state
                // icon follows.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];

                //Enemy takes on hurt animation
                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Same percent armor formula as the other spells, applied whether or not the roll hit.
            Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

            // Update HP
            scriptGuiBehaviour.UpdateEnemyHP(target);

            ManageTexts(0, target + 4);

            // The wait is followed by a cleanup that reuses target unchanged, so a redirect to a
            // protector is also what gets reset.
            yield return new WaitForSeconds(1.2f);

            //Ally takes on idle animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //Enemy takes on idle animation
            enemiesAnimators[target].SetBool("hurt", false);

            //Deactives spell animation
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);

            // EnemyDead is checked only for the one enemy this spell touched.
            EnemyDead(target);

            // Clearing the switch returns the next call to selection.
            spellActivated = false;

            //Close any spell cancel button
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Close spell block after animation
            spellBlock.SetActive(false);
            // The turn passes only after the flag, cancel buttons and spellBlock are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 72 offers only slots 4 and 5 with Spell2 listeners. Its effect strikes each of those
    /// two that is selected, one after the other.
    /// </summary>
    private IEnumerator DisparoAtronador()
    {
        if (!spellActivated)
        {
            // The -1 positions go with enemyObj3 and enemyObj4 never being read in this spell.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }

            if (enemyObj2 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            // Shows the info for id 72 before the switch is set.
            scriptGuiBehaviour.UpdateSpellInfo(72);
            spellActivated = true; //Act as a switch
        }
        else // DisparoAtronador's effect
        {
            spellBlock.SetActive(true);

            // Two targets are resolved, and the flag keeps the sound to one play.
            bool sfxDone = false;

            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // The slot-to-target mapping and protector redirect work as in Destello. A slot-5
                // enemy guarded by slot 4 sends the hit to target 0.
                target = enemyObj1 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                var Spell = InitManager.spellRoster.Where(p => p.Id == 72).FirstOrDefault();

                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                // The damage bounds are scaled by the caster's percent buffs and debuffs, as in
                // the other spells.
                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Controller 19 is put on the target's slot animator. This spell has no stun
                    // roll, so hit still holds the main accuracy result for the sound check.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // HP loss uses the same armor percents and sits outside the hit check.
                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            // The sound plays after the first block only if that target was hit. Otherwise the
            // check after the second block gets the next chance.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 72, false);
                sfxDone = true;
            }

            // Second slot, resolved with the same steps as the first.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                }

                var Spell = InitManager.spellRoster.Where(p => p.Id == 72).FirstOrDefault();

                var Allie = InitManager.allies[TurnBehaviour.activeTurn];
                var Enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(Allie.Critical,
                    Allie.Accuracy + Spell.Accuracy,
                    Enemy.Dodge);

                dmg = scriptActionBehaviour.Damage(Spell.Damage,
                    Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                    Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

                //Ally takes on job animation
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Activate spell animation
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];

                    //Enemy takes on hurt animation
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

                // Update HP
                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 72, false);
                sfxDone = true;
            }

            // One shared 1.2 second wait covers both targets' animations.
            yield return new WaitForSeconds(1.2f);

            //Ally takes on idle animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Cleanup rebuilds each target from its slot and redirect, so it resets the same enemy
            // that was struck.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                // The death check follows the visual reset for each target.
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4; //New for targets with protectors

                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Enemy takes on idle animation
                enemiesAnimators[target].SetBool("hurt", false);

                //Deactives spell animation
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            // Clearing the switch lets the next call start selection again.
            spellActivated = false;

            //Close any spell cancel button
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);


            //Close spell block after animation
            spellBlock.SetActive(false);
            // The turn changes only after every reset in this coroutine is done.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Spell 73 offers all four slots with Spell3 listeners. Unlike Destello, its effect strikes
    /// only the enemy held in target.
    /// </summary>
    private IEnumerator Nuke()
    {
        if (!spellActivated)
        {
            // Selection covers slots 4 to 7, the same range as Destello.
            SelectAlive(4, 5, 6, 7);
            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }

            if (enemyObj2 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            if (enemyObj3 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }

            if (enemyObj4 != -1)
            {
                //Show attack indicator
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }

            // Shows the info for id 73 before the switch is set.
            scriptGuiBehaviour.UpdateSpellInfo(73);
            spellActivated = true; //Act as a switch
        }
        else // Nuke's effect
        {
            // As in Canonazo, target must already hold the chosen enemy's index 0–3 when this
            // branch runs, and it may be redirected to a protector.
            spellBlock.SetActive(true);

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            RstAtkIndicators();

            // spellRoster must contain id 73, or Spell is null when it is read below.
            var Spell = InitManager.spellRoster.Where(p => p.Id == 73).FirstOrDefault();

            var Allie = InitManager.allies[TurnBehaviour.activeTurn];
            var Enemy = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(Allie.Critical,
                Allie.Accuracy + Spell.Accuracy,
                Enemy.Dodge);

            // The damage bounds get the same percent scaling from the caster's buffs and debuffs.
            dmg = scriptActionBehaviour.Damage(Spell.Damage,
                Allie.MinDamage + Allie.MinDamage * Allie.BuffDmg / 100 - Allie.MinDamage * Allie.DebuffDmg / 100,
                Allie.MaxDamage + Allie.MaxDamage * Allie.BuffDmg / 100 - Allie.MaxDamage * Allie.DebuffDmg / 100);

            //Ally takes on job animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // On a hit, this branch also calls Stun and ActiveStatesImage with
            // TurnBehaviour.activeTurn. That is the index used for the caster in allies and
            // alliesAnimators, not the target's slot, and no separate StateAcc roll is made for
            // it.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 73, false);
                //Activate spell animation
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Controller 37 is put on the target's slot animator and cleared again after the
                // wait.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[37];

                //Enemy takes on hurt animation
                enemiesAnimators[target].SetBool("hurt", true);

                //Activate stun
                scriptActionBehaviour.Stun(TurnBehaviour.activeTurn);

                //State Spell
                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "Stun");
            }

            // HP loss uses the same armor percents and is applied whether or not the roll hit.
            Enemy.Hp -= dmg + dmg * Enemy.DebuffArmor / 100 - dmg * Enemy.BuffArmor / 100;

            // Update HP
            scriptGuiBehaviour.UpdateEnemyHP(target);

            ManageTexts(0, target + 4);

            // The single wait keeps the hurt pose and effect visible for 1.2 seconds before the
            // reset.
            yield return new WaitForSeconds(1.2f);

            //Ally takes on idle animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //Enemy takes on idle animation
            enemiesAnimators[target].SetBool("hurt", false);

            //Deactives spell animation
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);

            // EnemyDead is checked only for the one struck enemy.
            EnemyDead(target);

            // Clearing the switch sends the next call back to selection.
            spellActivated = false;

            //Close any spell cancel button
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Close spell block after animation
            spellBlock.SetActive(false);
            // The turn passes last, after the flag, cancel buttons and spellBlock are reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
