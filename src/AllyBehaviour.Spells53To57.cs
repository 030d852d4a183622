/*
 * Implements five ally skills as two-phase coroutines that share the spellActivated flag. The
 * first call marks the eligible slots and wires their buttons to a Spell1, Spell2 or Spell3
 * handler; the next call resolves the effect. Resolution works through scriptActionBehaviour: it
 * rolls accuracy, scales damage by the ally's damage buffs and the enemy's armor modifiers, and
 * subtracts it from EnemyManager.enemies. It then plays animations, waits 1.2 seconds, clears the
 * visuals, checks for deaths, resets the flag and calls ChangeTurn. Enemies sit in slots 4 to 7 of
 * the shared UI arrays but at indices 0 to 3 of enemiesAnimators and EnemyManager.enemies, so slot
 * and index differ by 4 throughout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour {

  /// <summary>
  /// Two-phase coroutine for spell 53, a single-target strike. While spellActivated is false it
  /// only prepares target selection; once the flag is set, the next run resolves the attack against
  /// the current target and ends the turn.
  /// </summary>
  IEnumerator DisparoEnLaCabeza() {
    if (!spellActivated) {
      // After SelectAlive, each enemyObj field read below holds a slot number or -1; a -1 entry
      // gets no indicator and no listener.
      SelectAlive(4, 5, 6, 7);
      // Reset before marking so that only this spell's candidates are shown.
      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        // Each marked enemy button now calls Spell1; the button's index in charBtns is the enemy's
        // slot, 4 to 7.
        charBtns[enemyObj1].onClick.AddListener(Spell1);
      }

      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell1);
      }

      if (enemyObj3 != -1) {
        atkIndicators[enemyObj3].SetActive(true);
        charBtns[enemyObj3].onClick.AddListener(Spell1);
      }

      if (enemyObj4 != -1) {
        atkIndicators[enemyObj4].SetActive(true);
        charBtns[enemyObj4].onClick.AddListener(Spell1);
      }

      scriptGuiBehaviour.UpdateSpellInfo(53);

      // Setting the flag here makes the next run of this coroutine take the resolve branch instead
      // of marking targets again.
      spellActivated = true;
    } else {

      // spellBlock stays shown from here through the 1.2 second wait and is hidden only just
      // before ChangeTurn.
      spellBlock.SetActive(true);

      // Si el objetivo es protegido, se ataca al protector
      if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

      RstAtkIndicators();

      // The roster must contain id 53, because FirstOrDefault yields null otherwise and reading
      // spell.Accuracy below would throw.
      Spell spell = InitManager.spellRoster.Where(p => p.Id == 53).FirstOrDefault();

      // target must already hold a 0-based enemy index before this call. The caster is the ally at
      // index TurnBehaviour.activeTurn.
      Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
      Enemy enemy = EnemyManager.enemies[target];

      // Rolls the ally's accuracy plus the spell's bonus against the enemy's dodge; the outcome is
      // read afterwards from scriptActionBehaviour.hit rather than returned.
      scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
      // Min and max damage are each raised by BuffDmg percent and lowered by DebuffDmg percent
      // before Damage picks the result. For example, MinDamage 20 with BuffDmg 50 and DebuffDmg 10
      // gives 20 + 10 - 2 = 28.
      dmg = scriptActionBehaviour.Damage(spell.Damage,
                                            ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                            ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

      // Only the sound and visuals depend on the hit; the HP change below runs on hit and miss
      // alike, using whatever Damage returned.
      if (scriptActionBehaviour.hit) {

        ControlSpellSfx(TurnBehaviour.activeTurn, 53, false);

        // spellsAnimators is indexed by slot, so the effect on the enemy uses target + 4, while
        // enemiesAnimators uses the 0-based target.
        spellsAnimators[target + 4].gameObject.SetActive(true);
        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[10]; // efecto 11: The headshot effect!
        enemiesAnimators[target].SetBool("hurt", true);
      }

      // Armor modifiers scale the damage taken: with dmg 40, DebuffArmor 25 and BuffArmor 50, the
      // enemy loses 40 + 10 - 20 = 30 HP.
      enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
      scriptGuiBehaviour.UpdateEnemyHP(target);
      // Code 0 is the one used for damage on enemy slots in this file; -1 is passed after the
      // wait, when the effects are cleared.
      ManageTexts(0, target + 4);

      // Keeps the attack, hurt and effect animations on screen for 1.2 seconds before they are
      // reset.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
      enemiesAnimators[target].SetBool("hurt", false);
      spellsAnimators[target + 4].gameObject.SetActive(false);
      spellsAnimators[target + 4].runtimeAnimatorController = null;
      ManageTexts(-1, target + 4);

      // The death check runs after the HP change and after the animations are cleared.
      EnemyDead(target);

      // Reset before ChangeTurn so the next spell cast starts in the selection branch.
      spellActivated = false;

      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);

      // Called last, after every visual and flag has been reset.
      scriptTurnBehaviour.ChangeTurn();

    }

  }

  /* =================================================== 2 =================================================== */

  IEnumerator DisparoMultiple() {

    // Spell 54 hits every living enemy. The first phase marks slots 4 to 7 with Spell2 listeners;
    // the second ignores which button was clicked and strikes each set enemyObj slot in turn, each
    // with its own accuracy and damage roll.
    if (!spellActivated) {
      SelectAlive(4, 5, 6, 7);
      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        charBtns[enemyObj1].onClick.AddListener(Spell2);
      }

      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell2);
      }

      if (enemyObj3 != -1) {
        atkIndicators[enemyObj3].SetActive(true);
        charBtns[enemyObj3].onClick.AddListener(Spell2);
      }

      if (enemyObj4 != -1) {
        atkIndicators[enemyObj4].SetActive(true);
        charBtns[enemyObj4].onClick.AddListener(Spell2);
      }

      scriptGuiBehaviour.UpdateSpellInfo(54);

      spellActivated = true;
    } else {

      spellBlock.SetActive(true);

      // Ensures the spell sound plays at most once, at the first check that finds hit true,
      // however many enemies are struck.
      bool sfxDone = false;
      RstAtkIndicators();

      if (enemyObj1 != -1) {

        // enemyObj holds a slot, so subtracting 4 gives the enemy index. The protector lookup then
        // works on slots: target 1 is slot 5, and a protector in slot 7 turns target into 3.
        target = enemyObj1 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        // Looked up again in every block; the roster must contain id 54 or the member access below
        // throws.
        Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        // Setting the same attack flag in every block has no further effect; it is cleared once,
        // after the shared wait.
        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
          enemiesAnimators[target].SetBool("hurt", true);
        }

        // Two protected enemies sharing one protector both resolve to that protector, so it takes
        // both hits.
        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      // hit is shared state holding the most recent roll; when the block above was skipped, this
      // reads whichever roll came before it.
      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 54, false);
        sfxDone = true;
      }

      // Repeats the strike for the second slot. Each block overwrites target, so target ends up
      // holding the last enemy struck.
      if (enemyObj2 != -1) {
        target = enemyObj2 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
          enemiesAnimators[target].SetBool("hurt", true);
        }

        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 54, false);
        sfxDone = true;
      }

      if (enemyObj3 != -1) {
        target = enemyObj3 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
          enemiesAnimators[target].SetBool("hurt", true);
        }

        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 54, false);
        sfxDone = true;
      }

      // Last candidate slot; after this block, every living enemy among slots 4 to 7 has been
      // rolled against.
      if (enemyObj4 != -1) {
        target = enemyObj4 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 54).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[19];
          enemiesAnimators[target].SetBool("hurt", true);
        }

        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

      }

      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 54, false);
        sfxDone = true;
      }

      // One shared 1.2 second wait covers every enemy struck in this cast.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

      // Targets are recomputed with the same protector redirect, so the cleanup reaches the same
      // slots whose animations and texts were set above.
      if (enemyObj1 != -1) {
        target = enemyObj1 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        // Each resolved target is checked for death only after its own visuals are cleared.
        EnemyDead(target);
      }

      if (enemyObj2 != -1) {
        target = enemyObj2 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }

      if (enemyObj3 != -1) {
        target = enemyObj3 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }

      if (enemyObj4 != -1) {
        target = enemyObj4 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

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

      // Ends the turn once, after every target has been cleaned up.
      scriptTurnBehaviour.ChangeTurn();
    }

  }

  /* =================================================== 3 =================================================== */

  IEnumerator VistaElfica() {

    // Spell 55 targets the caster. activeTurn serves both as the index into InitManager.allies and
    // as the caster's slot in atkIndicators and charBtns, so only that one button is wired to
    // Spell3.
    if (!spellActivated) {
      RstAtkIndicators();
      atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
      charBtns[TurnBehaviour.activeTurn].onClick.AddListener(Spell3);
      scriptGuiBehaviour.UpdateSpellInfo(55);
      spellActivated = true;
    } else {

      spellBlock.SetActive(true);

      RstAtkIndicators();

      Spell spell = InitManager.spellRoster.Where(p => p.Id == 55).FirstOrDefault();

      Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
      scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

      // Dodge is passed as 0 because no enemy is involved; hit then gates only the sound and the
      // buff effect.
      scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, 0);
      // Buff computes the caster's new damage boost from spell.Boosting. The result goes into the
      // shared boost field and is written to BuffDmg below.
      boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, spell.Boosting, "dmg");

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);

      // The cast animation shows on the caster's slot whether or not the roll hits; only the buff
      // effect waits for hit.
      spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
      spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

      if (scriptActionBehaviour.hit) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 55, false);

        effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
        effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[7];//efecto 08: Buff
      }

      // Overwrites BuffDmg with Buff's result on hit and miss alike. This value feeds the min and
      // max damage scaling of later attacks by this ally.
      ally.BuffDmg = boost;

      scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");

      // Code 11 on the caster's own slot; it is cleared with -1 after the wait.
      ManageTexts(11, TurnBehaviour.activeTurn);

      // Holds the cast and buff animations for 1.2 seconds.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
      spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
      spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

      // Both animator layers on the caster's slot are hidden and their controllers released before
      // the turn passes.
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

  /* ======================================================  4 ===================================================== */

  IEnumerator Ejecucion() {

    // Spell 56 is a single-target strike limited to slots 4 and 5. SelectAlive receives -1 for the
    // other two candidates, so only enemyObj1 and enemyObj2 are checked.
    if (!spellActivated) {
      SelectAlive(4, 5, -1, -1);
      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        // Wired to Spell1, the same handler DisparoEnLaCabeza uses.
        charBtns[enemyObj1].onClick.AddListener(Spell1);
      }

      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell1);
      }

      scriptGuiBehaviour.UpdateSpellInfo(56);

      spellActivated = true;
    } else {

      spellBlock.SetActive(true);

      // Si el objetivo es protegido, se ataca al protector
      if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

      RstAtkIndicators();

      // The roster must contain id 56 for the stat reads below.
      Spell spell = InitManager.spellRoster.Where(p => p.Id == 56).FirstOrDefault();

      Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
      Enemy enemy = EnemyManager.enemies[target];

      scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
      dmg = scriptActionBehaviour.Damage(spell.Damage,
                                            ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                            ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

      if (scriptActionBehaviour.hit) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 56, false);

        spellsAnimators[target + 4].gameObject.SetActive(true);
        spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0]; // efecto 01: Shotgunn
        enemiesAnimators[target].SetBool("hurt", true);
      }

      // Same armor scaling as the other strikes, applied whether or not the roll hit.
      enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
      scriptGuiBehaviour.UpdateEnemyHP(target);
      ManageTexts(0, target + 4);

      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
      enemiesAnimators[target].SetBool("hurt", false);
      spellsAnimators[target + 4].gameObject.SetActive(false);
      spellsAnimators[target + 4].runtimeAnimatorController = null;
      ManageTexts(-1, target + 4);
      // The death check runs after the 1.2 second wait and the visual reset.
      EnemyDead(target);


      spellActivated = false;

      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);

      // The turn passes only after the flag and the cancel buttons are reset.
      scriptTurnBehaviour.ChangeTurn();

    }

  }

  /* ======================================================  5 ===================================================== */

  IEnumerator EstocadaProfunda() {

    // Spell 57 strikes the living enemies among slots 5 and 6, wired to Spell2. On each landed
    // strike it rolls separately to apply a status effect.
    if (!spellActivated) {
      SelectAlive(5, 6, -1, -1);
      RstAtkIndicators();

      if (enemyObj1 != -1) {
        atkIndicators[enemyObj1].SetActive(true);
        charBtns[enemyObj1].onClick.AddListener(Spell2);
      }

      if (enemyObj2 != -1) {
        atkIndicators[enemyObj2].SetActive(true);
        charBtns[enemyObj2].onClick.AddListener(Spell2);
      }

      scriptGuiBehaviour.UpdateSpellInfo(57);

      spellActivated = true;
    } else {

      spellBlock.SetActive(true);

      // Limits the spell sound to a single play across the two strikes.
      bool sfxDone = false;
      RstAtkIndicators();


      if (enemyObj1 != -1) {

        target = enemyObj1 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 57).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];
        // Refreshes the spell info with id 57; only the first block does this.
        scriptGuiBehaviour.UpdateSpellInfo(spell.Id);

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        // HP drops before the hit check and before any status is applied, on hit and miss alike.
        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          // The second roll uses spell.StateAcc with no dodge. It overwrites hit, so from here on
          // hit reports whether the status roll succeeded.
          scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);

          // Advances the active quest only when the status roll succeeds and entry 10 of
          // DataBase.questCompleted equals 1.
          if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1) scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);

          // States runs once the strike has landed, whatever the status roll gave; dmg receives
          // its return value.
          dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);
          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[26]; // efecto 27: Tecnica de patada voladora
          enemiesAnimators[target].SetBool("hurt", true);

          // Shows the status icon on the enemy's slot for the spell's State.
          scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
        }

      }

      // After a landed strike, hit now holds the status roll, so a strike whose status roll failed
      // does not trigger the sound here.
      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 57, false);
        sfxDone = true;
      }

      // Second candidate, slot 6 if it is alive, repeated with its own strike and status rolls.
      if (enemyObj2 != -1) {
        target = enemyObj2 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        Spell spell = InitManager.spellRoster.Where(p => p.Id == 57).FirstOrDefault();
        Ally ally = InitManager.allies[TurnBehaviour.activeTurn];
        Enemy enemy = EnemyManager.enemies[target];

        scriptActionBehaviour.AccuracyController(ally.Critical, ally.Accuracy + spell.Accuracy, enemy.Dodge);
        dmg = scriptActionBehaviour.Damage(spell.Damage,
                                              ally.MinDamage + (ally.MinDamage * ally.BuffDmg / 100) - (ally.MinDamage * ally.DebuffDmg / 100),
                                              ally.MaxDamage + (ally.MaxDamage * ally.BuffDmg / 100) - (ally.MaxDamage * ally.DebuffDmg / 100));

        enemy.Hp -= (dmg + (dmg * enemy.DebuffArmor / 100) - (dmg * enemy.BuffArmor / 100));
        scriptGuiBehaviour.UpdateEnemyHP(target);
        ManageTexts(0, target + 4);

        alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

        if (scriptActionBehaviour.hit) {
          scriptActionBehaviour.AccuracyController(ally.Critical, spell.StateAcc, 0);

          if (scriptActionBehaviour.hit && DataBase.questCompleted[10] == 1) scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
          dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

          spellsAnimators[target + 4].gameObject.SetActive(true);
          spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[26]; // efecto 27: Tecnica de patada voladora
          enemiesAnimators[target].SetBool("hurt", true);

          scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
        }

      }

      if (scriptActionBehaviour.hit && !sfxDone) {
        ControlSpellSfx(TurnBehaviour.activeTurn, 57, false);
        sfxDone = true;
      }

      // One shared wait covers both strikes.
      yield return new WaitForSeconds(1.2f);

      alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);


      // Targets are recomputed with the same protector redirect, so the cleanup matches the slots
      // animated above.
      if (enemyObj1 != -1) {
        target = enemyObj1 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }

      if (enemyObj2 != -1) {
        target = enemyObj2 - 4;
        // Si el objetivo es protegido, se ataca al protector
        if (ActionBehaviour.targetToProtect[target + 4]) { target = ActionBehaviour.targetProtector[target + 4] - 4; }

        enemiesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target + 4].gameObject.SetActive(false);
        spellsAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        EnemyDead(target);
      }


      // Reset the selection flag before ending the turn.
      spellActivated = false;

      cancelSpells[0].SetActive(false);
      cancelSpells[1].SetActive(false);
      cancelSpells[2].SetActive(false);
      spellBlock.SetActive(false);

      // The turn passes only after both targets are cleaned up and checked for death.
      scriptTurnBehaviour.ChangeTurn();

    }

  }

}
