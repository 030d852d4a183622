using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class AllyBehaviour : MonoBehaviour
{
    #region Spells
    /// <summary>
    /// Golpe Seco runs in two calls sharing this coroutine. The first call marks the living enemies
    /// as choices and wires their buttons. The second call, which comes from the button through
    /// Spell2, resolves the hit. spellActivated tells the two calls apart.
    /// </summary>
    IEnumerator GolpeSeco()
    {
        // Until spellActivated is set, nothing is spent or rolled. This call only prepares the
        // target choice.
        if (!spellActivated)
        {
            //Activamos el target para el segundo llamado
            SelectAlive(4, 5, 6, -1);

            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Se crearon las tres validaciones ya que ya que no se sabia a ciencia cierta cuantos targets están vivos.
            if (enemyObj1 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj1].SetActive(true);
                // Enemy slots in the shared arrays start at index 4, after the four ally slots.
                // enemyObj values are already in that shared numbering, so they index
                // atkIndicators and charBtns directly. A value of -1 means that slot is not
                // offered.
                charBtns[enemyObj1].onClick.AddListener(() => Spell2());
            }
            // Each candidate is checked on its own because any mix of the three enemy slots can be
            // alive. A dead slot keeps -1 and gets no listener.
            if (enemyObj2 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj2].SetActive(true);
                charBtns[enemyObj2].onClick.AddListener(() => Spell2());
            }
            if (enemyObj3 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj3].SetActive(true);
                charBtns[enemyObj3].onClick.AddListener(() => Spell2());
            }
            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.golpeSeco);
            // Setting the flag last means the next call through Spell2 takes the resolving branch
            // instead of preparing the choice again.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            //Bloqueo del panel durante la acción
            spellBlock.SetActive(true);

            //Controlador de estados "Shield"

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                //Cambio de target a su protector
                target = (ActionBehaviour.targetProtector[target + 4] - 4); 
            }

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.golpeSeco).FirstOrDefault();
            // The caster is always the ally whose turn is active, not the selected button. Only
            // the target comes from the selection.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            // target is an enemy index from 0, so it reads EnemyManager.enemies directly. Arrays
            // shared with the allies need target + 4 instead.
            Enemy e = EnemyManager.enemies[target];

            //Controlador de Crit y dodge
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), e.Dodge);

            //Damage
            dmg = scriptActionBehaviour.Damage(s.Damage, (a.MinDamage + (((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100))), (a.MaxDamage + (((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100))));

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // hit is read only after AccuracyController has run for this cast. Moving the roll
            // below this check would reuse the previous result. On a miss the effect and the hurt
            // animation are skipped, but the damage line below still runs with the rolled dmg.
            if (scriptActionBehaviour.hit)
            {
                // The SFX, the slash effect on the enemy's slot and the hurt pose play only on a
                // hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.golpeSeco, false); //SFX
                // spellsAnimators spans allies and enemies, hence the + 4 offset. The same slot is
                // switched off and its controller cleared after the wait.
                spellsAnimators[target+4].gameObject.SetActive(true);
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[(int)TypeEffect.slash];
                enemiesAnimators[target].SetBool("hurt", true);
            }

            //Logica de daño / tambien se le suma el buff y se deben restar los debuffs
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);

            //Barra de informacion (daño)
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //testo del daño
            ManageTexts((int)TypeAction.attack, target + 4);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // Every flag and effect turned on before the wait is undone here. Otherwise it would
            // keep playing into the next turn.
            enemiesAnimators[target].SetBool("hurt", false);
            spellsAnimators[target + 4].gameObject.SetActive(false);
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            //Borrado del texto del daño
            ManageTexts((int)TypeAction.clear, target + 4);

            //Comprobación de si el enemigo murió despues del ataque
            EnemyDead(target);

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // All three cancel buttons are hidden before the turn passes, so none can restart a
            // spell that has already resolved.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);

            // ChangeTurn comes last, after the death check and the resets, so the next actor
            // starts from a clean panel.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Furia can only target the caster. The first call offers just the active ally's own slot. The
    /// second call rolls an armor debuff and a damage buff in turn.
    /// </summary>
    IEnumerator Furia() //SPELL 3
    {
        // The preparation branch has no SelectAlive call, because the only candidate is the
        // caster, who is acting and so is present.
        if (!spellActivated)
        {
            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Asignación de las opciones a atacar y mostrar cual seria la victima
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // The active turn index is an ally slot from 0 to 3, so no offset is added here.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(() => Spell3());
           
            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.furia);
            // The flag routes the button press through Spell3 back into the resolving branch.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            // spellBlock covers the panel while the animation runs, so no second spell can start
            // mid-cast.
            spellBlock.SetActive(true);

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.furia).FirstOrDefault();
            // The buff and debuff results are written onto this caster object.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

            //Debuff
            debuff = scriptActionBehaviour.Debuff(target, s.Debuff, "armor");
            // The stored value is whatever the Debuff call returns for this roll. It replaces any
            // earlier DebuffArmor rather than adding to it.
            a.DebuffArmor = debuff;
            // The status icon is raised whatever the roll returned. Only the SFX and effect
            // animation depend on hit.
            scriptActionBehaviour.ActiveStatesImage(target, "DefDown");


            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

            //Buff
            boost = scriptActionBehaviour.Buff(target, s.Boosting, "dmg");
            // As with the debuff, BuffDmg is overwritten, not stacked. It feeds the damage formula
            // of this ally's later attacks as a percentage.
            a.BuffDmg = boost;
            // The AtkUp icon is set for the same slot as the DefDown icon above.
            scriptActionBehaviour.ActiveStatesImage(target, "AtkUp");

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // spellAnimation plays on the caster's own slot for every non-attack spell, whether or
            // not the roll hits.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // hit here reflects the second AccuracyController call just above, the one rolled for
            // the buff.
            if (scriptActionBehaviour.hit)
            {
                // On a hit the spell effect plays on the caster's slot, chosen by the spell's own
                // id.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.furia, false); //SFX
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[(int)SpellsList.furia];
            }

            //testo del spell
            ManageTexts((int)TypeAction.buff, TurnBehaviour.activeTurn);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // Each animator is both deactivated and cleared, so the next spell that assigns a
            // controller starts from none.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            //Borrado del texto del spell
            ManageTexts((int)TypeAction.clear, TurnBehaviour.activeTurn);

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The resets match those of the other spells, so any spell leaves the panel in the
            // same state before ChangeTurn.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes only after the 1.2 second wait above, so the effects are seen before
            // the next actor acts.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Golpe Magico follows the same two-call pattern as Golpe Seco, but the button routes through
    /// Spell1 and the hit plays the magic effect.
    /// </summary>
    IEnumerator GolpeMagico() //SPELL 4
    {
        // The first call only offers the living enemies. No roll or damage happens until a target
        // button is pressed.
        if (!spellActivated)
        {
            //Activamos el target para el segundo llamado
            SelectAlive(4, 5, 6, -1);

            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Se crearon las tres validaciones ya que ya que no se sabia a ciencia cierta cuantos targets están vivos.
            if (enemyObj1 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj1].SetActive(true);
                // Only slots SelectAlive left different from -1 get a listener, so a dead enemy
                // cannot be chosen.
                charBtns[enemyObj1].onClick.AddListener(() => Spell1());
            }
            // The second candidate is checked independently of the first.
            if (enemyObj2 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj2].SetActive(true);
                // The button for the second candidate routes through Spell1 as well.
                charBtns[enemyObj2].onClick.AddListener(() => Spell1());
            }
            // The third candidate is checked independently of the others.
            if (enemyObj3 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj3].SetActive(true);
                // The button for the third candidate routes through Spell1 as well.
                charBtns[enemyObj3].onClick.AddListener(() => Spell1());
            }
            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.golpeMagico);
            // The flag is set after all listeners are attached, ready for the resolving call.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            // The panel is blocked before the target is redirected, so the input cannot change
            // during resolution.
            spellBlock.SetActive(true);

            //Controlador de estados "Shield"

            if (ActionBehaviour.targetToProtect[target + 4])
            {
                //Cambio de target a su protector
                target = (ActionBehaviour.targetProtector[target + 4] - 4);
            }

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.golpeMagico).FirstOrDefault();
            // The caster comes from the active turn, as in the other spells.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            // e is read after the Shield redirect above, so damage lands on the protector when
            // there is one.
            Enemy e = EnemyManager.enemies[target];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), e.Dodge);

            //Damage
            dmg = scriptActionBehaviour.Damage(s.Damage, (a.MinDamage + (((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100))), (a.MaxDamage + (((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100))));

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The magic effect and hurt pose need a hit. The HP subtraction below does not check
            // hit.
            if (scriptActionBehaviour.hit)
            {
                // The SFX plays together with the visual effect, only on a hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.golpeMagico, false); //SFX
                // The enemy's slot in the shared animator array is target + 4.
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // This slot carries the magic effect, where Golpe Seco uses slash.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[(int)TypeEffect.magic];
                // The hurt pose is set on the enemy's own animator, which is indexed from 0.
                enemiesAnimators[target].SetBool("hurt", true);
            }

            //Logica de daño / tambien se le suma el buff y se deben restar los debuffs
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);

            //Barra de informacion (daño)
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //testo del daño
            ManageTexts((int)TypeAction.attack, target + 4);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The hurt pose is cleared on the same enemy animator that the hit set.
            enemiesAnimators[target].SetBool("hurt", false);
            // The enemy's effect slot is turned off after the wait.
            spellsAnimators[target + 4].gameObject.SetActive(false);
            // Clearing the controller leaves the slot empty for the next spell that uses it.
            spellsAnimators[target + 4].runtimeAnimatorController = null;

            //Borrado del texto del daño
            ManageTexts((int)TypeAction.clear, target + 4);

            //Comprobación de si el enemigo murió despues del ataque
            EnemyDead(target);

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The cancel buttons are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            // The panel block is lifted only after every effect is reset.
            spellBlock.SetActive(false);

            // The turn passes after the death check.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Cura offers only allies that exist and are below their maximum HP. A full-health ally cannot
    /// be chosen. If every ally is full, no button is armed.
    /// </summary>
    IEnumerator Cura() //SPELL 5
    {
        // The healing amount is rolled only in the second call.
        if (!spellActivated)
        {
            //Reset de los targets antes de activar 
            RstAtkIndicators();

            // A null slot means there is no ally there, and it is skipped before its Hp is read.
            if (InitManager.allies[0] != null)
            {
                // DataBase.maxHP is indexed by the same ally slot as InitManager.allies.
                if (InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[0].SetActive(true);
                    // The button for this ally routes through Spell2 to resolve the heal.
                    charBtns[0].onClick.AddListener(() => Spell2());
                }
            }
            // The second ally slot is checked the same way.
            if (InitManager.allies[1] != null)
            {
                // The second ally is offered only when below its maximum HP.
                if (InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[1].SetActive(true);
                    // The button for the second ally routes through Spell2.
                    charBtns[1].onClick.AddListener(() => Spell2());
                }
            }
            // The third ally slot is checked the same way.
            if (InitManager.allies[2] != null)
            {
                // The third ally is offered only when below its maximum HP.
                if (InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[2].SetActive(true);
                    // The button for the third ally routes through Spell2.
                    charBtns[2].onClick.AddListener(() => Spell2());
                }
            }
            // The fourth ally slot is checked the same way.
            if (InitManager.allies[3] != null)
            {
                // The fourth ally is offered only when below its maximum HP.
                if (InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[3].SetActive(true);
                    // The button for the fourth ally routes through Spell2.
                    charBtns[3].onClick.AddListener(() => Spell2());
                }
            }
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.cura);
            // The flag is set so the button press reaches the resolving branch.
            spellActivated = true;
        }
        else //La parte de la acción del ataque como tal
        {
            //Bloqueo del panel durante la acción
            spellBlock.SetActive(true);

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.cura).FirstOrDefault();
            // The healer is the active ally. The target is the ally chosen with the button.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

            //Healing
            heal = scriptActionBehaviour.Healing(s.Healing);
            // The heal is added first and then clamped. For example, Hp 80, max 100 and heal 35
            // gives 115, which is cut to 100.
            InitManager.allies[target].Hp += heal;
            // Using >= also covers landing exactly on the maximum, which is harmless.
            if (InitManager.allies[target].Hp >= DataBase.maxHP[target])
            { //Esto evitará el overhealing
                // The clamp keeps Hp at or below DataBase.maxHP for this slot.
                InitManager.allies[target].Hp = DataBase.maxHP[target];
            }

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster's spell animation plays even when the heal rolls 0.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // The heal effect and SFX depend on a non-zero heal rather than on hit.
            if (heal != 0)
            {
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.cura, false); //SFX
                // The effect plays on the healed ally's slot, which is an ally index with no
                // offset.
                effectAnimators[target].gameObject.SetActive(true);
                // The same effect entry is used for every heal in this class.
                effectAnimators[target].runtimeAnimatorController = effectAnimations[2];
            }

            //Actualización de la barra de vida del ally
            scriptGuiBehaviour.UpdateAllyHP(target, false);

            //Texto del daño
            ManageTexts((int)TypeAction.heal, target);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Borrado del texto del daño
            ManageTexts((int)TypeAction.clear, target);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // The caster's slot and the target's slot are both reset, and they can be different
            // allies.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            effectAnimators[target].gameObject.SetActive(false);
            // The controllers are cleared after the objects are deactivated.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            effectAnimators[target].runtimeAnimatorController = null;

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The cancel buttons are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            spellBlock.SetActive(false);
            // The turn passes after the wait and the resets.
            scriptTurnBehaviour.ChangeTurn();

        }
    }
    /// <summary>
    /// Sanacion Multiple arms the same candidates as Cura. Once one is pressed, every present ally
    /// is healed with a separate roll, not just the one chosen.
    /// </summary>
    IEnumerator SanacionMultiple () //SPELL 6
    {
        // Preparation follows Cura, but the buttons route through Spell3.
        if (!spellActivated)
        {
            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Se crearon las cuatro validaciones ya que ya que no se sabia a ciencia cierta cuantos targets están vivos.
            if (InitManager.allies[0] != null)
            {
                // Only an ally below its maximum HP is offered as a choice.
                if (InitManager.allies[0].Hp < DataBase.maxHP[0])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[0].SetActive(true);
                    // The button for the first ally routes through Spell3.
                    charBtns[0].onClick.AddListener(() => Spell3());
                }
            }
            if (InitManager.allies[1] != null)
            {
                // The second ally is offered only when below its maximum HP.
                if (InitManager.allies[1].Hp < DataBase.maxHP[1])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[1].SetActive(true);
                    // The button for the second ally routes through Spell3.
                    charBtns[1].onClick.AddListener(() => Spell3());
                }
            }
            if (InitManager.allies[2] != null)
            {
                // The third ally is offered only when below its maximum HP.
                if (InitManager.allies[2].Hp < DataBase.maxHP[2])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[2].SetActive(true);
                    // The button for the third ally routes through Spell3.
                    charBtns[2].onClick.AddListener(() => Spell3());
                }
            }
            if (InitManager.allies[3] != null)
            {
                // The fourth ally is offered only when below its maximum HP.
                if (InitManager.allies[3].Hp < DataBase.maxHP[3])
                {
                    //Asignación de las opciones a atacar y mostrar cual seria la victima
                    atkIndicators[3].SetActive(true);
                    // The button for the fourth ally routes through Spell3.
                    charBtns[3].onClick.AddListener(() => Spell3());
                }
            }
            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.sanMult);
            // The flag is set so the button press reaches the resolving branch.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            // sfxDone makes the sound play at most once per cast, although hit is checked after
            // each ally.
            bool sfxDone = false;
            //Bloqueo del panel durante la acción
            spellBlock.SetActive(true);

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.sanMult).FirstOrDefault();
            // The caster's stats feed every per-ally roll below.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster animation starts once, before the per-ally heals.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;

            //Cada validación es para cada uno, ya que todos están vivos, no se sabia con exactitud cual tenisa algún % de vida para entrar y no se sabia el target "ally" que necesitaba entonces se creó este script para ajustar todo los valores
            if (InitManager.allies[0] != null)
            {
                //Controlador de Crit y accuracy
                scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

                //Healing
                heal = scriptActionBehaviour.Healing(s.Healing);
                // The heal is rolled per ally, so each ally can receive a different amount.
                InitManager.allies[0].Hp += heal;
                // Each ally is clamped to its own maximum HP.
                if (InitManager.allies[0].Hp >= DataBase.maxHP[0])
                { //Esto evitará el overhealing
                    // The clamp keeps Hp at or below DataBase.maxHP for this slot.
                    InitManager.allies[0].Hp = DataBase.maxHP[0];
                }
                // The effect shows only where this ally's heal was non-zero.
                if (heal != 0)
                {
                    // The first ally's effect slot is turned on.
                    effectAnimators[0].gameObject.SetActive(true);
                    // The heal effect is placed on the first ally's slot.
                    effectAnimators[0].runtimeAnimatorController = effectAnimations[2];
                }

                //Actualización de la barra de vida del ally
                scriptGuiBehaviour.UpdateAllyHP(0, false);

                //Texto del daño
                ManageTexts((int)TypeAction.heal, 0);
            }
            // hit reflects the latest roll. The first hit among the allies triggers the single
            // SFX.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // The SFX plays for the caster and spell id, once per cast.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.sanMult, false); //SFX
                // Marking sfxDone stops the later checks from playing the sound again.
                sfxDone = true;
            }

            // The second ally is healed only if present.
            if (InitManager.allies[1] != null)
            {
                //Controlador de Crit y accuracy
                scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

                //Healing
                heal = scriptActionBehaviour.Healing(s.Healing);
                // The second ally gets its own heal roll.
                InitManager.allies[1].Hp += heal;
                // The second ally is clamped to its maximum HP.
                if (InitManager.allies[1].Hp >= DataBase.maxHP[1])
                { //Esto evitará el overhealing
                    // The clamp keeps Hp at or below DataBase.maxHP for this slot.
                    InitManager.allies[1].Hp = DataBase.maxHP[1];
                }
                // The effect shows only where the second ally's heal was non-zero.
                if (heal != 0)
                {
                    // The second ally's effect slot is turned on.
                    effectAnimators[1].gameObject.SetActive(true);
                    // The heal effect is placed on the second ally's slot.
                    effectAnimators[1].runtimeAnimatorController = effectAnimations[2];
                }

                //Actualización de la barra de vida del ally
                scriptGuiBehaviour.UpdateAllyHP(1, false);

                //Texto del daño
                ManageTexts((int)TypeAction.heal, 1);
            }
            // This check plays the sound only if no earlier ally triggered it.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // The SFX plays for the caster and spell id, once per cast.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.sanMult, false); //SFX
                // Marking sfxDone stops the later checks from playing the sound again.
                sfxDone = true;
            }

            // The third ally is healed only if present.
            if (InitManager.allies[2] != null)
            {
                // Each ally gets a fresh accuracy roll before its heal.
                scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

                //Healing
                heal = scriptActionBehaviour.Healing(s.Healing);
                // The third ally gets its own heal roll.
                InitManager.allies[2].Hp += heal;
                // The third ally is clamped to its maximum HP.
                if (InitManager.allies[2].Hp >= DataBase.maxHP[2])
                { //Esto evitará el overhealing
                    // The clamp keeps Hp at or below DataBase.maxHP for this slot.
                    InitManager.allies[2].Hp = DataBase.maxHP[2];
                }
                // The effect shows only where the third ally's heal was non-zero.
                if (heal != 0)
                {
                    // The third ally's effect slot is turned on.
                    effectAnimators[2].gameObject.SetActive(true);
                    // The heal effect is placed on the third ally's slot.
                    effectAnimators[2].runtimeAnimatorController = effectAnimations[2];
                }

                //Actualización de la barra de vida del ally
                scriptGuiBehaviour.UpdateAllyHP(2, false);

                //Texto del daño
                ManageTexts((int)TypeAction.heal, 2);
            }
            // This check plays the sound only if no earlier ally triggered it.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // The SFX plays for the caster and spell id, once per cast.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.sanMult, false); //SFX
                // Marking sfxDone stops the later checks from playing the sound again.
                sfxDone = true;
            }

            // The fourth ally is healed only if present.
            if (InitManager.allies[3] != null)
            {
                // The fourth ally gets a fresh accuracy roll before its heal.
                scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

                //Healing
                heal = scriptActionBehaviour.Healing(s.Healing);
                // The fourth ally gets its own heal roll.
                InitManager.allies[3].Hp += heal;
                // The fourth ally is clamped to its maximum HP.
                if (InitManager.allies[3].Hp >= DataBase.maxHP[3])
                { //Esto evitará el overhealing
                    // The clamp keeps Hp at or below DataBase.maxHP for this slot.
                    InitManager.allies[3].Hp = DataBase.maxHP[3];
                }
                // The effect shows only where the fourth ally's heal was non-zero.
                if (heal != 0)
                {
                    // The fourth ally's effect slot is turned on.
                    effectAnimators[3].gameObject.SetActive(true);
                    // The heal effect is placed on the fourth ally's slot.
                    effectAnimators[3].runtimeAnimatorController = effectAnimations[2];
                }

                //Actualización de la barra de vida del ally
                scriptGuiBehaviour.UpdateAllyHP(3, false);

                //Texto del daño
                ManageTexts((int)TypeAction.heal, 3);
            }
            // The last check plays the sound only if no earlier ally triggered it.
            if (scriptActionBehaviour.hit && !sfxDone)
            {
                // The SFX plays for the caster and spell id, once per cast.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.sanMult, false); //SFX
                // Marking sfxDone stops any further sound for this cast.
                sfxDone = true;
            }

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Borrado del texto del daño
            for (int i = 0; i < 4; i++)
            {
                if (InitManager.allies[i] != null)
                {
                    ManageTexts((int)TypeAction.clear, i);
                }
            }

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // The caster's spell slot is turned off after the wait.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // Clearing the controller leaves the caster's slot empty for the next spell.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // Effect slots are reset only for allies that exist, matching the guard used when
            // healing.
            if (InitManager.allies[0] != null)
            {
                // The first ally's effect slot is turned off.
                effectAnimators[0].gameObject.SetActive(false);
                // The first ally's controller is cleared.
                effectAnimators[0].runtimeAnimatorController = null;
            }
            // The second ally's effect slot is reset only if that ally exists.
            if (InitManager.allies[1] != null)
            {
                // The second ally's effect slot is turned off.
                effectAnimators[1].gameObject.SetActive(false);
                // The second ally's controller is cleared.
                effectAnimators[1].runtimeAnimatorController = null;
            }
            // The third ally's effect slot is reset only if that ally exists.
            if (InitManager.allies[2] != null)
            {
                // The third ally's effect slot is turned off.
                effectAnimators[2].gameObject.SetActive(false);
                // The third ally's controller is cleared.
                effectAnimators[2].runtimeAnimatorController = null;
            }
            // The fourth ally's effect slot is reset only if that ally exists.
            if (InitManager.allies[3] != null)
            {
                // The fourth ally's effect slot is turned off.
                effectAnimators[3].gameObject.SetActive(false);
                // The fourth ally's controller is cleared.
                effectAnimators[3].runtimeAnimatorController = null;
            }

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The cancel buttons are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            // The panel block is lifted only after every effect is reset.
            spellBlock.SetActive(false);
            // The turn passes after the wait and the resets.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    /// <summary>
    /// Meditacion targets only the caster and raises its armor.
    /// </summary>
    IEnumerator Meditacion () //SPELL 7
    {
        // The first call only offers the caster's slot.
        if (!spellActivated)
        {
            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Asignación de las opciones a atacar y mostrar cual seria la victima
            atkIndicators[TurnBehaviour.activeTurn].SetActive(true);
            // The active ally's own button routes through Spell1.
            charBtns[TurnBehaviour.activeTurn].onClick.AddListener(() => Spell1());

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.medit);
            // The flag is set so the button press reaches the resolving branch.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            // The panel is blocked while the buff resolves.
            spellBlock.SetActive(true);

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.medit).FirstOrDefault();
            // The buff is written onto this caster object.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);

            //Buff
            boost = scriptActionBehaviour.Buff(TurnBehaviour.activeTurn, s.Boosting, "armor");

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", true);
            // The caster's spell animation plays whatever the roll.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
            // The caster's slot carries the generic spell animation.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = spellAnimation;
            // The SFX and armor effect play only on a hit.
            if (scriptActionBehaviour.hit)
            {
                // The SFX plays for the caster and spell id.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.medit, false); //SFX
                // The caster's effect slot is turned on.
                effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(true);
                // The caster's slot shows the armor buff effect.
                effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = effectAnimations[(int)TypeEffect.buffArmor];
            }

            // BuffArmor is overwritten after the effect block, whether or not the roll hit. It
            // reduces damage taken as a percentage in the enemy damage formula.
            a.BuffArmor = boost;
            // The DefUp icon is raised along with the armor buff.
            scriptActionBehaviour.ActiveStatesImage(target, "DefUp");

            //testo del spell
            ManageTexts((int)TypeAction.buffArmor, TurnBehaviour.activeTurn);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("spell", false);
            // The caster's spell slot is turned off after the wait.
            spellsAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // Clearing the controller leaves the caster's slot empty for the next spell.
            spellsAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;
            // The caster's effect slot is turned off.
            effectAnimators[TurnBehaviour.activeTurn].gameObject.SetActive(false);
            // The effect controller is cleared.
            effectAnimators[TurnBehaviour.activeTurn].runtimeAnimatorController = null;

            //Borrado del texto del spell
            ManageTexts((int)TypeAction.clear, TurnBehaviour.activeTurn);

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The cancel buttons are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false);
            // The panel block is lifted only after every effect is reset.
            spellBlock.SetActive(false);
            // The turn passes after the wait and the resets.
            scriptTurnBehaviour.ChangeTurn();

        }
    }
    /// <summary>
    /// Anulacion offers only the first two enemy slots. SelectAlive receives -1 for the third, so
    /// that slot is never armed. On a hit it also rolls a damage debuff on the struck enemy.
    /// </summary>
    IEnumerator Anulacion() //SPELL 8
    {
        // The first call only offers the living enemies in the first two slots.
        if (!spellActivated)
        {
            //Activamos el target para los otros atq
            SelectAlive(4, 5, -1, -1);

            //Reset de los targets antes de activar 
            RstAtkIndicators();

            //Se crearon las dos validaciones ya que ya que no se sabia a ciencia cierta cuantos targets están vivos.
            if (enemyObj1 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj1].SetActive(true);
                // The button for the first candidate routes through Spell1.
                charBtns[enemyObj1].onClick.AddListener(() => Spell1());
            }
            // The second candidate is checked independently of the first.
            if (enemyObj2 != -1)
            {
                //Asignación de las opciones a atacar y mostrar cual seria la victima
                atkIndicators[enemyObj2].SetActive(true);
                // The button for the second candidate routes through Spell1.
                charBtns[enemyObj2].onClick.AddListener(() => Spell1());
            }

            // The spell info bar shows Anulacion while the choice is open.
            scriptGuiBehaviour.UpdateSpellInfo((int)SpellsList.anul);
            // The flag is set after the listeners are attached.
            spellActivated = true;

        }
        else //La parte de la acción del ataque como tal
        {
            //Bloqueo del panel durante la acción
            spellBlock.SetActive(true);

            //Controlador de estado "Shield"
            if (ActionBehaviour.targetToProtect[target + 4])
            {
                //Cambio de target a su protector
                target = (ActionBehaviour.targetProtector[target + 4] - 4);
            }

            //Reset de los selectores de target
            RstAtkIndicators();

            //Extracción de datos de los arreglos
            Spell s = InitManager.spellRoster.Where(p => p.Id == (int)SpellsList.anul).FirstOrDefault();
            // The caster comes from the active turn.
            Ally a = InitManager.allies[TurnBehaviour.activeTurn];
            // e is read after the Shield redirect, so the protector takes the hit when there is
            // one.
            Enemy e = EnemyManager.enemies[target];

            //Barra de información del Spell actual
            scriptGuiBehaviour.UpdateSpellInfo(s.Id);

            //Controlador de Crit y accuracy
            scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), e.Dodge);


            
            //Damage
            dmg = scriptActionBehaviour.Damage(s.Damage, (a.MinDamage + (((a.MinDamage * a.BuffDmg) / 100) - ((a.MinDamage * a.DebuffDmg) / 100))), (a.MaxDamage + (((a.MaxDamage * a.BuffDmg) / 100) - ((a.MaxDamage * a.DebuffDmg) / 100))));

            //Animaciones y efectos
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", true);
            // The debuff is nested inside the hit check, so a miss applies no debuff, while the
            // damage line below still runs.
            if (scriptActionBehaviour.hit)
            {
                // The SFX plays only on a hit.
                ControlSpellSfx(TurnBehaviour.activeTurn, (int)SpellsList.anul, false); //SFX
                // The enemy's slot in the shared animator array is target + 4.
                spellsAnimators[target + 4].gameObject.SetActive(true);
                // The slash effect plays on the enemy's spell slot.
                spellsAnimators[target + 4].runtimeAnimatorController = effectAnimations[(int)TypeEffect.slash];
                // The enemy's effect slot is turned on as well.
                effectAnimators[target + 4].gameObject.SetActive(true);
                // A second effect plays on the enemy's effect slot.
                effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[4];
                // The hurt pose is set on the enemy's own animator, indexed from 0.
                enemiesAnimators[target].SetBool("hurt", true);
                
                //Debuff
                scriptActionBehaviour.AccuracyController(a.Critical, (a.Accuracy + s.Accuracy), 0);
                // Debuff and ActiveStatesImage take the shared numbering here, so target + 4 is
                // passed.
                debuff = scriptActionBehaviour.Debuff(target + 4, s.Debuff, "dmg");
                // DebuffDmg is overwritten rather than stacked. It lowers this enemy's damage
                // range as a percentage.
                e.DebuffDmg = debuff;
                // The AtkDown icon is raised on the enemy's shared slot.
                scriptActionBehaviour.ActiveStatesImage(target + 4, "AtkDown");
            }

            //Logica de daño / tambien se le suma el buff y se deben restar los debuffs
            e.Hp -= dmg + ((dmg * e.DebuffArmor) / 100) - ((dmg * e.BuffArmor) / 100);

            //Barra de informacion (daño)
            scriptGuiBehaviour.UpdateEnemyHP(target);

            //texto del daño
            ManageTexts((int)TypeAction.attack, target + 4);

            //Espera de las animaciones
            yield return new WaitForSeconds(1.2f);

            //Reset de animaciones y efectos             
            alliesAnimators[TurnBehaviour.activeTurn].SetBool("attack", false);
            // The hurt pose is cleared on the same enemy animator that the hit set.
            enemiesAnimators[target].SetBool("hurt", false);
            // The enemy's spell slot is turned off after the wait.
            spellsAnimators[target + 4].gameObject.SetActive(false);
            // The enemy's effect slot is turned off.
            effectAnimators[target + 4].gameObject.SetActive(false);
            // The spell slot's controller is cleared.
            spellsAnimators[target + 4].runtimeAnimatorController = null;
            // The effect slot's controller is cleared.
            effectAnimators[target + 4].runtimeAnimatorController = null;

            //Borrado del texto del daño
            ManageTexts((int)TypeAction.clear, target + 4);

            //Comprobación de si el enemigo murió despues del ataque
            EnemyDead(target);

            //Regresamos a todos los statos a su estado original
            spellActivated = false;
            // The cancel buttons are hidden before the turn passes.
            cancelSpells[0].SetActive(false);
            cancelSpells[1].SetActive(false);
            cancelSpells[2].SetActive(false); 
            // The panel block is lifted only after every effect is reset.
            spellBlock.SetActive(false);   

            // The turn passes after the death check.
            scriptTurnBehaviour.ChangeTurn();
        }
    }
    #endregion
}
