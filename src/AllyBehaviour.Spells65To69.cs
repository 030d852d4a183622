using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Two-phase coroutine. While spellActivated is false it only arms target selection. It then
    /// runs again with the flag set and resolves the strike on the chosen target.
    /// </summary>
    IEnumerator EspadaJusticiera()
    {
        // The flag is cleared at the end of the resolving branch, so the next cast starts again at
        // selection.
        if (!spellActivated)
        {
            //Seleccion de blancos
            SelectAlive(4, 5, 6, -1); // True - Segun la flag vivo de cada enemigo retorna el indice y si no esta vivo retorna -1
            // Indicators are reset before the live targets are lit, so marks left from an earlier
            // selection do not stay on.
            RstAtkIndicators();

            // Only slots that came back alive get an indicator and a listener, so a -1 slot is
            // never used as an index.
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

            // 65 is the spell Id looked up in the roster when the strike resolves, so the two
            // numbers must stay equal.
            scriptGuiBehaviour.UpdateSpellInfo(65);
            spellActivated = true;
        }
        else
        {

            // spellBlock is shown while the spell resolves and hidden again just before the turn
            // changes.
            spellBlock.SetActive(true);

            //Controlo si tengo equipado el escudo
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // The protect tables are indexed by slot, which is enemy index plus 4. Subtracting
                // 4 turns the protector's slot back into an enemy index. For example, a protector
                // in slot 5 becomes enemy 1.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            // Clearing the indicators here removes the selection marks before any animation plays.
            RstAtkIndicators();

            //Obtengo el objeto de la lista de spells y almaceno la referencia
            Spell h = InitManager.spellRoster.Where(p => p.Id == 65).FirstOrDefault();

            //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            //Obtengo el personaje de la lista de enemigos y almaceno la referencia
            Enemy e = EnemyManager.enemies[target];

            //Compruebo la presicion
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, e.Dodge);

            //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
            dmg = scriptActionBehaviour.Damage(h.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

            // The attacker animation starts whether or not the strike hits. It is switched off
            // only after the wait.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            // The sound, the effect and the enemy's hurt animation only play when
            // AccuracyController has set hit.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 65, false);
                //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // spellsAnimators shares the slot numbering of the buttons, so enemy effects sit
                // at target + 4.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[33];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            //Le descuenta a lo posicionda en la variable el daño
            e.Hp -= dmg + (dmg * e.DebuffArmor / 100) - (dmg * e.BuffArmor / 100);
            // Actualiza la vida en la UI del enemigo
            scriptGuiBehaviour.UpdateEnemyHP(target);
            //Setea el texto y le da color dependiendo del uso del metodo
            ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta

            // Waiting 1.2 seconds lets the attack, hurt and effect animations and the floating
            // text play before they are reset.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // -1 clears the text that ManageTexts(0, ...) showed on the same slot.
            ManageTexts(-1, target + 4);

            // Death is checked only after the hurt animation has been reset, once HP has already
            // been reduced.
            EnemyDead(target);

            spellActivated = false;

            // All three cancel buttons are hidden so the spell can no longer be cancelled once it
            // has resolved.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // ChangeTurn runs last, after every animator and flag has been reset for this hero.
            scriptTurnBehaviour.ChangeTurn();
        }

    }

    /// <summary>
    /// Two-phase coroutine, as in the single strike. The first call arms up to two enemy targets
    /// and the second call strikes every live one among them.
    /// </summary>
    IEnumerator GolpeMaestro()
    {
        // spellActivated is cleared at the end of the resolving branch.
        if (!spellActivated)
        {
            //Seleccion de blancos
            SelectAlive(4, 5, -1, -1); // True - Segun la flag vivo de cada enemigo retorna el indice y si no esta vivo retorna -1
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

            // 66 must match the roster Id used when the strike resolves.
            scriptGuiBehaviour.UpdateSpellInfo(66);
            spellActivated = true;
        }
        else
        {

            spellBlock.SetActive(true);
            // sfxDone keeps the cast sound to a single play even though the hit check repeats
            // after each target.
            bool sfxDone = false;

            RstAtkIndicators();

            //Desarrollo en caso de atacar al enemigo 1

            if (enemyObj1 != -1)
            {
                // target is overwritten for each enemy. The cleanup after the wait must derive it
                // again the same way.
                target = enemyObj1 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // A protected enemy passes the strike to its protector. Both the damage and
                    // the animations follow the redirected index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Obtengo el objeto de la lista de spells y almaceno la referencia
                Spell g = InitManager.spellRoster.Where(p => p.Id == 66).FirstOrDefault();

                //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];

                //Obtengo el personaje de la lista de enemigos y almaceno la referencia
                Enemy d = EnemyManager.enemies[target];

                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + g.Accuracy, d.Dodge);

                //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
                dmg = scriptActionBehaviour.Damage(g.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

                // The attacker animation is set once per target and reset once after the wait.
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                // hit reflects only the accuracy roll for this target, so each enemy can be hit or
                // missed on its own.
                if (scriptActionBehaviour.hit)
                {
                    //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[25];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //Le descuenta a lo posicionda en la variable el daño
                d.Hp -= dmg + (dmg * d.DebuffArmor / 100) - (dmg * d.BuffArmor / 100);
                // Actualiza la vida en la UI del enemigo
                scriptGuiBehaviour.UpdateEnemyHP(target);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta
            }
            // This check sits after each target block. The first target that hits plays the sound,
            // and later hits skip it.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 66, false);
                sfxDone = true;
            }

            //Desarrollo en caso de atacar al enemigo 2

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Obtengo el objeto de la lista de spells y almaceno la referencia
                Spell g = InitManager.spellRoster.Where(p => p.Id == 66).FirstOrDefault();

                //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];

                //Obtengo el personaje de la lista de enemigos y almaceno la referencia
                Enemy d = EnemyManager.enemies[target];

                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + g.Accuracy, d.Dodge);

                //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
                dmg = scriptActionBehaviour.Damage(g.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[25];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //Le descuenta a lo posicionda en la variable el daño
                d.Hp -= dmg + (dmg * d.DebuffArmor / 100) - (dmg * d.BuffArmor / 100);
                // Actualiza la vida en la UI del enemigo
                scriptGuiBehaviour.UpdateEnemyHP(target);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta
            }
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 66, false);
                sfxDone = true;
            }

            // One wait covers every target, so all hits animate together.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // The same redirect is applied again so the hurt flag and effect are cleared on the
            // enemy that actually received them.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                enemiesAnimators[target].SetBool("hurt", false);
                spellsAnimators[target + 4].gameObject.SetActive(false);
                spellsAnimators[target + 4].runtimeAnimatorController = null;
                ManageTexts(-1, target + 4);

                // Death is checked per target after its animations are reset.
                EnemyDead(target);
            }

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                //Controlo si tengo equipado el escudo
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

            // From here the teardown is shared: flags, cancel buttons and the block are cleared
            // before the turn passes.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }

    }

    /// <summary>
    /// Two-phase war cry. The first call lets the player pick an ally, and the second raises the
    /// chosen ally's damage and armour buffs.
    /// </summary>
    IEnumerator GritoDeGuerra()
    {
        if (!spellActivated)
        {
            // Indicators are reset before ally slots are lit.
            RstAtkIndicators();

            // Ally slots are 0 to 3 and match the indices of InitManager.allies. Only occupied
            // slots can be picked.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    atkIndicators[i].SetActive(true);
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }

            // 67 must match the roster Id read when the war cry resolves.
            scriptGuiBehaviour.UpdateSpellInfo(67);
            spellActivated = true;
        }
        else
        {
            // spellBlock stays visible until just before ChangeTurn.
            spellBlock.SetActive(true);

            RstAtkIndicators();

            //Obtengo el objeto de la lista de spells y almaceno la referencia
            Spell h = InitManager.spellRoster.Where(p => p.Id == 67).FirstOrDefault();

            //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            // The spell panel is refreshed from the roster entry itself.
            scriptGuiBehaviour.UpdateSpellInfo(h.Id);

            //Compruebo la presicion
            scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, 0);

            // The same Boosting value is fed to Buff twice, once for damage and once for armour.
            // The results are stored as the new buff values.
            boost = scriptActionBehaviour.Buff(target, h.Boosting, "dmg");
            debuff = scriptActionBehaviour.Buff(target, h.Boosting, "armor");

            //Determino la animacion de su ataque
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The cast animation plays on the caster's own slot, not on the target's.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            // The sound and the party-wide effect play only when the roll hits.
            if (scriptActionBehaviour.hit)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 67, false);
                //Determino la animacion de su ataque
                effectAnimators[0].gameObject.SetActive(true);
                effectAnimators[0].runtimeAnimatorController = effectAnimations[41];
                effectAnimators[1].gameObject.SetActive(true);
                effectAnimators[1].runtimeAnimatorController = effectAnimations[41];
                effectAnimators[2].gameObject.SetActive(true);
                effectAnimators[2].runtimeAnimatorController = effectAnimations[41];
                effectAnimators[3].gameObject.SetActive(true);
                effectAnimators[3].runtimeAnimatorController = effectAnimations[41];
            }

            // The buffs are assigned outright, replacing any earlier BuffDmg and BuffArmor rather
            // than adding to them.
            InitManager.allies[target].BuffDmg = boost;
            // The state icons are shown on the chosen target index.
            scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");
            InitManager.allies[target].BuffArmor = debuff;
            scriptActionBehaviour.ActiveStatesImage(target, "DefUp");

            //Setea el texto y le da color dependiendo del uso del metodo
            ManageTexts(15, target);

            // Waiting 1.2 seconds lets the cast and effect animations play before they are torn
            // down.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // All four effect animators are cleared, matching the four that were lit.
            effectAnimators[0].gameObject.SetActive(false);
            effectAnimators[0].runtimeAnimatorController = null;
            effectAnimators[1].gameObject.SetActive(false);
            effectAnimators[1].runtimeAnimatorController = null;
            effectAnimators[2].gameObject.SetActive(false);
            effectAnimators[2].runtimeAnimatorController = null;
            effectAnimators[3].gameObject.SetActive(false);
            effectAnimators[3].runtimeAnimatorController = null;
            //Setea el texto y le da color dependiendo del uso del metodo
            ManageTexts(-1, target);

            // Clearing the flag returns the next cast to its selection phase.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // ChangeTurn runs last, after everything has been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Two-phase volley. The first call arms up to three enemy targets and the second strikes each
    /// live one in turn.
    /// </summary>
    IEnumerator RafagaMagica()
    {
        // spellActivated is cleared at the end of the resolving branch.
        if (!spellActivated)
        {
            //Seleccion de blancos
            SelectAlive(4, 5, 6, -1); // True - Segun la flag vivo de cada enemigo retorna el indice y si no esta vivo retorna -1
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

            // 68 must match the roster Id used in each target block.
            scriptGuiBehaviour.UpdateSpellInfo(68);
            spellActivated = true;
        }
        else
        {

            // The block stays shown until just before the turn change.
            spellBlock.SetActive(true);
            // sfxDone lets the sound play once, on the first target that is hit.
            bool sfxDone = false;

            RstAtkIndicators();

            //Desarrollo en caso de atacar al enemigo 1

            if (enemyObj1 != -1)
            {
                // The button slot minus 4 gives the enemy index. For example, slot 6 becomes enemy
                // 2.
                target = enemyObj1 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // Protected enemies redirect the bolt to their protector.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Obtengo el objeto de la lista de spells y almaceno la referencia
                Spell g = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();

                //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];

                //Obtengo el personaje de la lista de enemigos y almaceno la referencia
                Enemy d = EnemyManager.enemies[target];

                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + g.Accuracy, d.Dodge);

                //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
                dmg = scriptActionBehaviour.Damage(g.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    // Every enemy that is hit gets the same volley effect on its own
                    // spellsAnimators slot.
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //Le descuenta a lo posicionda en la variable el daño
                d.Hp -= dmg + (dmg * d.DebuffArmor / 100) - (dmg * d.BuffArmor / 100);
                // Actualiza la vida en la UI del enemigo
                scriptGuiBehaviour.UpdateEnemyHP(target);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta
            }
            // The first hit triggers the sound, and the remaining checks are skipped.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68, false);
                sfxDone = true;
            }

            //Desarrollo en caso de atacar al enemigo 2

            if (enemyObj2 != -1)
            {
                target = enemyObj2 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Obtengo el objeto de la lista de spells y almaceno la referencia
                Spell g = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();

                //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];

                //Obtengo el personaje de la lista de enemigos y almaceno la referencia
                Enemy d = EnemyManager.enemies[target];

                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + g.Accuracy, d.Dodge);

                //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
                dmg = scriptActionBehaviour.Damage(g.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //Le descuenta a lo posicionda en la variable el daño
                d.Hp -= dmg + (dmg * d.DebuffArmor / 100) - (dmg * d.BuffArmor / 100);
                // Actualiza la vida en la UI del enemigo
                scriptGuiBehaviour.UpdateEnemyHP(target);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta
            }
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68, false);
                sfxDone = true;
            }

            //Desarrollo en caso de atacar al enemigo 3

            if (enemyObj3 != -1)
            {
                // The third target is handled exactly like the first two, with its own roll.
                target = enemyObj3 - 4;

                //Controlo si tengo equipado el escudo
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //Obtengo el objeto de la lista de spells y almaceno la referencia
                Spell g = InitManager.spellRoster.Where(p => p.Id == 68).FirstOrDefault();

                //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
                Ally a = InitManager.allies[TurnBehaviour.activeTurn];

                //Obtengo el personaje de la lista de enemigos y almaceno la referencia
                Enemy d = EnemyManager.enemies[target];

                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + g.Accuracy, d.Dodge);

                //Genero un valor de daño obligatoriamente global para guardar dentro del atk de cada aliado
                dmg = scriptActionBehaviour.Damage(g.Damage
                                                    , a.MinDamage + (a.MinDamage * a.BuffDmg / 100) - (a.MinDamage * a.DebuffDmg / 100)
                                                    , a.MaxDamage + (a.MaxDamage * a.BuffDmg / 100) - (a.MaxDamage * a.DebuffDmg / 100));

                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

                if (scriptActionBehaviour.hit)
                {
                    //Asigno la posicion que el pj esta atacando, junto con el delta del indece de enemigos debido a la lista de cada pj, y la del enemigo para asignarle la correcta posicion a la de las animaciones
                    spellsAnimators[target + 4].gameObject.SetActive(true);
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[36];
                    enemiesAnimators[target].SetBool("hurt", true);
                }

                //Le descuenta a lo posicionda en la variable el daño
                d.Hp -= dmg + (dmg * d.DebuffArmor / 100) - (dmg * d.BuffArmor / 100);
                // Actualiza la vida en la UI del enemigo
                scriptGuiBehaviour.UpdateEnemyHP(target);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(0, target + 4); //Para los aliados debido a la lista les agrego este delta
            }
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 68, false);
                sfxDone = true;
            }

            // A single wait covers all three hits.
            yield return new WaitForSeconds(1.2f);

            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            // Each target is redirected again so the teardown clears the animators that were
            // actually set.
            if (enemyObj1 != -1)
            {
                target = enemyObj1 - 4;

                //Controlo si tengo equipado el escudo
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

                //Controlo si tengo equipado el escudo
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
            // The third cleanup must mirror the third strike block.
            if (enemyObj3 != -1)
            {
                target = enemyObj3 - 4;

                //Controlo si tengo equipado el escudo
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

            // From here the teardown is shared: flags, cancel buttons, the block and then the turn
            // change.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            scriptTurnBehaviour.ChangeTurn();
        }
    }

    /// <summary>
    /// Two-phase party heal. The first call lights injured allies, and the second heals every
    /// occupied ally slot.
    /// </summary>
    IEnumerator CuraSagrada()
    {
        // spellActivated is cleared at the end of the resolving branch.
        if (!spellActivated)
        {
            RstAtkIndicators();

            // Only allies below their DataBase.maxHP entry are offered, so a party at full health
            // lights nothing.
            if (InitManager.allies[0] != null && InitManager.allies[0].Hp < DataBase.maxHP[0])
            {
                atkIndicators[0].SetActive(true);
                charBtns[0].onClick.AddListener(Spell2);
            }
            if (InitManager.allies[1] != null && InitManager.allies[1].Hp < DataBase.maxHP[1])
            {
                atkIndicators[1].SetActive(true);
                charBtns[1].onClick.AddListener(Spell2);
            }
            if (InitManager.allies[2] != null && InitManager.allies[2].Hp < DataBase.maxHP[2])
            {
                atkIndicators[2].SetActive(true);
                charBtns[2].onClick.AddListener(Spell2);
            }
            if (InitManager.allies[3] != null && InitManager.allies[3].Hp < DataBase.maxHP[3])
            {
                atkIndicators[3].SetActive(true);
                charBtns[3].onClick.AddListener(Spell2);
            }

            // 69 must match the roster Id read when the heal resolves.
            scriptGuiBehaviour.UpdateSpellInfo(69);
            spellActivated = true;
        }

        else
        {
            // spellBlock stays shown until just before ChangeTurn.
            spellBlock.SetActive(true);
            // sfxDone lets the heal sound play once, on the first ally whose roll hits.
            bool sfxDone = false;

            RstAtkIndicators();

            //Obtengo el objeto de la lista de spells y almaceno la referencia
            Spell h = InitManager.spellRoster.Where(p => p.Id == 69).FirstOrDefault();

            //Obtengo el personaje de la lista de aliados turno y almaceno la referencia
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            // The spell panel is refreshed from the roster entry.
            scriptGuiBehaviour.UpdateSpellInfo(h.Id);

            //Determino la animacion de su ataque
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // The cast animation plays on the caster's slot, separate from the per-ally effects.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            //Compruebo si existe el aliado 1 y los aplico
            if (InitManager.allies[0] != null)
            {
                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, 0);

                // heal is stored in a field, so each ally's value replaces the previous one.
                heal = scriptActionBehaviour.Healing(h.Healing);

                InitManager.allies[0].Hp += heal;

                // The HP is clamped to the maximum. For example, with HP 90, a heal of 25 and a
                // maximum of 100, the result is 100 instead of 115.
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                {
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }

                // The glow only shows when the heal is not zero.
                if (heal != 0)
                {
                    effectAnimators[0].gameObject.SetActive(true);
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[2];
                }

                // Actualiza la vida en la UI del personaje
                scriptGuiBehaviour.UpdateAllyHP(0, false);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(1, 0);
            }

            // This check follows each ally. The first ally that is hit plays the sound, and the
            // rest skip it.
            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69, false);
                sfxDone = true;
            }

            //Compruebo si existe el aliado 2 y los aplico 
            if (InitManager.allies[1] != null)
            {
                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, 0);

                heal = scriptActionBehaviour.Healing(h.Healing);

                InitManager.allies[1].Hp += heal;

                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                {
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }

                if (heal != 0)
                {
                    effectAnimators[1].gameObject.SetActive(true);
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[2];
                }

                // Actualiza la vida en la UI del personaje
                scriptGuiBehaviour.UpdateAllyHP(1, false);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(1, 1);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69, false);
                sfxDone = true;
            }

            //Compruebo si existe el aliado 3 y los aplico 
            if (InitManager.allies[2] != null)
            {
                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, 0);

                heal = scriptActionBehaviour.Healing(h.Healing);

                InitManager.allies[2].Hp += heal;

                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                {
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }

                if (heal != 0)
                {
                    effectAnimators[2].gameObject.SetActive(true);
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[2];
                }

                // Actualiza la vida en la UI del personaje
                scriptGuiBehaviour.UpdateAllyHP(2, false);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(1, 2);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69, false);
                sfxDone = true;
            }

            //Compruebo si existe el aliado 4 y los aplico 
            if (InitManager.allies[3] != null)
            {
                //Compruebo la presicion
                scriptActionBehaviour.AccuracyController(a.Critical, a.Accuracy + h.Accuracy, 0);

                heal = scriptActionBehaviour.Healing(h.Healing);

                InitManager.allies[3].Hp += heal;

                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                {
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }

                if (heal != 0)
                {
                    effectAnimators[3].gameObject.SetActive(true);
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[2];
                }

                // Actualiza la vida en la UI del personaje
                scriptGuiBehaviour.UpdateAllyHP(3, false);
                //Setea el texto y le da color dependiendo del uso del metodo
                ManageTexts(1, 3);
            }

            if (scriptActionBehaviour.hit && sfxDone == false)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, 69, false);
                sfxDone = true;
            }


            // Waiting 1.2 seconds lets the cast and healing effects play before they are cleared.
            yield return new WaitForSeconds(1.2f);

            // Every healed ally's text is cleared, not only the chosen one's.
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    ManageTexts(-1, i);
                }
            }

            // The caster's cast animation and its spell animator are reset together.
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            //Compruebo si existe el aplique y lo saco y lo saco el efecto a cada aliado
            if (InitManager.allies[0] != null)
            {
                effectAnimators[0].gameObject.SetActive(false);
                effectAnimators[0].runtimeAnimatorController = null;
            }

            if (InitManager.allies[1] != null)
            {
                effectAnimators[1].gameObject.SetActive(false);
                effectAnimators[1].runtimeAnimatorController = null;
            }

            if (InitManager.allies[2] != null)
            {
                effectAnimators[2].gameObject.SetActive(false);
                effectAnimators[2].runtimeAnimatorController = null;
            }

            if (InitManager.allies[3] != null)
            {
                effectAnimators[3].gameObject.SetActive(false);
                effectAnimators[3].runtimeAnimatorController = null;
            }

            // Clearing the flag returns the next cast to its selection phase.
            spellActivated = false;

            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            spellBlock.SetActive(false);

            // ChangeTurn runs last, once all effects and flags have been reset.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
}
