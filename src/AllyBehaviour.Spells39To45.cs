/*
 * Resolves ally spells 39 to 45 as coroutines, each running in two passes selected by the shared
 * spellActivated flag. The first pass lights atkIndicators, hooks a Spell1, Spell2 or Spell3
 * listener onto the eligible characters' buttons, shows the spell info and sets spellActivated.
 * The next pass looks up the Spell record, rolls accuracy and damage or buffs through
 * scriptActionBehaviour, applies the result, plays animation and sound, waits 1.2 seconds, clears
 * the visuals, resets the flag and calls ChangeTurn. Ally slots are 0 to 3 and enemy slots start
 * at 4 in atkIndicators, charBtns and spellsAnimators, while EnemyManager.enemies and
 * enemiesAnimators take a 0-based enemy index, hence the constant plus or minus 4.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Buffs one chosen ally's damage and armor. In its second pass target must hold an ally index
    /// from 0 to 3, because it indexes InitManager.allies and effectAnimators directly, without the
    /// plus 4 offset the enemy spells use.
    /// </summary>
    IEnumerator AumentoMagico()
    {
        // False means no targets have been offered yet; true means this call resolves the spell.
        // The flag is shared by every spell in the class, so only one spell can be pending at a
        // time.
        if (!spellActivated)
        {
            // Indicators from any earlier selection are reset first, so only this spell's
            // candidates end up lit.
            RstAtkIndicators();
            //Show interactable images on allies
            for (int i = 0; i < 4; i++)
            {
                // All four ally slots are candidates, the caster's own slot included when filled;
                // empty slots are skipped.
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    // A click on that ally's button is routed to Spell3.
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            // Shows spell 39's info while the player picks a target; the resolving pass shows it
            // again from the looked-up record.
            scriptGuiBehaviour.UpdateSpellInfo(39);
            // Set last, so the next call to this coroutine takes the resolving branch.
            spellActivated = true;
        }
        else
        {
            // spellBlock stays active from here through the 1.2 second wait and is turned off only
            // just before the turn changes.
            spellBlock.SetActive(true);
            RstAtkIndicators();
            // FirstOrDefault yields null when no roster entry has Id 39, and the member reads
            // below would then throw, so the roster must contain this id.
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 39).FirstOrDefault();
            // The caster is the ally at TurnBehaviour.activeTurn; the same index selects
            // alliesAnimators and spellsAnimators below.
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];

            scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);
            // Dodge is passed as 0 because the target is an ally. The call leaves its outcome in
            // scriptActionBehaviour.hit, which gates only the sound and effect animation below.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, 0);
            // Both results come from the same Boosting value, differing only in the stat key
            // handed to Buff.
            boost = scriptActionBehaviour.Buff(target, currentSpell.Boosting, "dmg");
            debuff = scriptActionBehaviour.Buff(target, currentSpell.Boosting, "armor");

            //Change ally animation to spell animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The spell animation plays on the caster's own slot, while the effect animation
            // further down plays on the target's slot.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            //Change ally spell animation 
            if (scriptActionBehaviour.hit)
            {
                // Sound and target effect need a hit, but the buff values below are written
                // whatever the roll.
                ControlSpellSfx(TurnBehaviour.activeTurn, 39, false);
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[20];
            }

            // The buffs, the status icons and the texts all apply to the chosen target.
            InitManager.allies[target].BuffDmg = boost;
            //Show if ally is buffed
            scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");

            // Plain assignment, here and for BuffDmg above, replaces any earlier buff value on
            // this ally instead of stacking with it.
            InitManager.allies[target].BuffArmor = debuff;
            //Show if ally's armor is buffed
            scriptActionBehaviour.ActiveStatesImage(target, "DefUp");


            // For an ally the text slot equals target with no offset, unlike the enemy spells that
            // pass target + 4.
            ManageTexts(15, target);

            // Lets the animations run for 1.2 seconds of scaled game time before the visuals are
            // torn down.
            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            //Turn off spell animation
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // The controller is cleared as well as the object deactivated, leaving the animator
            // slot free for the next spell to assign its own.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // The effect is cleared on target, which must still be the same ally it was started on
            // before the wait.
            effectAnimators[target].gameObject.SetActive(false);
            effectAnimators[target].runtimeAnimatorController = null;

            // Index -1 clears the floating text shown on the target.
            ManageTexts(-1, target);
            // Reset before ChangeTurn so the next spell call starts again with target selection.
            spellActivated = false;
            // All three cancelSpells objects are hidden, whichever of them was shown.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Called last, after every visual and flag is reset, so the next turn starts with no
            // leftover spell state.
            scriptTurnBehaviour.ChangeTurn();
        }

    }

    /// <summary>
    /// Single-target strike offered on enemy slots 4 and 5. In its resolving pass target must
    /// already hold the chosen 0-based enemy index.
    /// </summary>
    IEnumerator Espadazo()
    {
        if (!spellActivated)
        {
            // Only slots 4 and 5 are offered; the -1 arguments add no third or fourth candidate,
            // and the code below treats -1 in enemyObj1 or enemyObj2 as nothing to show.
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // A click on that enemy's button is routed to Spell1.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(40);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // A protected enemy passes the hit to its protector. targetProtector holds a slot
            // number, so subtracting 4 turns it back into an enemy index: target 1 is slot 5, and
            // if slot 5 is protected by slot 4, target becomes 0 for everything below, EnemyDead
            // included.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 40).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            // Read after the redirect, so Dodge and armor are the protector's whenever a redirect
            // happened.
            Enemy enemy = EnemyManager.enemies[target];

            // The spell's Accuracy is added to the caster's and the enemy's Dodge opposes it; the
            // result lands in scriptActionBehaviour.hit.
            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
            // Min and max damage are each raised by BuffDmg percent and lowered by DebuffDmg
            // percent before Damage combines them with the spell's Damage. For example, MinDamage
            // 10 with BuffDmg 20 and DebuffDmg 0 gives 10 + 10 * 20 / 100 - 0 = 12.
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

            //Change ally animation to attack
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            //Change ally spell animation 
            if (scriptActionBehaviour.hit)
            {

                // Sound, effect and hurt animation need a hit. The effect goes on spellsAnimators
                // at slot target + 4, while the hurt flag uses the 0-based enemiesAnimators index.
                ControlSpellSfx(TurnBehaviour.activeTurn, 40, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // HP is reduced whether or not hit was set, by dmg raised by DebuffArmor percent and
            // lowered by BuffArmor percent. For example, dmg 20 with DebuffArmor 25 and BuffArmor
            // 10 removes 20 + (5 - 2) = 23.
            enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
            // The HP bar is refreshed by enemy index and the damage text by slot, hence target
            // here and target + 4 on the next line.
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The text is cleared before the death check below, which receives the redirected
            // target, so a protector that took the hit is the enemy checked.
            ManageTexts(-1, target + 4);

            //Provisional function to check if enemy is death
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // Runs only after spellActivated is false and all spell UI is hidden.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Strikes every selectable enemy among slots 4 and 5 in one resolving pass. That pass reads
    /// enemyObj1 and enemyObj2 as the selection pass left them, so nothing may change them between
    /// the two calls. Each enemy gets its own accuracy roll and damage, and the spell sound plays
    /// at most once.
    /// </summary>
    IEnumerator Aplastar()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
            if (enemyObj1 != -1)
            {
                atkIndicators[enemyObj1].SetActive(true);
                // A click on either candidate is routed to Spell2; the choice of button does not
                // limit which enemies are hit.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            scriptGuiBehaviour.UpdateSpellInfo(41);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Keeps the sound to a single play even when both enemies are hit.
            bool sfxDone = false;
            RstAtkIndicators();
            // Enemies are handled in the order enemyObj1 then enemyObj2, with target overwritten
            // for each.
            if (enemyObj1 != -1)
            {
                // enemyObj holds a slot, so subtracting 4 gives the enemy index: slot 5 becomes
                // enemy 1, before any protection redirect.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // The lookups repeat inside each block because currentSpell, ally and enemy are
                // scoped to it.
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 41).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[40];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                // If both enemies redirect to the same protector, that protector loses HP in both
                // blocks.
                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // Placed before the second roll, this check reads hit from the first enemy; if that
            // missed, the check after the next block reads the second roll, so the sound plays
            // once when either enemy is hit.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 41, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 41).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // This roll overwrites hit from the first enemy, which is why the first sound
                // check sits above it.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));


                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[40];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 41, false);
                sfxDone = true;
            }

            // Both enemies' effects play together during the single 1.2 second wait.
            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // target was left on the second enemy, so each cleanup block recomputes it from
            // enemyObj and the protection tables exactly as above, reaching the same enemies as
            // long as those tables are unchanged during the wait.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // The hurt flag is cleared for every present enemy, including one that was missed
                // and never had it set.
                enemiesAnimators[target].SetBool("hurt", false);

                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                // Each enemy is checked for death right after its own visuals are cleared, so the
                // first enemy's death check comes before the second's cleanup.
                ManageTexts(-1, target + 4);

                //Provisional function to check if enemy is death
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

                //Provisional function to check if enemy is death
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
    /// Single-target shot offered on up to three slots, 4 to 6; it resolves like Espadazo, with
    /// target needing to hold the chosen enemy index.
    /// </summary>
    IEnumerator FlechaVoraz()
    {
        if (!spellActivated)
        {
            // A third candidate is placed in enemyObj3, which the two-slot spells leave unused.
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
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
            // A -1 in enemyObj3 leaves slot 6 unlit and without a listener.
            if (enemyObj3 != -1)
            {
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }
            scriptGuiBehaviour.UpdateSpellInfo(42);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // The protection redirect runs before the indicators are reset and before any lookup
            // uses target.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 42).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

            //Change ally animation to attack
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            //Change ally spell animation 
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 42, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Uses the same effect controller as Espadazo.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);

            //Provisional function to check if enemy is death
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
    /// Same two-target flow as Aplastar over slots 4 and 5, with spell 43, its own effect
    /// controller, and listeners routed to Spell2.
    /// </summary>
    IEnumerator FlechaEnsartadora()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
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
            scriptGuiBehaviour.UpdateSpellInfo(43);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Keeps the sound to one play across both enemies.
            bool sfxDone = false;
            RstAtkIndicators();
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 43).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation 
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];

                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

            }
            // Reads hit from the first roll only; the matching check after the second block covers
            // a miss here.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 43, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                // The lookups repeat here because the first block's locals are out of scope.
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 43).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));


                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation 
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];

                    enemiesAnimators[target].SetBool("hurt", true);
                }

                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 43, false);
                sfxDone = true;
            }
            yield return new WaitForSeconds(1.2f);
            // The attack flag was set once per enemy block, but a single reset clears it.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                // Recomputed because target still points at the second enemy after the resolving
                // blocks.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);

                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                //Provisional function to check if enemy is death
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

                //Provisional function to check if enemy is death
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
    /// Two-target flow like Aplastar, but over slots 6 and 7, which become enemy indices 2 and 3,
    /// with listeners routed to Spell3.
    /// </summary>
    IEnumerator NubeDeFlechas()
    {
        if (!spellActivated)
        {
            // Only slots 6 and 7 are offered.
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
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
            scriptGuiBehaviour.UpdateSpellInfo(44);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            bool sfxDone = false;
            RstAtkIndicators();
            // Each present enemy is resolved in turn, enemyObj1 first, with target overwritten for
            // each.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 44).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // Only the first block refreshes the spell info, and it is skipped entirely when
                // enemyObj1 is -1.
                scriptGuiBehaviour.UpdateSpellInfo(currentSpell.Id);
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

                // Here HP is reduced and the text shown before the animation flags are set;
                // nothing in between reads HP, so the result matches the other spells.
                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation 
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];

                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            // Reads hit from the first roll; the check after the second block covers a miss here.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 44, false);
                sfxDone = true;
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 44).FirstOrDefault();
                Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy enemy = EnemyManager.enemies[target];

                // This roll overwrites hit from the first enemy.
                scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
                dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));

                enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);

                //Change ally animation to attack
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                //Change ally spell animation 
                if (scriptActionBehaviour.hit)
                {

                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[11];

                    enemiesAnimators[target].SetBool("hurt", true);
                }
            }
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 44, false);
                sfxDone = true;
            }

            // Effects on both enemies share this one wait.
            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            if (enemyObj1 != -1)
            {
                // Recomputed with the same redirect so cleanup reaches the enemies that were hit.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);

                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                //Provisional function to check if enemy is death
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

                //Provisional function to check if enemy is death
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
    /// Single-target strike offered on slots 4 and 5, resolved like Espadazo but with spell 45 and
    /// its own effect controller.
    /// </summary>
    IEnumerator CortePreciso()
    {
        if (!spellActivated)
        {
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            //Show interactable images on aliveEnemies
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
            scriptGuiBehaviour.UpdateSpellInfo(45);
            spellActivated = true;
        }
        else
        {
            spellBlock.SetActive(true);
            // Redirects to the protector before indicators are reset and before target indexes the
            // enemy list.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell currentSpell = InitManager.spellRoster.Where(p => p.Id == 45).FirstOrDefault();
            Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy enemy = EnemyManager.enemies[target];

            scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + currentSpell.Accuracy, enemy.Dodge);
            // Same buff and debuff scaling of the caster's damage range as in the other strikes.
            dmg = scriptActionBehaviour.Damage(currentSpell.Damage, (ally.MinDamage + ally.MinDamage * ally.BuffDmg / 100 - ally.MinDamage * ally.DebuffDmg / 100), (ally.MaxDamage + ally.MaxDamage * ally.BuffDmg / 100 - ally.MaxDamage * ally.DebuffDmg / 100));


            //Change ally animation to attack
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            //Change ally spell animation 
            if (scriptActionBehaviour.hit)
            {
                // Sound and effect play only on a hit; HP is still reduced below on a miss by
                // whatever Damage returned.
                ControlSpellSfx(TurnBehaviour.activeTurn, 45, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[17];

                enemiesAnimators[target].SetBool("hurt", true);
            }

            // Applies the same armor percentages as the other strikes.
            enemy.Hp = enemy.Hp - (dmg + (dmg * enemy.DebuffArmor / 100 - dmg * enemy.BuffArmor / 100));
            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);

            // The hurt and effect animations run for this wait before cleanup.
            yield return new WaitForSeconds(1.2f);

            //Clean animation
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // Cleared before the death check, which receives the redirected target.
            ManageTexts(-1, target + 4);

            //Provisional function to check if enemy is death
            EnemyDead(target);

            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // The turn passes only after spellActivated is false and all spell UI is hidden.
            scriptTurnBehaviour.ChangeTurn();
        }

    }

}
