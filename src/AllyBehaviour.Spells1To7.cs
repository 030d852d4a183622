using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class AllyBehaviour : MonoBehaviour {

    #region HABILIDADES ACTIVAS
    IEnumerator GolpeFuerte()   //enérgicos
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 1 y 2
            SelectAlive(4, 5, -1, -1);

            //Se resetean los indicadores
            RstAtkIndicators();



            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // enemyObj1/enemyObj2 hold 4-7 slot indices set by SelectAlive, or -1 when no live
                // enemy was found. Clicking the button calls Spell1 back into this coroutine,
                // which takes the second branch.
                atkIndicators[enemyObj1].SetActive(true);
                // Listeners build up on charBtns until RstAtkIndicators clears them. If this
                // branch ran twice without a reset, one click would fire the skill twice.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }


            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // The second live enemy in the columns is offered as a target too. It is skipped
                // when SelectAlive finds only one.
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            // The info panel is updated while the player is choosing, before any target has been
            // picked.
            scriptGuiBehaviour.UpdateSpellInfo(1);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // spellBlock stays on for the whole resolution and the wait, so no other input can
            // start an action until it is turned off just before ChangeTurn.
            spellBlock.SetActive(true);

            // Party slots are indexed 0-3 and enemy slots 4-7, while target is an enemy index 0-3,
            // so every shared array uses target + 4. A guard on the chosen enemy redirects the hit
            // to its protector, and the protector's slot minus 4 becomes the new enemy index.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Preparación cálculos
            Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 1)).FirstOrDefault(); //Existen comprobaciones anteriores que aseguran que siempre va a existir una habilidad con el id elegido    
            // allies is indexed by the active turn, so this assumes the current turn belongs to a
            // party member in slot 0-3.
            Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
            // This read uses target after the guard redirect, so all the protector's stats are
            // used.
            Enemy enemyAux = EnemyManager.enemies[target];

            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);

            //Se calcula el daño
            dmg = scriptActionBehaviour.Damage ( spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100) );


            //Se anima al atacante
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            //Si se acierta
            if (scriptActionBehaviour.hit)
            {
                //Sfx
                ControlSpellSfx(TurnBehaviour.activeTurn, 1, false);


                //Se activa la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(true);

                //Se cambia a la animación que se quiere
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[12];

                //Se anima al defensor
                enemiesAnimators[target].SetBool("hurt", true);
            }
          

            //Se aplica el daño
            enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

            //Se actualiza la GUI del enemigo a partir de las variables de estadísticas
            scriptGuiBehaviour.UpdateEnemyHP(target);


            //Textos informativos
            ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño



            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);


            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //El defensor deja de estar tocado
            enemiesAnimators[target].SetBool("hurt", false);

            //Se desactiva la animación del efecto de la habilidad
            spellsAnimators[target + 4].gameObject.SetActive(false);

            //La animación se pone en null
            spellsAnimators[target + 4].runtimeAnimatorController = null;


            //Se deshabilitan los textos informativos
            ManageTexts(-1, target + 4); //-1



            //Comprobación de si el enemigo está dead
            EnemyDead(target);

            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The three cancel buttons are hidden again once the skill is used, since the cancel
            // options no longer apply.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator GolpeContundente() //sangriento
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 1 y 2
            SelectAlive(4, 5, -1, -1);


            //Se resetean los indicadores
            RstAtkIndicators();



            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // Spell2 is the callback for this skill's slot. On click, execution comes back
                // here with spellActivated set to true.
                atkIndicators[enemyObj1].SetActive(true);
                // Each live enemy in columns 1 and 2 gets its own listener, and RstAtkIndicators
                // must clear them before another skill adds its own.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }


            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // This offers the second live enemy in the allowed columns.
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            // The description panel shows skill 2 while the player is choosing.
            scriptGuiBehaviour.UpdateSpellInfo(2);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks further input until the stun, damage and turn change are finished.
            spellBlock.SetActive(true);

            // A protected target is swapped for its protector before anything is read, so any stun
            // lands on the protector.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Preparación cálculos
            Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 2)).FirstOrDefault(); //Existen comprobaciones anteriores que aseguran que siempre va a existir una habilidad con el id elegido    
            // This takes the active party member's stats at the moment of use.
            Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
            // The enemy's Dodge and armor are read after the guard redirect.
            Enemy enemyAux = EnemyManager.enemies[target];
            
            // The panel is refreshed again when the skill resolves.
            scriptGuiBehaviour.UpdateSpellInfo(spellAux.Id);

            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);



            //Se calcula el daño
            dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


            //Se anima al atacante
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            //Se llama a la lógica de acierto-fallo del aturdimiento
            //Solo si el daño ha acertado
            if (scriptActionBehaviour.hit)
            {
                //Sfx
                ControlSpellSfx(TurnBehaviour.activeTurn, 2, false);


                //Si el ataque ha acertado se llama a la lógica de aturdimiento si no lo esta ya, la suerte del ataque la establecen las habilidades además del acierto del ataque
                scriptActionBehaviour.AccuracyController(allyAux.Critical, spellAux.StateAcc, 0); //0 -> dodge, no se remueve

                //Stun
                scriptActionBehaviour.Stun(target + 4);

                //Se activa la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(true);

                //Se cambia a la animación que se quiere
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[0];


                //Se anima al defensor
                enemiesAnimators[target].SetBool("hurt", true);


                //Estado (Imagen encima del personaje)
                scriptActionBehaviour.ActiveStatesImage(target + 4, "Stun");
            }


            //Se aplica el daño
            enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

            //Se actualiza la GUI del enemigo a partir de las variables de estadísticas
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //Textos informativos de daño
            ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño


            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);

            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //El defensor deja de estar tocado
            enemiesAnimators[target].SetBool("hurt", false);

            //Se desactiva la animación del efecto de la habilidad
            spellsAnimators[target + 4].gameObject.SetActive(false);

            //La animación se pone en null
            spellsAnimators[target + 4].runtimeAnimatorController = null;


            //Se deshabilitan los textos informativos
            ManageTexts(-1, target + 4);



            //Comprobación de si el enemigo está dead
            EnemyDead(target);

            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the skill is used.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator Guardia()   //protector
    {

        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Se resetean los indicadores
            RstAtkIndicators();


            //Se hacen visibles los indicadores de los vivos y se les hace clickables
            for (int i = 0; i < 4; i++)
            {
                // Only occupied party slots 0-3 get an indicator, and a null slot stays hidden.
                if (InitManager.allies[i] != null)
                {
                    // Every living ally is offered here, and the caster is removed just below.
                    atkIndicators[i].SetActive(true);
                    // Choosing an ally sends Spell3 back into this coroutine to apply the guard.
                    charBtns[i].onClick.AddListener(Spell3);
                }
            }
            //Se recupera el indicador para que el guardián no se pueda proteger a si mismo
            atkIndicators[TurnBehaviour.activeTurn].SetActive(false);
            // The caster's own listener is removed after the loop has added it, so the guard
            // cannot protect itself. Changing this order would make that possible again.
            charBtns[TurnBehaviour.activeTurn].onClick.RemoveAllListeners();


            // The panel shows skill 3 while the player chooses whom to guard.
            scriptGuiBehaviour.UpdateSpellInfo(3);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks input until the guard animation and turn change are done.
            spellBlock.SetActive(true);

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Preparación cálculos
            Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 3)).FirstOrDefault(); //Existen comprobaciones anteriores que aseguran que siempre va a existir una habilidad con el id elegido    
            // The guard's own stats drive the accuracy roll. In this method target is an ally
            // index 0-3 and is never offset by 4.
            Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];

            // The panel is refreshed when the guard resolves.
            scriptGuiBehaviour.UpdateSpellInfo(spellAux.Id);

            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(0, allyAux.Accuracy + spellAux.Accuracy, 0); //siempre va a acertar


            //Función de guardar
            guard = scriptActionBehaviour.Protect(TurnBehaviour.activeTurn, target);

            //Se anima al guardián
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);


            //Se activa la animación del efecto de la habilidad del guardián
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);

            //Se cambia a la animación que se quiere
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            //Si la función devuelve true (siempre lo hará)
            if (guard)
            {
                //Sfx
                ControlSpellSfx(TurnBehaviour.activeTurn, 3, false);


                //Se activa la animación del efecto de la habilidad de proteccion en el objetivo a proteger
                effectAnimators[target].gameObject.SetActive(true);

                //Se cambia a la animación que se quiere
                effectAnimators[target].runtimeAnimatorController = effectAnimations[3];

                //Estado (Imagen encima del personaje)
                scriptActionBehaviour.ActiveStatesImage(target, "Guard");
                // This starts the guard's turn counter on the protected ally, so the state expires
                // after its set number of turns.
                scriptActionBehaviour.NumberTurnsStatesController(target, "Guard");
            }


            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, 0); //0 -> dodge, no se remueve


            //Función de mejora de armadura
            boost = scriptActionBehaviour.Buff(target, spellAux.Boosting, "armor");


            //El objetivo actual gana defensa, almacenamos la cantidad en una variable
            allyAux.BuffArmor += boost;


            //Textos informativos

            //Guardián
            ManageTexts(3, target);
            //Objetivo
            ManageTexts(14, TurnBehaviour.activeTurn);


            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.3f);


            //Guardián
            ManageTexts(-1, target);
            //Objetivo
            ManageTexts(-1, TurnBehaviour.activeTurn);


            //Se queda de brazos cruzados el guardián
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);


            //Se desactiva la animación del efecto de la guardia
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            //Se desactiva la animación de la guardia del objetivo
            effectAnimators[target].gameObject.SetActive(false);

            //Se pone en null las animaciónes del efecto de la guardia
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            //Se pone en null la animación de la guardia del objetivo
            effectAnimators[target].runtimeAnimatorController = null;


            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the guard is used.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator DisparoPerforante()
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 1 y 2
            SelectAlive(4, 5, -1, -1);            


            //Se resetean los indicadores
            RstAtkIndicators();

            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // This selection step is the same as Golpe Fuerte's and uses the same Spell1
                // callback slot.
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking either enemy starts the same attack on all selected enemies, whichever
                // was clicked.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }
            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // This makes the second live enemy in the allowed columns clickable.
                atkIndicators[enemyObj2].SetActive(true);
                // This uses the same callback as the first enemy, since the click only triggers
                // the attack.
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            // The panel shows skill 4 while targets are on display.
            scriptGuiBehaviour.UpdateSpellInfo(4);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks input through both hits and the cleanup.
            spellBlock.SetActive(true);

            // The local flag makes sure only one sound plays per cast, even when two enemies are
            // resolved.
            bool sfxDone = false;

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Solo si el 1º enemigo está vivo
            if (enemyObj1 != -1)
            {
                // This skill hits every selected enemy rather than a clicked one, so target is
                // rebuilt here from enemyObj1 (a slot 4-7) and then redirected if that enemy is
                // guarded.
                target = enemyObj1 - 4;

                // A guarded first enemy passes its hit to its protector.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // The protector's slot 4-7 is turned back into an enemy index 0-3.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }          


                //Preparación cálculos
                Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 4)).FirstOrDefault();
                // The ally's stats are read separately for each enemy hit.
                Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
                // This is the enemy actually struck, after any redirect.
                Enemy enemyAux = EnemyManager.enemies[target];


                //Se llama a la lógica de acierto-fallo
                scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


                //Se calcula el daño
                dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


                //Se anima al atacante
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);



                //Si se acierta
                if (scriptActionBehaviour.hit)
                {
                    //Se activa la animación del efecto de la habilidad
                    spellsAnimators[target + 4].gameObject.SetActive(true);

                    //Se cambia a la animación que se quiere
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];

                    //Se anima al defensor
                    enemiesAnimators[target].SetBool("hurt", true);
                }


                //Se aplica el daño
                enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

                //Se actualiza la GUI del enemigo a partir de las variables de estadísticas
                scriptGuiBehaviour.UpdateEnemyHP(target);

                //Textos informativos de daño
                ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño
            }

            //Sfx
            if (InitManager.allies[TurnBehaviour.activeTurn].Id == 27 && scriptActionBehaviour.hit && !sfxDone)
            {
                // A single shot plays its SFX once no matter how many enemies it hits. The variant
                // sound plays only for ally Id 27 and only when the last accuracy roll hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, 0, true);
                sfxDone = true;
            }
            else
            {
                // This branch runs on a miss as well, and after the first block it is always
                // taken, because sfxDone is already true.
                ControlSpellSfx(TurnBehaviour.activeTurn, 4, false);
                // Once set, the flag sends the second SFX check to its else branch.
                sfxDone = true;
            }


            //Solo si el 2º enemigo está vivo
            if (enemyObj2 != -1)
            {
                // The second selected enemy is resolved the same way as the first.
                target = enemyObj2 - 4;

                // The second enemy is resolved on its own. Its accuracy roll overwrites
                // scriptActionBehaviour.hit, so the SFX check below only sees the result of this
                // last roll.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // The guard redirect is applied separately for this enemy.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                
                //Preparación cálculos
                Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 4)).FirstOrDefault();
                // This re-reads the attacker for the second hit.
                Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
                // This is the enemy struck by the second hit, after any redirect.
                Enemy enemyAux = EnemyManager.enemies[target];


                //Se llama a la lógica de acierto-fallo
                scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


                //Se calcula el daño
                dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


                //Se anima al atacante
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);



                //Si se acierta
                if (scriptActionBehaviour.hit)
                {
                    //Se activa la animación del efecto de la habilidad
                    spellsAnimators[target + 4].gameObject.SetActive(true);

                    //Se cambia a la animación que se quiere
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[16];

                    //Se anima al defensor
                    enemiesAnimators[target].SetBool("hurt", true);
                }


                //Se aplica el daño
                enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

                //Se actualiza la GUI del enemigo a partir de las variables de estadísticas
                scriptGuiBehaviour.UpdateEnemyHP(target);

                //Textos informativos de daño
                ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño
            }


            //Sfx
            if (InitManager.allies[TurnBehaviour.activeTurn].Id == 27 && scriptActionBehaviour.hit && !sfxDone)
            {
                // By this point sfxDone is already true, so this branch does not run.
                ControlSpellSfx(TurnBehaviour.activeTurn, 0, true);
                // The flag stays true, and the else branch below is taken instead.
                sfxDone = true;
            }
            else
            {
                // This plays the standard shot sound a second time.
                ControlSpellSfx(TurnBehaviour.activeTurn, 4, false);
                // The flag is set again and has no further effect.
                sfxDone = true;
            }



            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);



            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);


            //Solo si el 1º enemigo está vivo
            if (enemyObj1 != -1)
            {
                // The cleanup has to redo the same slot-to-target mapping and guard redirect used
                // when damage was dealt, or it would clear the animators and texts of the wrong
                // enemy. If the guard table changes in the meantime, the two will no longer match.
                target = enemyObj1 - 4;

                // The guard redirect must match the damage pass so the right enemy is cleaned up.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //El defensor deja de estar tocado
                enemiesAnimators[target].SetBool("hurt", false);

                //Se desactiva la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(false);

                //La animación se pone en null
                spellsAnimators[target + 4].runtimeAnimatorController = null;


                //Se deshabilitan los textos informativos
                ManageTexts(-1, target + 4); //-1

                //Comprobación de si el enemigo está dead
                EnemyDead(target);
            }


            //Solo si el 2º enemigo está vivo
            if (enemyObj2 != -1)
            {
                // The second enemy's cleanup mirrors its damage pass.
                target = enemyObj2 - 4;

                // The guard redirect again matches the hit that was dealt.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //El defensor deja de estar tocado
                enemiesAnimators[target].SetBool("hurt", false);

                //Se desactiva la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(false);

                //La animación se pone en null
                spellsAnimators[target + 4].runtimeAnimatorController = null;


                //Se deshabilitan los textos informativos
                ManageTexts(-1, target + 4); //-1

                //Comprobación de si el enemigo está dead
                EnemyDead(target);
            }



            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the shot.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator DisparoVenenoso()
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 2 y 3
            SelectAlive(5, 6, 7, -1);            


            //Se resetean los indicadores
            RstAtkIndicators();

            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // This skill can reach up to three enemies in columns 2-4, slots 5-7.
                atkIndicators[enemyObj1].SetActive(true);
                // This uses the Spell2 callback slot.
                charBtns[enemyObj1].onClick.AddListener(Spell2);
            }
            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // This makes the second live enemy clickable.
                atkIndicators[enemyObj2].SetActive(true);
                // This shares the same callback as the other targets.
                charBtns[enemyObj2].onClick.AddListener(Spell2);
            }

            //Se hace visible el indicador del 3º enemigo vivo y se le hace clickable
            if (enemyObj3 != -1)
            {
                // The third selected enemy exists only because SelectAlive was given three columns
                // here.
                atkIndicators[enemyObj3].SetActive(true);
                // Clicking it resolves the poison on that single enemy.
                charBtns[enemyObj3].onClick.AddListener(Spell2);
            }

            // The panel shows skill 5 while targets are on display.
            scriptGuiBehaviour.UpdateSpellInfo(5);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks input during the poison resolution.
            spellBlock.SetActive(true);

            // A guarded enemy passes both the damage and the poison to its protector.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // This maps the protector's slot back to an enemy index.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();
            


            //Preparación cálculos
            Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 5)).FirstOrDefault(); //Existen comprobaciones anteriores que aseguran que siempre va a existir una habilidad con el id elegido    
            // This reads the attacker's stats for the hit and the state roll.
            Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
            // This is the enemy struck after any redirect.
            Enemy enemyAux = EnemyManager.enemies[target];

            // The panel is refreshed on use.
            scriptGuiBehaviour.UpdateSpellInfo(spellAux.Id);

            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


            //Se calcula el daño
            dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


            //Se aplica el daño
            enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

            //Se actualiza la GUI del enemigo a partir de las variables de estadísticas
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //Textos informativos de daño
            ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño


            //Se anima al atacante
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            //Se llama a la lógica de acierto-fallo de los estados
            //Solo si el daño ha acertado
            if (scriptActionBehaviour.hit)
            {
                //Sfx
                ControlSpellSfx(TurnBehaviour.activeTurn, 5, false);


                //Si el ataque ha acertado se llama a la lógica de estados
                scriptActionBehaviour.AccuracyController(allyAux.Critical, spellAux.StateAcc, 0); //0 -> se le ha pasado 0 al dodge del enemigo porque la acc de estados de las habilidades no depende del dodge

                //Se aplica la lógica de los estados
                dmg = scriptActionBehaviour.States(target + 4, spellAux.StateDmg, spellAux.State, spellAux.turnsState);

                // A successful poison advances the active quest only while questCompleted[9]
                // equals 1. Because hit has just been re-rolled against StateAcc, this follows the
                // state roll and not the damage roll.
                if (scriptActionBehaviour.hit && DataBase.questCompleted[9] == 1)
                {
                    // This advances the currently active quest.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
              

                //Se activa la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(true);

                //Se cambia a la animación que se quiere
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];


                //Se anima al defensor
                enemiesAnimators[target].SetBool("hurt", true);


                //Estado (Imagen encima del personaje)
                scriptActionBehaviour.ActiveStatesImage(target + 4, spellAux.State);
            }


            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);

            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //El defensor deja de estar tocado
            enemiesAnimators[target].SetBool("hurt", false);

            //Se desactiva la animación del efecto de la habilidad
            spellsAnimators[target + 4].gameObject.SetActive(false);

            //La animación se pone en null
            spellsAnimators[target + 4].runtimeAnimatorController = null;


            //Se deshabilitan los textos informativos
            ManageTexts(-1, target + 4);



            //Comprobación de si el enemigo está dead
            EnemyDead(target);

            

            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the shot.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator SoplidoToxico()
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 3 y 4
            SelectAlive(6, 7, -1, -1);            


            //Se resetean los indicadores
            RstAtkIndicators();

            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // This targets columns 3 and 4 (slots 6-7) and uses the Spell3 callback.
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking either enemy triggers the attack on both.
                charBtns[enemyObj1].onClick.AddListener(Spell3);
            }
            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // This makes the second live enemy clickable as well.
                atkIndicators[enemyObj2].SetActive(true);
                // This uses the same callback as the first enemy.
                charBtns[enemyObj2].onClick.AddListener(Spell3);
            }

            // The panel shows skill 6 while targets are on display.
            scriptGuiBehaviour.UpdateSpellInfo(6);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks input through both targets and the cleanup.
            spellBlock.SetActive(true);

            // The local flag makes sure the breath sound plays at most once per cast.
            bool sfxDone = false;

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Solo si el 1º enemigo está vivo
            if (enemyObj1 != -1)
            {
                // This skill also hits every selected enemy, not a clicked one. When two selected
                // enemies share one protector, that protector is hit twice.
                target = enemyObj1 - 4;

                // A guarded first enemy passes the hit to its protector.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }
           

                //Preparación cálculos
                Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 6)).FirstOrDefault();
                // This reads the attacker's stats for the first target.
                Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
                // This is the enemy struck after any redirect.
                Enemy enemyAux = EnemyManager.enemies[target];

                // The panel is refreshed only in the first target's block.
                scriptGuiBehaviour.UpdateSpellInfo(spellAux.Id);


                //Se llama a la lógica de acierto-fallo
                scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


                //Se calcula el daño
                dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


                //Se aplica el daño
                enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

                // This shows the new HP before any state is applied.
                scriptGuiBehaviour.UpdateEnemyHP(target);

                //Textos informativos de daño
                ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño


                //Se anima al atacante
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);



                //Se llama a la lógica de acierto-fallo de los estados
                //Solo si el daño ha acertado
                if (scriptActionBehaviour.hit)
                {
                    //Si el ataque ha acertado se llama a la lógica de estados
                    scriptActionBehaviour.AccuracyController(allyAux.Critical, spellAux.StateAcc, 0); //0 -> se le ha pasado 0 al dodge del enemigo porque la acc de estados de las habilidades no depende del dodge

                    //Se aplica la lógica de los estados
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[9] == 1)
                    {
                        // The quest advances for every target whose state roll succeeds, so with
                        // two targets ContinueQuest can run twice in one turn.
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    // dmg is overwritten by the state result once HP has already been reduced, so
                    // it is not the number of damage dealt.
                    dmg = scriptActionBehaviour.States(target + 4, spellAux.StateDmg, spellAux.State, spellAux.turnsState);


                    //Se activa la animación del efecto de la habilidad
                    spellsAnimators[target + 4].gameObject.SetActive(true);

                    //Se cambia a la animación que se quiere
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];


                    //Se anima al defensor
                    enemiesAnimators[target].SetBool("hurt", true);


                    //Estado (Imagen encima del personaje)
                    scriptActionBehaviour.ActiveStatesImage(target + 4, spellAux.State);
                }
            }

            //Sfx
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // The sound plays only after a successful roll, and sfxDone keeps the second
                // target's block from playing it again once it has played here.
                ControlSpellSfx(TurnBehaviour.activeTurn, 6, false);
                // This stops the second target's block from playing the sound again.
                sfxDone = true;
            }


            //Solo si el 2º enemigo está vivo
            if (enemyObj2 != -1)
            {
                // The second enemy is resolved on its own. Its damage and state rolls overwrite
                // hit, so the SFX check that follows reflects only the last roll.
                target = enemyObj2 - 4;

                // The guard redirect is applied separately to the second enemy.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }


                //Preparación cálculos
                Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 6)).FirstOrDefault();
                // This reads the attacker's stats for the second target.
                Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
                // This is the enemy struck after any redirect.
                Enemy enemyAux = EnemyManager.enemies[target];

                //Se llama a la lógica de acierto-fallo
                scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


                //Se calcula el daño
                dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


                //Se aplica el daño
                enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

                // This refreshes the HP bar of the enemy that took the hit.
                scriptGuiBehaviour.UpdateEnemyHP(target);

                //Textos informativos de daño
                ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño


                //Se anima al atacante
                alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);



                //Se llama a la lógica de acierto-fallo de los estados
                //Solo si el daño ha acertado
                if (scriptActionBehaviour.hit)
                {
                    //Si el ataque ha acertado se llama a la lógica de estados
                    scriptActionBehaviour.AccuracyController(allyAux.Critical, spellAux.StateAcc, 0); //0 -> se le ha pasado 0 al dodge del enemigo porque la acc de estados de las habilidades no depende del dodge

                    //Se aplica la lógica de los estados
                    if (scriptActionBehaviour.hit && DataBase.questCompleted[9] == 1)
                    {
                        // The quest can advance again on this second successful state roll.
                        scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                    }
                    // This applies the skill's state to the second target.
                    dmg = scriptActionBehaviour.States(target + 4, spellAux.StateDmg, spellAux.State, spellAux.turnsState);


                    //Se activa la animación del efecto de la habilidad
                    spellsAnimators[target + 4].gameObject.SetActive(true);

                    //Se cambia a la animación que se quiere
                    spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];


                    //Se anima al defensor
                    enemiesAnimators[target].SetBool("hurt", true);


                    //Estado (Imagen encima del personaje)
                    scriptActionBehaviour.ActiveStatesImage(target + 4, spellAux.State);
                }
            }

            //Sfx
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // This plays the sound only if the first block had not already played it and this
                // last roll hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, 6, false);
                // The flag is set after the only possible play.
                sfxDone = true;
            }



            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);



            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);


            //Solo si el 1º enemigo está vivo
            if (enemyObj1 != -1)
            {
                // Cleanup rebuilds each target the same way as the damage pass, so the protector
                // that actually took the hit is the one reset and checked for death.
                target = enemyObj1 - 4;

                // The guard redirect matches the first damage pass.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //El defensor deja de estar tocado
                enemiesAnimators[target].SetBool("hurt", false);

                //Se desactiva la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(false);

                //La animación se pone en null
                spellsAnimators[target + 4].runtimeAnimatorController = null;


                //Se deshabilitan los textos informativos
                ManageTexts(-1, target + 4); //-1

                //Comprobación de si el enemigo está dead
                EnemyDead(target);
            }


            //Solo si el 2º enemigo está vivo
            if (enemyObj2 != -1)
            {
                // The cleanup for the second target mirrors its damage pass.
                target = enemyObj2 - 4;

                // The guard redirect again matches the hit that was dealt.
                if (ActionBehaviour.targetToProtect[target + 4])
                {
                    // This maps the protector's slot back to an enemy index.
                    target = ActionBehaviour.targetProtector[target + 4] - 4;
                }

                //El defensor deja de estar tocado
                enemiesAnimators[target].SetBool("hurt", false);

                //Se desactiva la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(false);

                //La animación se pone en null
                spellsAnimators[target + 4].runtimeAnimatorController = null;


                //Se deshabilitan los textos informativos
                ManageTexts(-1, target + 4); //-1

                //Comprobación de si el enemigo está dead
                EnemyDead(target);
            }

            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the breath.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    IEnumerator SentenciaVenenosa()
    {
        //1ª vez
        //Se pregunta
        if (spellActivated == false)
        {
            //Seleccionar enemigos vivos en cols 1 2 y 3
            SelectAlive(4, 5, 6, -1);
             

            //Se resetean los indicadores
            RstAtkIndicators();

            //Se hace visible el indicador del 1º enemigo vivo y se le hace clickable
            if (enemyObj1 != -1)
            {
                // This can reach three enemies in columns 1-3, slots 4-6, and uses the Spell1
                // callback.
                atkIndicators[enemyObj1].SetActive(true);
                // Clicking this enemy resolves the skill on it alone.
                charBtns[enemyObj1].onClick.AddListener(Spell1);
            }

            //Se hace visible el indicador del 2º enemigo vivo y se le hace clickable
            if (enemyObj2 != -1)
            {
                // This makes the second live enemy clickable.
                atkIndicators[enemyObj2].SetActive(true);
                // This uses the same callback as the other targets.
                charBtns[enemyObj2].onClick.AddListener(Spell1);
            }

            //Se hace visible el indicador del 3º enemigo vivo y se le hace clickable
            if (enemyObj3 != -1)
            {
                // The third target exists because three columns were passed in.
                atkIndicators[enemyObj3].SetActive(true);
                // Clicking it resolves the skill on that single enemy.
                charBtns[enemyObj3].onClick.AddListener(Spell1);
            }

            // The panel shows skill 7 while targets are on display.
            scriptGuiBehaviour.UpdateSpellInfo(7);

            //Se activa la habilidad
            spellActivated = !spellActivated;
        }
        //2ª vez
        //Se hace el efecto
        else
        {
            // This blocks input during the resolution.
            spellBlock.SetActive(true);

            // A guarded target is swapped for its protector before any stats are read, so
            // accuracy, dodge, armor and the death check all apply to the protector instead of the
            // clicked enemy.
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                // This maps the protector's slot back to an enemy index.
                target = ActionBehaviour.targetProtector[target + 4] - 4;
            }

            //Se resetean los indicadores de selección de target
            RstAtkIndicators();



            //Preparación cálculos
            Spell spellAux = (InitManager.spellRoster.Where(p => p.Id == 7)).FirstOrDefault(); //Existen comprobaciones anteriores que aseguran que siempre va a existir una habilidad con el id elegido    
            // This reads the attacker's stats for both rolls.
            Ally allyAux = InitManager.allies[TurnBehaviour.activeTurn];
            // This is the enemy struck after any redirect.
            Enemy enemyAux = EnemyManager.enemies[target];

            // The panel is refreshed on use.
            scriptGuiBehaviour.UpdateSpellInfo(spellAux.Id);

            //Se llama a la lógica de acierto-fallo
            scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.Accuracy, enemyAux.Dodge);


            //Se calcula el daño
            dmg = scriptActionBehaviour.Damage(spellAux.Damage, (allyAux.MinDamage + allyAux.MinDamage * allyAux.BuffDmg / 100) - (allyAux.MinDamage * allyAux.DebuffDmg / 100), (allyAux.MaxDamage + allyAux.MaxDamage * allyAux.BuffDmg / 100) - (allyAux.MaxDamage * allyAux.DebuffDmg / 100));


            //Se aplica el daño
            enemyAux.Hp = enemyAux.Hp - (dmg + (dmg * enemyAux.DebuffArmor / 100) - (dmg * enemyAux.BuffArmor / 100));

            // This shows the HP loss from the direct damage.
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //Textos informativos de daño
            ManageTexts(0, target + 4); //Parámetros transport en vez de los estáticos del daño


            //Se anima al atacante
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);

            //Se llama a la lógica de acierto-fallo de los estados
            //Solo si el daño ha acertado
            if (scriptActionBehaviour.hit)
            {
                //Sfx
                ControlSpellSfx(TurnBehaviour.activeTurn, 22, false);


                //Si el ataque ha acertado se llama a la lógica de estados
                scriptActionBehaviour.AccuracyController(allyAux.Critical, allyAux.Accuracy + spellAux.StateAcc, 0); //0 -> se le ha pasado 0 al dodge del enemigo porque la acc de estados de las habilidades no depende del dodge

                //Se aplica la lógica de los estados
                if (scriptActionBehaviour.hit && DataBase.questCompleted[9] == 1)
                {
                    // Quest progress depends on the state roll, which here adds the ally's
                    // Accuracy to StateAcc, unlike the other poison skills.
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // States returns a new value into dmg after the damage has already been applied
                // and shown. Nothing in this method uses it after this point.
                dmg = scriptActionBehaviour.States(target + 4, spellAux.StateDmg, spellAux.State, spellAux.turnsState);


                //Se activa la animación del efecto de la habilidad
                spellsAnimators[target + 4].gameObject.SetActive(true);

                //Se cambia a la animación que se quiere
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[5];


                //Se anima al defensor
                enemiesAnimators[target].SetBool("hurt", true);


                //Estado (Imagen encima del personaje)
                scriptActionBehaviour.ActiveStatesImage(target + 4, spellAux.State);
            }


            //Tiempo de espera antes de acabar
            yield return new WaitForSeconds(1.2f);

            //El atacante se queda de brazos cruzados
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);

            //El defensor deja de estar tocado
            enemiesAnimators[target].SetBool("hurt", false);

            //Se desactiva la animación del efecto de la habilidad
            spellsAnimators[target + 4].gameObject.SetActive(false);

            //La animación se pone en null
            spellsAnimators[target + 4].runtimeAnimatorController = null;


            //Se deshabilitan los textos informativos
            ManageTexts(-1, target + 4);



            //Comprobación de si el enemigo está dead
            EnemyDead(target);



            //Se desactiva la habilidad
            spellActivated = !spellActivated;


            //Se reactivan los botones de cancelar ataque y habilidades
            cancelSpells[0].SetActive(false);
            // The cancel controls are hidden after the skill is used.
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);

            //Se desactiva el noaction
            spellBlock.SetActive(false);


            //Terminado el uso de la habilidad se le cede el turno al siguiente 
            scriptTurnBehaviour.ChangeTurn();
        }
    }

    #endregion  

    // Fin del script: AllyBehaviour
}
