/*
 * Seven ally spell coroutines (ids 46 to 52), each run in two passes gated by the shared
 * spellActivated flag. The first pass marks the slots the player may pick, sends clicks on them to
 * Spell1, Spell2 or Spell3, shows the spell info and sets the flag. The second pass locks input
 * with spellBlock and redirects a protected target to its protector. It then rolls accuracy
 * through scriptActionBehaviour and applies damage, a state, a debuff or a buff, waits 1.2 seconds
 * for the animations, and resets the visuals, the flag and the cancel buttons before calling
 * ChangeTurn. Enemies are indexed from 0 in EnemyManager.enemies but occupy slot target + 4 in the
 * shared per-slot arrays, while the acting ally's slot is TurnBehaviour.activeTurn.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Single-target attack that can also apply the spell's state on a second roll, and can advance
    /// the active quest when that state roll succeeds.
    /// </summary>
    private IEnumerator CorteVisceral()
    {
        if (!spellActivated)
        {
            // Candidate slots are 4 to 6; the -1 fills the unused fourth position, and any
            // enemyObj field left at -1 is skipped below so no indicator or listener is added for
            // it.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // A click on a marked slot invokes Spell2, and because spellActivated is set just
                // below, the next run of this coroutine takes the resolving branch.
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
            scriptGuiBehaviour.UpdateSpellInfo(46);
            spellActivated = true;
        }
        else
        {
            // Input stays blocked from here until just before ChangeTurn, covering the 1.2 second
            // wait, so no other action can start mid-resolution.
            spellBlock.SetActive(true);
            // targetToProtect and targetProtector are indexed by slot, so the enemy index is
            // shifted by 4 going in and the protector slot is shifted back by 4; e.g. target 1 is
            // slot 5, and if targetProtector[5] is 4 the hit lands on enemy 0.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // The roster must hold a spell with id 46; FirstOrDefault yields null otherwise and
            // the field reads below would throw.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 46).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            // The roll writes scriptActionBehaviour.hit, which the branch below reads; the
            // target's Dodge is passed in as the opposing value.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            // Both damage bounds are scaled by the ally's buff and debuff percentages; e.g.
            // MinDamage 10 with BuffDmg 20 and DebuffDmg 0 gives 10 + 2 - 0 = 12 as the lower
            // bound.
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 46, false);
                // Second roll for the state only: accuracy plus StateAcc against zero dodge, and
                // it overwrites hit, so the quest check below reads this result rather than the
                // attack roll.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.StateAcc, 0);
                // The quest only advances when the state roll succeeds and questCompleted[10]
                // equals 1.
                if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // On a hit, dmg is replaced by whatever States returns, so the HP reduction below
                // uses that value instead of the Damage roll.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[6];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
            }
            // Applied on hit and miss alike, so on a miss the value Damage produced decides the
            // result; armor percentages adjust it, e.g. dmg 20 with DebuffArmor 10 and BuffArmor 0
            // removes 20 + 2 - 0 = 22 HP.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // The pause lets the attack, hurt and effect animations and the damage text play
            // before they are switched off.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // Death is checked only after HP has changed and the visuals are reset.
            EnemyDead(target);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after the flag, the cancel buttons and the input block have
            // been cleared.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Single-target attack on slot 4 or 5 that stuns the target on a hit.
    /// </summary>
    private IEnumerator Culatazo()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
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
            scriptGuiBehaviour.UpdateSpellInfo(47);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 47).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            // The spell info is refreshed again in the resolving pass, as Merma and LlamaInterna
            // also do.
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 47, false);
                // Unlike CorteVisceral, this state roll uses spell.StateAcc alone, without the
                // ally's accuracy, and Stun is called right after it without reading the new hit
                // value.
                scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);
                scriptActionBehaviour.Stun(target + 4);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[1];
                enemiesAnimators[target].SetBool("hurt", true);
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }
            // No States call here, so dmg is still the Damage roll when armor is applied.
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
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
    /// Plain single-target damage against slot 4 or 5, with effect animation 13 on the target and
    /// no state or debuff.
    /// </summary>
    private IEnumerator FlechaMagica()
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
            scriptGuiBehaviour.UpdateSpellInfo(48);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 48).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 48, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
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
    /// Armor debuff that may target any of the four enemy slots and deals no damage, so it never
    /// changes HP and does not call EnemyDead.
    /// </summary>
    private IEnumerator Merma()
    {
        if (!spellActivated)
        {
            // All four positions are filled, so up to four indicators and Spell3 listeners can be
            // set.
            SelectAlive(4, 5, 6, 7);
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
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell3);
            }
            if (enemyObj4 != -1)
            {
                atkIndicators[enemyObj4].SetActive(true);
                charBtns[enemyObj4].onClick.AddListener(Spell3);
            }
            scriptGuiBehaviour.UpdateSpellInfo(49);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 49).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The roll passes zero dodge, so only the critical and accuracy values feed into hit.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // The debuff value is computed before hit is known and kept in the shared debuff
            // field, but the enemy's DebuffArmor is only overwritten with it on a hit.
            debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster's own spell animator plays spellAnimation, while the target's effect
            // appears on effectAnimators rather than spellsAnimators.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 49, false);
                effectAnimators[target + 4].gameObject.SetActive(true);
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemy.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }
            // Text code 12 is shown on the target whether or not the debuff landed.
            ManageTexts(12, target + 4);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target + 4].gameObject.SetActive(false);
            effectAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Same flow as FlechaMagica against slot 4 or 5, differing only in spell id 50 and effect
    /// animation 30.
    /// </summary>
    private IEnumerator EspadazoLlameante()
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
            scriptGuiBehaviour.UpdateSpellInfo(50);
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
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 50).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage,
                ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 50, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[30];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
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
    /// Area attack: the resolving pass ignores which slot was clicked and hits every slot still
    /// held in enemyObj1 to enemyObj3, each with its own accuracy and damage roll.
    /// </summary>
    private IEnumerator TorbellinoDeFuego()
    {
        if (!spellActivated)
        {
            // Unlike the other spells, candidates start at slot 5, so the enemy in slot 4 is never
            // selectable or hit.
            SelectAlive(5, 6, 7, -1);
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
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(51);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Limits the sound effect to a single play even if several of the three strikes land.
            bool sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                // target is overwritten from the stored slot for each strike, so the value set by
                // the click does not decide who is hit.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 51).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                    ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                // If two stored slots redirect to the same protector, that enemy takes both
                // strikes.
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // The check after each strike reads hit from the latest roll, so the sound plays at
            // the first strike that connects and is then suppressed.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 51, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 51).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                    ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 51, false);
                sfxDone = true;
            }
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 51).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage,
                    ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100,
                    ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[31];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                enemy.Hp -= dmg + dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 51, false);
                sfxDone = true;
            }
            // One shared wait covers all strikes, which resolve back to back within the same frame
            // before it.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup recomputes each target with the same protector redirect, so it resets the
            // same animators, texts and death checks that the strikes used.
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
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Self-targeted damage buff: the only slot offered is the caster's own, and no enemy is
    /// selected or affected.
    /// </summary>
    private IEnumerator LlamaInterna()
    {
        if (!spellActivated)
        {
            RstAtkIndicators();
            // The indicator and listener go on the caster's slot, activeTurn, instead of on enemy
            // slots.
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
            scriptGuiBehaviour.UpdateSpellInfo(52);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 52).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
            // Buff returns the new damage boost for the caster, stored in the shared boost field
            // before hit is read.
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // A hit only decides the sound and the effect animation; the buff itself is applied
            // after this branch regardless.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 52, false);
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[32];
            }
            // Unlike Merma's debuff, the boost and the AtkUp icon are set on hit and miss alike,
            // and later damage rolls read BuffDmg in their damage bounds.
            ally.BuffDmg = boost;
            scriptActionBehaviour.ActiveStatesImage(TurnBehaviour.activeTurn, "AtkUp");
            // Text code 11 is shown on the caster's own slot and cleared after the wait.
            ManageTexts(11, TurnBehaviour.activeTurn);
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, TurnBehaviour.activeTurn);
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
