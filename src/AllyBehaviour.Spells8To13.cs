/*
 * Six ally spells for the battle scene, each a coroutine run in two phases that share the
 * spellActivated flag. In the first call the flag is false: the spell lights the indicators of
 * valid targets, attaches a Spell1, Spell2 or Spell3 handler to their buttons, shows the spell
 * info and sets the flag. In the second call the spell is resolved against the field target. It
 * looks the spell up in InitManager.spellRoster by Id, rolls accuracy through
 * scriptActionBehaviour, applies healing, damage, a debuff or a state, and plays the animations.
 * After a 1.2 second wait it clears the visuals, resets the flag, hides the cancel buttons and
 * calls ChangeTurn. Ally slots are 0–3 and enemy slots 4–7 in the indicator, button and animator
 * arrays, so an enemy index into EnemyManager.enemies appears there as target + 4.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public partial class AllyBehaviour : MonoBehaviour
{
    #region AllySpells

    /// <summary>
    /// Single-target heal on an ally. Its Id 8 is used both for the info panel in phase one and for
    /// the roster lookup in phase two.
    /// </summary>
    IEnumerator BrisaSanadora()
    {
        // Phase one: only allies that exist and are below their DataBase.maxHP entry get a lit
        // indicator and a Spell2 listener. If every ally is at full HP, no button is wired.
        if (!spellActivated)
        {
            // Clears indicators left from an earlier selection before the valid ones are turned
            // back on.
            RstAtkIndicators();

            if (InitManager.allies [0] != null && InitManager.allies [0].Hp < DataBase.maxHP [0])
            {
                atkIndicators [0].SetActive (true);
                charBtns [0].onClick.AddListener (Spell2);
            }

            if (InitManager.allies [1] != null && InitManager.allies [1].Hp < DataBase.maxHP [1])
            {
                atkIndicators [1].SetActive (true);
                charBtns [1].onClick.AddListener (Spell2);
            }

            if (InitManager.allies [2] != null && InitManager.allies [2].Hp < DataBase.maxHP [2])
            {
                atkIndicators [2].SetActive (true);
                charBtns [2].onClick.AddListener (Spell2);
            }

            if (InitManager.allies [3] != null && InitManager.allies [3].Hp < DataBase.maxHP [3])
            {
                atkIndicators [3].SetActive (true);
                charBtns [3].onClick.AddListener (Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo (8);
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active for the whole resolution and is turned off just before the
            // turn changes.
            spellBlock.SetActive (true);
            RstAtkIndicators ();

            Spell s = InitManager.spellRoster.Where (p => p.Id == 8).FirstOrDefault ();
            Ally a = InitManager.allies [TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            // Dodge is passed as 0 because the target is an ally, so only the caster's crit and
            // the accuracy sum (ally plus spell bonus) take part in the roll.
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, 0);
            heal = scriptActionBehaviour.Healing (s.Healing);

            // The heal is added first and then capped. For example, Hp 80, max 100 and heal 30
            // give 110, which the next check clamps to 100.
            InitManager.allies [target].Hp += heal;

            if (InitManager.allies [target].Hp >= DataBase.maxHP [target])
                InitManager.allies [target].Hp = DataBase.maxHP [target];

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", true);
            spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (true);
            spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // A heal of 0 plays no sound and no effect animation. The HP bar and the text are
            // still updated below.
            if (heal != 0)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 23, false);
                effectAnimators [target].gameObject.SetActive (true);
                effectAnimators [target].runtimeAnimatorController = effectAnimations [2];
            }

            scriptGuiBehaviour.UpdateAllyHP (target, false);
            ManageTexts (1, target);

            // The 1.2 second pause lets the cast animation and the text play before teardown.
            // Every spell here uses the same delay.
            yield return new WaitForSeconds (1.2f);

            // Teardown uses ManageTexts with -1 on the same slot that the earlier ManageTexts call
            // used.
            ManageTexts (-1, target);
            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", false);
            spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (false);
            effectAnimators [target].gameObject.SetActive (false);
            spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators [target].runtimeAnimatorController = null;

            // Resetting the flag makes the next call to any of these spells start again at phase
            // one.
            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            // ChangeTurn comes last, after every animator and controller for this cast has been
            // cleared.
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    /// <summary>
    /// Damage debuff on one enemy; any of the four enemy slots can be chosen.
    /// </summary>
    IEnumerator Reduccion()
    {
        if (!spellActivated)
        {
            // SelectAlive fills enemyObj1 to enemyObj4 from the given slots. Any field left at -1
            // is skipped below, so no indicator or listener is added for it.
            SelectAlive (4, 5, 6, 7);
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener (Spell3);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener (Spell3);
            }

            if (enemyObj3 != -1)
            {
                atkIndicators [enemyObj3].SetActive (true);
                charBtns [enemyObj3].onClick.AddListener (Spell3);
            }

            if (enemyObj4 != -1)
            {
                atkIndicators [enemyObj4].SetActive (true);
                charBtns [enemyObj4].onClick.AddListener (Spell3);
            }

            // Id 9 here matches the roster lookup in phase two.
            scriptGuiBehaviour.UpdateSpellInfo (9);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive (true);

            // Protection redirect: if the chosen enemy slot is protected, target becomes the
            // protector's slot minus 4. For example, target 1 is slot 5; if slot 5's protector is
            // 4, target becomes 0. This runs before the enemy lookup, so every effect after it
            // lands on the protector.
            if (ActionBehaviour.targetToProtect [target + 4])
                target = ActionBehaviour.targetProtector [target + 4] - 4;

            RstAtkIndicators ();
            Spell s = InitManager.spellRoster.Where (p => p.Id == 9).FirstOrDefault ();
            Enemy e = EnemyManager.enemies [target];
            Ally a = InitManager.allies [TurnBehaviour.activeTurn];
 

            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            // The target enemy's Dodge counts against the caster's accuracy. The hit flag read
            // below comes from scriptActionBehaviour after this roll.
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // Debuff is computed for the enemy slot with the kind "dmg". It is stored only on a
            // hit, in the enemy's DebuffDmg, the same percentage field that the ally damage
            // formulas subtract.
            debuff = scriptActionBehaviour.Debuff (target + 4, s.Debuff, "dmg");

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", true);
            spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (true);
            spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 9, false);
                effectAnimators [target + 4].gameObject.SetActive (true);
                effectAnimators [target + 4].runtimeAnimatorController = effectAnimations [4];
                e.DebuffDmg = debuff;
                scriptActionBehaviour.ActiveStatesImage (target + 4, "AtkDown");
            }

            // The text for this slot is shown whether or not the debuff landed.
            ManageTexts (10, target + 4);

            yield return new WaitForSeconds (1.2f);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("spell", false);
            spellsAnimators [TurnBehaviour.activeTurn].gameObject.SetActive (false);
            spellsAnimators [TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators [target + 4].gameObject.SetActive (false);
            effectAnimators [target + 4].runtimeAnimatorController = null;
            ManageTexts (-1, target + 4);

            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    /// <summary>
    /// Damage on one of the two front enemy slots, with a second roll that can apply a state.
    /// </summary>
    IEnumerator CorteSangrante()
    {
        if (!spellActivated)
        {
            // Only slots 4 and 5 are candidates; the two -1 arguments leave enemyObj3 and
            // enemyObj4 unused.
            SelectAlive (4, 5, -1, -1);
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener (Spell1);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener (Spell1);
            }

            scriptGuiBehaviour.UpdateSpellInfo (10);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive (true);

            if (ActionBehaviour.targetToProtect [target + 4])
                target = ActionBehaviour.targetProtector [target + 4] - 4;

            RstAtkIndicators ();
            Spell s = InitManager.spellRoster.Where (p => p.Id == 10).FirstOrDefault ();
            Ally a = InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];

            scriptGuiBehaviour.UpdateSpellInfo (s.Id);
            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            // The damage range is scaled by the caster's buff and debuff percentages. For example,
            // MinDamage 20, BuffDmg 25 and DebuffDmg 10 give 20 + 5 - 2 = 23.
            dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
            // Armor percentages change the damage the enemy takes. For example, dmg 40,
            // DebuffArmor 50 and BuffArmor 25 give 40 + 20 - 10 = 50 subtracted from Hp. The
            // subtraction is not guarded by hit.
            e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP (target);

            ManageTexts (0, target + 4);
            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);

            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 10, false);
                // A second roll for the state uses the spell's StateAcc and no dodge. It
                // overwrites scriptActionBehaviour.hit, so later reads see this roll.
                scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.StateAcc, 0);

                // The quest advances only when the state roll hits and DataBase.questCompleted[10]
                // equals 1.
                if (scriptActionBehaviour.hit && DataBase.questCompleted [10] == 1)
                    scriptQuestBehaviour.ContinueQuest (DataBase.questActiveNum);

                // dmg now holds the value returned by States. The Hp subtraction already happened
                // above, so this value is not subtracted from Hp in this method.
                dmg = scriptActionBehaviour.States (target + 4, s.StateDmg, s.State, s.turnsState);
                // The effect, hurt animation and state icon depend on the first hit only, so they
                // play even when the state roll misses.
                spellsAnimators [target + 4].gameObject.SetActive (true);
                spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [6];
                enemiesAnimators [target].SetBool ("hurt", true);
                scriptActionBehaviour.ActiveStatesImage (target + 4, s.State);
            }

            yield return new WaitForSeconds (1.2f);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);
            enemiesAnimators [target].SetBool ("hurt", false);
            spellsAnimators [target + 4].gameObject.SetActive (false);
            spellsAnimators [target + 4].runtimeAnimatorController = null;
            ManageTexts (-1, target + 4);
            // EnemyDead runs for the target after its visuals are cleared and the damage has been
            // applied.
            EnemyDead (target);

            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    /// <summary>
    /// Hits both alive enemies among slots 5 and 6 in one cast. The button the player clicks in
    /// phase one does not pick which enemy is struck.
    /// </summary>
    IEnumerator CortePerforante()
    {
        if (!spellActivated)
        {
            // Candidates are slots 5 and 6, not the front pair used by the other two-slot spells.
            SelectAlive (5, 6, -1, -1);
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener (Spell2);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener (Spell2);
            }

            scriptGuiBehaviour.UpdateSpellInfo (11);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive (true);
            // sfxDone makes the spell sound play at most once, even when both strikes hit.
            bool sfxDone = false;
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                // target is overwritten from enemyObj1, so any value set when the button was
                // clicked is ignored in this phase. Protection is applied per strike, so two
                // redirects to the same protector make it take both hits.
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect [target + 4])
                    target = ActionBehaviour.targetProtector [target + 4] - 4;

                Spell s = InitManager.spellRoster.Where (p => p.Id == 11).FirstOrDefault ();
                Ally a = InitManager.allies [TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies [target];

                scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                // The damage range scaling matches the single-target spells: each bound gains
                // BuffDmg percent and loses DebuffDmg percent of itself.
                dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);

                alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);
                
                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators [target + 4].gameObject.SetActive (true);
                    spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [18];
                    enemiesAnimators [target].SetBool ("hurt", true);
                }

                // Damage is applied whether or not the roll hit; only the effect animation and
                // hurt state depend on hit.
                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP (target);

                ManageTexts (0, target + 4);
            }

            // This reads the hit flag left by the first strike. If the first strike missed, the
            // check after the second strike can still play the sound.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 11, false);
                sfxDone = true;
            }

            // The second strike repeats the same steps for enemyObj2, with its own accuracy and
            // damage rolls.
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect [target + 4])
                    target = ActionBehaviour.targetProtector [target + 4] - 4;

                Spell s = InitManager.spellRoster.Where (p => p.Id == 11).FirstOrDefault ();
                Ally a = InitManager.allies [TurnBehaviour.activeTurn];
                Enemy e = EnemyManager.enemies [target];

                scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
                dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);

                alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    spellsAnimators [target + 4].gameObject.SetActive (true);
                    spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [18];
                    enemiesAnimators [target].SetBool ("hurt", true);
                }

                e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP (target);

                ManageTexts (0, target + 4);
            }

            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 11, false);
                sfxDone = true;
            }

            yield return new WaitForSeconds (1.2f);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);

            // Teardown recomputes each target with the same protection redirect, so it clears the
            // same slots that were animated, then runs EnemyDead for each target.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                if (ActionBehaviour.targetToProtect [target + 4])
                    target = ActionBehaviour.targetProtector [target + 4] - 4;

                enemiesAnimators [target].SetBool ("hurt", false);
                spellsAnimators [target + 4].gameObject.SetActive (false);
                spellsAnimators [target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);
                EnemyDead (target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                if (ActionBehaviour.targetToProtect [target + 4])
                    target = ActionBehaviour.targetProtector [target + 4] - 4;

                enemiesAnimators [target].SetBool ("hurt", false);
                spellsAnimators [target + 4].gameObject.SetActive (false);
                spellsAnimators [target + 4].runtimeAnimatorController = null;
                ManageTexts (-1, target + 4);
                EnemyDead (target);
            }

            // Both targets are cleared before the shared flag reset and the turn change.
            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    /// <summary>
    /// Damage on one of the two front enemy slots, with its own effect animation.
    /// </summary>
    IEnumerator CorteVertical()
    {
        if (!spellActivated)
        {
            // As in the other front-row spells, only slots 4 and 5 are offered.
            SelectAlive (4, 5, -1, -1);
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener (Spell3);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener (Spell3);
            }

            // Id 12 here matches the roster lookup in phase two.
            scriptGuiBehaviour.UpdateSpellInfo (12);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive (true);

            // Same protection redirect as the other single-target spells, done before the enemy
            // lookup.
            if (ActionBehaviour.targetToProtect [target + 4])
                target = ActionBehaviour.targetProtector [target + 4] - 4;

            RstAtkIndicators ();
            Spell s = InitManager.spellRoster.Where (p => p.Id == 12).FirstOrDefault ();
            Ally a = InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];

            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);

            // Sound, effect 14 and the hurt animation play only on a hit.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 12, false);
                spellsAnimators [target + 4].gameObject.SetActive (true);
                spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [14];
                enemiesAnimators [target].SetBool ("hurt", true);
            }
                
            // The armor-adjusted damage is subtracted outside the hit check, as in the other
            // damage spells.
            e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP (target);

            ManageTexts (0, target + 4);

            yield return new WaitForSeconds (1.2f);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);
            enemiesAnimators [target].SetBool ("hurt", false);
            spellsAnimators [target + 4].gameObject.SetActive (false);
            spellsAnimators [target + 4].runtimeAnimatorController = null;
            ManageTexts (-1, target + 4);
            // EnemyDead runs for the redirected target, the one that actually took the damage.
            EnemyDead (target);

            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    /// <summary>
    /// Damage on any one of the four enemy slots, with its own effect animation.
    /// </summary>
    IEnumerator FlechaCertera()
    {
        if (!spellActivated)
        {
            // All four enemy slots are candidates, as with the debuff spell.
            SelectAlive (4, 5, 6, 7);
            RstAtkIndicators ();

            if (enemyObj1 != -1)
            {
                atkIndicators [enemyObj1].SetActive (true);
                charBtns [enemyObj1].onClick.AddListener (Spell1);
            }

            if (enemyObj2 != -1)
            {
                atkIndicators [enemyObj2].SetActive (true);
                charBtns [enemyObj2].onClick.AddListener (Spell1);
            }

            if (enemyObj3 != -1)
            {
                atkIndicators [enemyObj3].SetActive (true);
                charBtns [enemyObj3].onClick.AddListener (Spell1);
            }

            if (enemyObj4 != -1)
            {
                atkIndicators [enemyObj4].SetActive (true);
                charBtns [enemyObj4].onClick.AddListener (Spell1);
            }

            // Id 13 here matches the roster lookup in phase two.
            scriptGuiBehaviour.UpdateSpellInfo (13);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive (true);

            // The protector takes the hit in place of the chosen enemy.
            if (ActionBehaviour.targetToProtect [target + 4])
                target = ActionBehaviour.targetProtector [target + 4] - 4;

            RstAtkIndicators ();
            Spell s = InitManager.spellRoster.Where (p => p.Id == 13).FirstOrDefault ();
            Ally a = InitManager.allies [TurnBehaviour.activeTurn];
            Enemy e = EnemyManager.enemies [target];

            scriptActionBehaviour.AccuracyController (a.Critical, a.Accuracy + s.Accuracy, e.Dodge);
            dmg = scriptActionBehaviour.Damage (s.Damage, a.MinDamage + a.MinDamage * a.BuffDmg / 100 - a.MinDamage * a.DebuffDmg / 100, a.MaxDamage + a.MaxDamage * a.BuffDmg / 100 - a.MaxDamage * a.DebuffDmg / 100);
            
            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", true);

            // Sound, effect 10 and the hurt animation appear only on a hit.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx (TurnBehaviour.activeTurn, 13, false);
                spellsAnimators [target + 4].gameObject.SetActive (true);
                spellsAnimators [target + 4].runtimeAnimatorController = effectAnimations [10];
                enemiesAnimators [target].SetBool ("hurt", true);
            }
                
            // Armor percentages adjust the damage before it is subtracted. For example, dmg 30
            // with DebuffArmor 0 and BuffArmor 50 gives 15.
            e.Hp -= dmg + dmg * e.DebuffArmor / 100 - dmg * e.BuffArmor / 100;
            scriptGuiBehaviour.UpdateEnemyHP (target);

            ManageTexts (0, target + 4);

            yield return new WaitForSeconds (1.2f);

            alliesAnimators [TurnBehaviour.activeTurn].SetBool ("attack", false);
            enemiesAnimators [target].SetBool ("hurt", false);
            spellsAnimators [target + 4].gameObject.SetActive (false);
            spellsAnimators [target + 4].runtimeAnimatorController = null;
            ManageTexts (-1, target + 4);
            // EnemyDead runs after the visuals are cleared, using the same target that took the
            // damage.
            EnemyDead (target);

            spellActivated = false;
            cancelSpells [0].SetActive (false);
            cancelSpells [1].SetActive (false);
            cancelSpells [2].SetActive (false);

            spellBlock.SetActive (false);
            // The turn changes only after the flag reset, the hidden cancel buttons and the lifted
            // spellBlock.
            scriptTurnBehaviour.ChangeTurn ();
        }
    }

    #endregion
}
