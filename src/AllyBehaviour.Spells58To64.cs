/*
 * Seven ally spell coroutines of the battle, each run in two passes over the shared spellActivated
 * flag. On the first pass a coroutine lights the atkIndicators of valid targets, adds a Spell1,
 * Spell2 or Spell3 listener to their charBtns, shows the spell info and sets the flag. On the next
 * pass it resolves the spell against target: it rolls through scriptActionBehaviour, changes HP,
 * plays animations and sound, waits 1.2 seconds, clears the visuals, checks for deaths and passes
 * the turn on through ChangeTurn. Slots 0 to 3 are allies and enemy slots start at 4, so an enemy
 * index plus 4 gives its slot in the indicator, button, text and spellsAnimators arrays. Rolls
 * report their outcome through the shared scriptActionBehaviour.hit field, which the next roll
 * overwrites.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour
{
    //Cada funcion es un spell, la ejecuta la seleccion de atacar del GuiBehaviour---------------------------
    IEnumerator HojaIncapacitante()
    {
        // First pass, when no spell is armed: enemy slots 4 and 5 are offered and wired to Spell3.
        // The else branch assumes target already holds the chosen enemy as an index, that is its
        // slot minus 4.
        if (!spellActivated)
        {

            //Hoja incapacitante----------------------------------------------------------------------------------------
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            // A value of -1 is skipped, so only a real slot gets its indicator lit and the
            // listener added; with both at -1 nothing can be clicked.
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            // Setting spellActivated only after the buttons are wired makes the next call of this
            // coroutine take the resolution branch.
            scriptGuiBehaviour.UpdateSpellInfo(58);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            // A guarded enemy redirects the spell. targetToProtect and targetProtector are indexed
            // by slot, so the protector's slot minus 4 becomes the new enemy index. For example,
            // target 1 is slot 5; if targetProtector[5] is 4, target becomes 0 and every later
            // line in this pass uses enemy 0.
            if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // FirstOrDefault gives null when no roster entry has Id 58, so the roster must contain
            // this id or the first access to spell throws.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 58).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy se = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // The hit roll pits the caster's Accuracy plus the spell's Accuracy against the
            // enemy's Dodge and leaves its outcome in scriptActionBehaviour.hit, which the branch
            // below reads.
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
            // Both ends of the damage range are scaled by the caster's damage buff and debuff
            // percentages. MinDamage 10 with BuffDmg 20 and DebuffDmg 0 gives 10 + 200/100 - 0 =
            // 12, and MaxDamage 15 gives 15 + 3 - 0 = 18.
            dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 58, false);
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[8];
                enemiesAnimators[target].SetBool("hurt", true);

                //debuff--------------------------------------------------------------------------------------------
                scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, 0);
                debuff = scriptActionBehaviour.Debuff(target + 4, spell.Debuff, "armor");
                // DebuffArmor is written before the HP subtraction below, so the armor debuff
                // already raises the damage of this same hit.
                se.DebuffArmor = debuff;
                scriptActionBehaviour.ActiveStatesImage(target + 4, "DefDown");
            }
            // This line sits outside the hit check, so whatever Damage returned is applied on a
            // miss as well. Armor percentages scale the result: dmg 20 with DebuffArmor 25 and
            // BuffArmor 10 gives 20 + 5 - 2 = 23.
            se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

            scriptGuiBehaviour.UpdateEnemyHP(target);
            // ManageTexts takes a slot. Across these spells mode 0 follows damage, mode 1 follows
            // healing, and mode -1 is used in cleanup on the same slot.
            ManageTexts(0, target + 4);
            // The 1.2 second wait keeps the attack, hurt and effect animations and the text on
            // screen before they are switched off.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            ManageTexts(-1, target + 4);
            // The death check comes after the visuals are cleared and uses target, so it is the
            // redirected enemy that is checked.
            EnemyDead(target);
            // spellActivated is cleared and the three cancel buttons and spellBlock are hidden
            // before ChangeTurn, so the next spell cast starts again from its first pass.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Spell 59 follows the same two passes over enemy slots 4 and 5, wired to Spell1, with plain
    /// damage and no extra effect.
    /// </summary>
    IEnumerator RunaOfensiva()
    {
        if (!spellActivated)
        {

            //Runa ofensiva--------------------------------------------------------------------------------------
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }
            // Id 59 here must match the roster lookup in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(59);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            // Unlike spell 58, this pass does not refresh the spell info before rolling.
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 59).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy se = EnemyManager.enemies[target];
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 59, false);
                //animations hit
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // Only the target's spellsAnimators entry is switched on, so cleanup only has to
                // clear that one.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[13];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            // As in the other attacks, HP loss is applied whether or not the roll hit.
            se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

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


    //-----------------------------------------------------------------MAGIA DEL FREJO-------------------------------------


    IEnumerator Brebaje()
    {
        // Healing spell 60. Its first pass offers allies instead of enemies, and its second pass
        // uses target directly as an ally index, with no protector redirect.
        if (!spellActivated)
        {
            //Brebaje--------------------------------------------------------------------------------------

            RstAtkIndicators();
            // An ally slot is offered only when it is occupied and below its DataBase.maxHP entry,
            // so empty slots and allies at full health cannot be picked. Each check uses the same
            // index for the ally, its indicator and its button.
            if (InitManager.allies[0] != null && InitManager.allies[0].Hp < DataBase.maxHP[0])//aliada 1
            {
                atkIndicators[0].SetActive(true);
                charBtns[0].onClick.AddListener(Spell2);
            }
            if (InitManager.allies[1] != null && InitManager.allies[1].Hp < DataBase.maxHP[1])//aliada 2
            {
                atkIndicators[1].SetActive(true);
                charBtns[1].onClick.AddListener(Spell2);
            }

            if (InitManager.allies[2] != null && InitManager.allies[2].Hp < DataBase.maxHP[2])//aliada 3
            {
                atkIndicators[2].SetActive(true);
                charBtns[2].onClick.AddListener(Spell2);
            }

            if (InitManager.allies[3] != null && InitManager.allies[3].Hp < DataBase.maxHP[3])//aliada 4
            {
                atkIndicators[3].SetActive(true);
                charBtns[3].onClick.AddListener(Spell2);
            }
            // Id 60 here must match the roster lookup in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(60);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            // sfxDone stops the spell sound from playing twice when both the heal and the state
            // roll succeed.
            bool sfxDone = false;
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 60).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            // Healing rolls against a dodge of 0, so only the caster's and the spell's accuracy
            // count.
            scriptActionBehaviour.AccuracyController(sa.Critical, spell.Accuracy + sa.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(spell.Healing);
            // The heal is added first and clamped afterwards. Hp 90 with maxHP 100 and heal 25
            // reaches 115 and is then set back to 100.
            InitManager.allies[target].Hp += heal;
            if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
            {//comprobacion del hp por si se supera el maximo
                InitManager.allies[target].Hp = DataBase.maxHP[target];
            }
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // The sound and the heal effect on the ally play only when the heal is non-zero.
            if (heal != 0)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 60, false);
                sfxDone = true;
                //animations hit
                effectAnimators[target].gameObject.SetActive(true);
                effectAnimators[target].runtimeAnimatorController = effectAnimations[2];
            }

            // A second roll decides the state. It uses StateAcc alone, without the caster's
            // Accuracy, and overwrites hit. States gets the ally's slot, which for allies is the
            // same number as target. Its return value lands in dmg, which this spell does not read
            // afterwards.
            scriptActionBehaviour.AccuracyController(sa.Critical, spell.StateAcc, 0);
            dmg = scriptActionBehaviour.States(target, spell.StateDmg, spell.State, spell.turnsState);
            // The state icon is updated after the roll, whatever it gave.
            scriptActionBehaviour.ActiveStatesImage(target, spell.State);

            // The HP bar is refreshed after both the clamp and the state call, so it shows the
            // final value.
            scriptGuiBehaviour.UpdateAllyHP(target, false);

            //Cuando sale un miss al hacer estar magia se produce el sonido del hit, no el miss---parche----
            if (scriptActionBehaviour.hit)
            {
                // Quest progress happens only when questCompleted[10] equals 1 and the state roll
                // hit.
                if (DataBase.questCompleted[10] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                if (!sfxDone)
                {
                    ControlSpellSfx(TurnBehaviour.activeTurn, 60, false);
                    sfxDone = true;
                }
            }
            // Mode 1 is used after healing, on the ally's slot, which equals target.
            ManageTexts(1, target);
            yield return new WaitForSeconds(1.2f);
            ManageTexts(-1, target);
            // The caster uses the spell animation here rather than attack, and both the caster's
            // spell animator and the ally's effect animator are cleared.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[target].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target].runtimeAnimatorController = null;
            // No EnemyDead call is made because this spell only touches an ally.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }




    //-----------------------------------------------------------------DRENAJE DE SANGRE------------------
    IEnumerator Drenaje()
    {
        // Spell 61 damages one enemy among slots 6 and 7 and then heals the caster.
        if (!spellActivated)
        {

            //Drenaje de sangre----------------------------------------------------------------------------------------
            SelectAlive(6, 7, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            // Id 61 here must match the roster lookup in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(61);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            // The protector redirect can move the hit onto an enemy in any slot, not only 6 or 7.
            if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 61).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy se = EnemyManager.enemies[target];
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 61, false);
                //animations hit
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // On a hit, one effect plays on the enemy's slot and another on the caster through
                // effectAnimators at the active turn.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[23];

                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[24];

                enemiesAnimators[target].SetBool("hurt", true);
            }
            // The HP loss is applied whether or not the attack hit.
            se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            // The self-heal takes its own roll with dodge 0, so it can succeed even when the
            // attack missed. It also overwrites hit.
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, 0);
            heal = scriptActionBehaviour.Healing(spell.Healing);
            // sa is the caster, so the heal goes to the ally whose turn it is and is clamped to
            // DataBase.maxHP at that turn index: Hp 40, maxHP 50 and heal 15 end at 50.
            sa.Hp += heal;
            if (sa.Hp >= DataBase.maxHP[TurnBehaviour.activeTurn])
            {//comprobacion del hp por si se supera el maximo
                sa.Hp = DataBase.maxHP[TurnBehaviour.activeTurn];
            }

            scriptGuiBehaviour.UpdateAllyHP(TurnBehaviour.activeTurn, false);
            // Two texts are up at once, the damage on the enemy slot and the heal on the caster's
            // slot. Both are cleared after the wait.
            ManageTexts(1, TurnBehaviour.activeTurn);

            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The caster's effect animator has to be cleared here as well as the enemy's, since
            // this spell turns on both.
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



    //----------------------------------Magia de Cruasan-------------------------------------------



    //-----------------------------------------------------------------PUÑALADA------------
    IEnumerator Punalada()
    {
        // Spell 62 is the only spell here whose first pass considers three enemy slots, 4, 5 and
        // 6, so enemyObj3 is checked too.
        if (!spellActivated)
        {

            //Puñalada-----------------------------------------------------------------------------
            SelectAlive(4, 5, 6, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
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
            // Id 62 here must match the roster lookup in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(62);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 62).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy se = EnemyManager.enemies[target];
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The sound, the effect and the hurt animation play only on a hit, but the damage
            // below does not depend on it.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 62, false);
                //animations hit
                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[29];
                enemiesAnimators[target].SetBool("hurt", true);
            }
            se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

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
    /// Spell 63 deals damage and, when it hits, tries to add a state to the enemy.
    /// </summary>
    IEnumerator Regicida()
    {
        if (!spellActivated)
        {

            //Regicida--------------------------------------------------------------------------------------
            SelectAlive(4, 5, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }
            // Id 63 here must match the roster lookup in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(63);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }
            RstAtkIndicators();
            Spell spell = InitManager.spellRoster.Where(p => p.Id == 63).FirstOrDefault();
            Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
            Enemy se = EnemyManager.enemies[target];
            scriptGuiBehaviour.UpdateSpellInfo(spell.Id);
            scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
            dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
            // HP is reduced and the damage text shown before any animation starts, unlike the
            // other attacks here, but the values are the same.
            se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

            scriptGuiBehaviour.UpdateEnemyHP(target);
            ManageTexts(0, target + 4);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 63, false);
                //+++++states+++++
                scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.StateAcc, 0);
                // Quest progress needs both a landed state roll and questCompleted[9] equal to 1.
                if (scriptActionBehaviour.hit && DataBase.questCompleted[9] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // States gets the enemy slot and is called even when the state roll missed. Its
                // return value replaces dmg after HP was already reduced, so it does not change
                // this hit's damage.
                dmg = scriptActionBehaviour.States(target + 4, spell.StateDmg, spell.State, spell.turnsState);

                spellsAnimators[target + 4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[38];
                enemiesAnimators[target].SetBool("hurt", true);
                // The effect, the hurt animation and the state icon run for any damage hit,
                // whatever the state roll gave.
                scriptActionBehaviour.ActiveStatesImage(target + 4, spell.State);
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
    /// Spell 64 hits every marked enemy among slots 5 and 6 at once, whichever button was clicked,
    /// because the second pass overwrites target from enemyObj1 and enemyObj2.
    /// </summary>
    IEnumerator GolpeCruzado()
    {
        if (!spellActivated)
        {

            //Golpe cruzado-------------------------------------------------------------------------------
            SelectAlive(5, 6, -1, -1);
            RstAtkIndicators();
            if (enemyObj1 != -1)//si los personaje dentro de los lumites de la cantidad vasada, se le da lo que se necesita al boton
            {
                atkIndicators[enemyObj1].SetActive(true);
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            if (enemyObj2 != -1)
            {
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }
            // Id 64 here must match both roster lookups in the second pass.
            scriptGuiBehaviour.UpdateSpellInfo(64);
            spellActivated = true;
        }
        else
        {
            //spell pulsado, cambios de los daños o efectos por si influyen objetos al seleccionar hacia donde se hace
            spellBlock.SetActive(true);
            // sfxDone lets the sound play at most once, after the first roll that lands.
            bool sfxDone = false;
            RstAtkIndicators();
            // enemyObj1 and enemyObj2 must still hold the slots marked in the first pass, since
            // this pass reads them rather than the clicked target.
            if (enemyObj1 != -1)
            {
                // The slot minus 4 gives the enemy index, and the redirect is applied to each
                // enemy separately. If both are guarded by the same protector, that enemy takes
                // both hits.
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 64).FirstOrDefault();
                Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy se = EnemyManager.enemies[target];
                // Each enemy gets its own hit roll against its own Dodge, and damage is rolled
                // separately too.
                scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                    sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    //animations hit
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[27];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;

                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // At this point hit is the first enemy's roll, so the sound plays here when that hit
            // landed.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 64, false);
                sfxDone = true;
            }
            if (enemyObj2 != -1)
            {
                // Reusing target for the second enemy means only the last index stays in target
                // after this block.
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                Spell spell = InitManager.spellRoster.Where(p => p.Id == 64).FirstOrDefault();
                Ally sa = InitManager.allies[TurnBehaviour.activeTurn];
                Enemy se = EnemyManager.enemies[target];
                scriptActionBehaviour.AccuracyController(sa.Critical, sa.Accuracy + spell.Accuracy, se.Dodge);
                dmg = scriptActionBehaviour.Damage(spell.Damage, sa.MinDamage + sa.MinDamage * sa.BuffDmg / 100 - sa.MinDamage * sa.DebuffDmg / 100,
                    sa.MaxDamage + sa.MaxDamage * sa.BuffDmg / 100 - sa.MaxDamage * sa.DebuffDmg / 100);
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
                if (scriptActionBehaviour.hit)
                {
                    //animations hit
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[27];
                    enemiesAnimators[target].SetBool("hurt", true);
                }
                se.Hp -= dmg + dmg * se.DebuffArmor / 100 - dmg * se.BuffArmor / 100;
                scriptGuiBehaviour.UpdateEnemyHP(target);
                ManageTexts(0, target + 4);
            }
            // Plays the sound only if it has not played yet and hit is set, so a second enemy's
            // landed roll still sounds when the first missed.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 64, false);
                sfxDone = true;
            }
            // A single wait covers the animations on both enemies.
            yield return new WaitForSeconds(1.2f);
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Cleanup repeats the same conversion from slot to index and the same redirect to
            // reach the animators and texts set for each enemy, because target now only holds the
            // last one.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                // Death is checked separately for each hit enemy after its visuals are cleared.
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;
                if (ActionBehaviour.targetToProtect[target + 4])//comprobacion del target
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);
                EnemyDead(target);
            }
            // As in every spell here, the flag and the overlays are cleared before ChangeTurn
            // hands the turn on.
            spellActivated = false;
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
