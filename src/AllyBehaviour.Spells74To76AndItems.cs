/*
 * Holds the turn logic for three enemy-targeting spells (ids 74, 75 and 76) and three self-healing
 * items (ids 1, 2 and 3) as coroutines on the partial AllyBehaviour class. Each coroutine runs in
 * two phases driven by a flag, spellActivated or itemActivated. The first call marks the valid
 * targets, hooks the matching Spell or Item handler onto their buttons and sets the flag. The next
 * call applies damage or healing, plays animations, sound and texts, waits 1.2 seconds, and undoes
 * those visuals. It then clears the flag and calls ChangeTurn, so every completed action ends the
 * active ally's turn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    #region Spells

    /// <summary>
    /// Hits up to three enemy slots (4, 5 and 6) with spell 74; enemyObj1..3 hold slot indices, and
    /// -1 marks a slot that is skipped in both phases.
    /// </summary>
    IEnumerator EspadonFatuo()
    {
        // On the first phase the spell is only prepared; the damage branch runs on the next call,
        // after spellActivated has been set to true.
        if (spellActivated == false)
        {
            // Fills enemyObj1..3 from slots 4, 5 and 6; the trailing -1 fills the fourth
            // candidate, which this spell never reads.
            SelectAlive(4, 5, 6, -1);

            RstAtkIndicators();

            // Slot indices address atkIndicators and charBtns directly, so a chosen enemy slot of
            // 5 lights indicator 5 and wires button 5 to Spell1.
            if(enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if(enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            if(enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo(74);

            spellActivated = true;
        }
        else
        {
            // spellBlock stays active from here until just before ChangeTurn, which covers the
            // whole 1.2 second wait.
            spellBlock.SetActive(true);
            // Keeps the spell sound to a single play per cast, even when two or three targets are
            // hit.
            bool sfxDone = false;

            RstAtkIndicators();

            if (enemyObj1 != -1)
            {
                // Enemy slots start at 4, so slot 5 maps to EnemyManager.enemies[1];
                // spellsAnimators and targetToProtect keep using the slot index, target + 4.
                target = enemyObj1 - 4;

                // If the chosen slot is protected, the damage goes to its protector instead. For
                // example, slot 5 with targetProtector[5] = 4 turns target 1 into target 0.
                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                // If the roster has no spell with Id 74, FirstOrDefault returns null and the stat
                // reads below throw.
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy objective = EnemyManager.enemies[target];

                // Sets scriptActionBehaviour.hit, which the animation and sound checks below read,
                // from the caster's critical, its accuracy plus the spell's accuracy, and the
                // target's dodge.
                scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
                // Each damage bound is scaled by the caster's percent buff minus its percent
                // debuff. For example, MinDamage 10 with BuffDmg 20 and DebuffDmg 0 gives 10 + 2 -
                // 0 = 12.
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                    currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                // The hit flag gates only the hurt animation and effect; the HP subtraction below
                // runs on whatever Damage returned.
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // The target's armor percentages adjust the damage taken. For example, dmg 20 with
                // DebuffArmor 50 and BuffArmor 0 removes 20 + 10 - 0 = 30 HP.
                objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            // This check reads hit from the most recent AccuracyController call; when enemyObj1
            // was -1, that value is left over from before this cast.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);

                sfxDone = true;
            }

            // Same steps as the first target. If two picks redirect to the same protector, that
            // enemy takes damage twice.
            if(enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy objective = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                    currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);

                sfxDone = true;
            }

            // Third target, with the same steps; sfxDone prevents a second sound when an earlier
            // target already triggered it.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 74).FirstOrDefault();
                Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy objective = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                    currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[28];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 74, false);

                sfxDone = true;
            }

            // Hurt flags, effect animators and texts stay visible for 1.2 seconds before they are
            // reset below.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // target was overwritten by the last damage block, so each slot is recomputed here
            // with the same protector redirect to undo the right enemy's visuals.
            if(enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                // Runs only after the wait, so the death check sees the HP left after every hit of
                // this cast.
                EnemyDead(target);
            }
            
            if(enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }

            if(enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
      
                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }
            
            // Clears the armed state and hides all three cancel buttons, so the next selection
            // starts in the first phase.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // The turn passes only after every visual has been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target spell 75 against slot 4 or 5. It deals damage and, on a hit, raises the
    /// caster's damage buff.
    /// </summary>
    IEnumerator Rabia()
    {
        if (spellActivated == false)
        {
            // Only slots 4 and 5 are candidates; both trailing -1 values leave enemyObj3 unused
            // here.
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

            scriptGuiBehaviour.UpdateSpellInfo(75);

            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            // Unlike spells 74 and 76, this phase does not derive target from enemyObj1 or
            // enemyObj2, so target must already hold the chosen enemy index when the coroutine
            // resumes here.
            if (ActionBehaviour.targetToProtect[target + 4] == true)
                target = ActionBehaviour.targetProtector[target + 4] - 4;

            RstAtkIndicators();

            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 75).FirstOrDefault();
            Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy objective = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
            // Damage uses the caster's BuffDmg from before this cast; the boost assigned further
            // down affects only later attacks.
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit == true)
            {
                // Here the sound is tied directly to this single hit, so no sfxDone flag is
                // needed.
                ControlSpellSfx(TurnBehaviour.activeTurn, 75, false);

                spellsAnimators[target+4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[34];
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[35];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

            scriptGuiBehaviour.UpdateEnemyHP(target);

            ManageTexts(0, target + 4);

            // The buff value is computed on every cast, but it is stored on the caster only when
            // the attack hit.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, currentSpell.Boosting, "dmg");
            if (scriptActionBehaviour.hit == true)
            {
                // This overwrites the caster effect set in the hit branch above with a different
                // animation, on the same animator.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];

                // Overwrites BuffDmg outright rather than adding to it, so the stored value is
                // whatever Buff returned.
                currentChar.BuffDmg = boost;

                scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            }

            // Both the target's effect and the caster's effect animator are cleared after this
            // wait, whichever animation was last assigned.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            ManageTexts(-1, target + 4);

            // Only the single enemy in target is checked, which is the protector whenever the
            // redirect applied.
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
    /// Spell 76 against up to two enemies in slots 6 and 7, following the same flow as spell 74.
    /// </summary>
    IEnumerator PoderIndomito()
    {
        if(spellActivated == false)
        {
            // These are the two slots after the ones Rabia targets; enemyObj3 is not read by this
            // spell.
            SelectAlive(6, 7, -1, -1);

            RstAtkIndicators();

            if(enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if(enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            scriptGuiBehaviour.UpdateSpellInfo(76);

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

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 76).FirstOrDefault();
                Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy objective = EnemyManager.enemies[target];

                // Refreshes the spell info panel with the resolved spell; this happens only in the
                // first target's block.
                scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);

                scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                    currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

                // In this spell HP is reduced and the damage text is shown before the attack and
                // hurt animations start, the reverse of the order in EspadonFatuo.
                objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target+4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[39];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }

            // As in spell 74, the sound plays once, at the first target whose hit flag is true; a
            // skipped first target leaves a hit value from before this cast.
            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 76, false);

                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 76).FirstOrDefault();
                Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy objective = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(currentChar.Critical, currentChar.Accuracy + currentSpell.Accuracy, objective.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, currentChar.MinDamage + currentChar.MinDamage * currentChar.BuffDmg / 100 - currentChar.MinDamage * currentChar.DebuffDmg / 100,
                    currentChar.MaxDamage + currentChar.MaxDamage * currentChar.BuffDmg / 100 - currentChar.MaxDamage * currentChar.DebuffDmg / 100);

                objective.Hp -= dmg + dmg * objective.DebuffArmor / 100 - dmg * objective.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);

                ManageTexts(0, target + 4);

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit == true)
                {
                    spellsAnimators[target+4].gameObject.SetActive(true);
                    spellsAnimators[target+4].runtimeAnimatorController = effectAnimations[39];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }

            if (scriptActionBehaviour.hit == true && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 76, false);

                sfxDone = true;
            }

            // Hurt animations and damage texts for both targets stay up until after this wait.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The protector redirect is recomputed so cleanup and EnemyDead reach the enemy that
            // actually took the damage.
            if(enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;

                ManageTexts(-1, target + 4);

                EnemyDead(target);
            }
            
            if(enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect[target + 4] == true)
                    target = ActionBehaviour.targetProtector[target + 4] - 4;

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target+4].gameObject.SetActive(false);
                spellsAnimators[target+4].runtimeAnimatorController = null;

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
    #endregion Spells

    #region Items

    /// <summary>
    /// Item 1 heals the active ally. The first phase marks only the caster's own slot, so the item
    /// can be used only on oneself.
    /// </summary>
    IEnumerator ManojoSetus()
    {
        if(itemActivated == false)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            // item1..3 record which item button started the selection; the caster's button gets
            // the handler for each one that is true.
            if (item1 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if (item2 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if (item3 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(1);

            itemActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            RstAtkIndicators();

            // If InitManager.items has no entry with Id 1, currentItem is null and the
            // UpdateItemInfo call below throws.
            Item currentItem = InitManager.items.Where(p => p.Id == 1).FirstOrDefault();
            Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateItemInfo(currentItem.Id);

            // The heal is the item's flat Heal value; no stat or buff scales it.
            heal = currentItem.Heal;

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // The caster's own slot in spellsAnimators plays the shared spellAnimation, while
            // effectAnimators shows effect 2 on the same slot.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];

            // This raw addition can exceed the cap for a moment; the clamp two statements below
            // corrects it before the HP bar is refreshed.
            currentChar.Hp += heal;

            ControlItemsSfx(TurnBehaviour.activeTurn, 0);

            // Clamps to the per-slot cap in DataBase.maxHP. For example, 80 HP plus a heal of 50
            // with a cap of 100 gives 130, which is clamped to 100.
            if (currentChar.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                currentChar.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            // Mode 1 is used after healing, where the spells use 0 after damage; -1 is used at
            // cleanup after the wait.
            ManageTexts(1, TurnBehaviour.activeTurn);

            // Uses is decremented on the shared roster entry before ActuImgItems refreshes the
            // item images, so the count shown already reflects this use.
            currentItem.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            ManageTexts(-1, TurnBehaviour.activeTurn);

            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            spellBlock.SetActive(false);
            // Clears the source-slot flags, so the next item selection must set exactly one of
            // them again.
            item1 = item2 = item3 = false;

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Item 2 follows the same flow as item 1. Here the sound (index 1) plays before HP is added
    /// rather than after.
    /// </summary>
    IEnumerator MiniPocionSetus()
    {
        if(itemActivated == false)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if (item1 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if (item2 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if (item3 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(2);

            itemActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            RstAtkIndicators();

            // A roster without Id 2 makes currentItem null, and the next line throws.
            Item currentItem = InitManager.items.Where(p => p.Id == 2).FirstOrDefault();
            Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateItemInfo(currentItem.Id);

            heal = currentItem.Heal;

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];

            ControlItemsSfx(TurnBehaviour.activeTurn, 1);

            currentChar.Hp += heal;

            // The same clamp applies: HP never stays above DataBase.maxHP for the active slot.
            if (currentChar.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                currentChar.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            ManageTexts(1, TurnBehaviour.activeTurn);

            currentItem.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            ManageTexts(-1, TurnBehaviour.activeTurn);

            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            spellBlock.SetActive(false);
            item1 = item2 = item3 = false;

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Item 3 follows the same flow, with sound index 2 and the Heal value of roster entry Id 3.
    /// </summary>
    IEnumerator PocionSetus()
    {
        if(itemActivated == false)
        {
            RstAtkIndicators();

            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);

            if (item1 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item1);
            if (item2 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item2);
            if (item3 == true)
                charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Item3);

            scriptGuiBehaviour.UpdateItemInfo(3);

            itemActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);

            RstAtkIndicators();

            Item currentItem = InitManager.items.Where(p => p.Id == 3).FirstOrDefault();
            Ally currentChar = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateItemInfo(currentItem.Id);

            heal = currentItem.Heal;

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[2];

            ControlItemsSfx(TurnBehaviour.activeTurn, 2);

            currentChar.Hp += heal;

            // HP equal to the cap is reassigned the same value, which leaves it unchanged.
            if (currentChar.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
                currentChar.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);

            ManageTexts(1, TurnBehaviour.activeTurn);

            currentItem.Uses--;
            ActuImgItems();

            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            ManageTexts(-1, TurnBehaviour.activeTurn);

            itemActivated = false;
            cancelItems[0].SetActive(false);
            cancelItems[1].SetActive(false);
            cancelItems[2].SetActive(false);
            spellBlock.SetActive(false);
            // Resetting the flags together with itemActivated returns item selection to its first
            // phase before the turn changes.
            item1 = item2 = item3 = false;

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    #endregion Items
}
