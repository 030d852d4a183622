/*
 * Drives the enemy side of a turn-based battle. At battle start it sets up the enemy slots. On
 * each enemy turn it chooses an action from the enemy's Id and a few random rolls, then plays that
 * action as a coroutine that changes HP or status, drives animators and floating texts, and hands
 * the turn back through TurnBehaviour.ChangeTurn. In the arrays shared by both sides
 * (DataBase.maxHP, ActionBehaviour's per-slot arrays, spellsAnimators, effectAnimators,
 * textDamage, textAnimators), ally slots are 0 to 3 and enemy slot n is n + 4. The actions pass
 * results through fields rather than parameters: target, dmg, heal, debuff, boost and guard are
 * written by an action and then read by later steps and by ManageTexts. When a strike drops an
 * ally to zero HP, AllyDead removes that ally and MoveAllies shifts the survivors forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyBehaviour : MonoBehaviour
{
    /// <summary>
    /// Palette used by ManageTexts: index 0 for Miss, Dodge and other neutral texts, 1 for damage,
    /// debuffs, damage buffs and bleed, 2 for heals, 3 for Guard, 4 for burn and 5 for poison. The
    /// entries are filled only in Initialitation.
    /// </summary>
    private Color[] textColors = new Color[6];
    /// <summary>
    /// Results of the last action, kept as fields so ManageTexts can read them without parameters:
    /// dmg for strikes, heal for Sanacion, debuff for RompeEspadas and RompeEscudos, boost for
    /// Grito and Barricada. In ManageTexts, a value of zero or below takes the Miss or Dodge
    /// branch. dmg2 holds GolpeDoble's second strike and is read only in its HP subtraction.
    /// </summary>
    private int dmg, dmg2, heal, debuff, boost;
    /// <summary>
    /// healing marks that the healer scan in Spells found an enemy at or below half HP, and guard
    /// keeps Protect's result for ManageTexts(10). firstTurn is one flag for the whole component,
    /// not one per enemy, so the first Guardia, Grito or Barricada that any enemy chooses clears it
    /// for all of them.
    /// </summary>
    private bool healing, guard, firstTurn;

    /// <summary>
    /// Death animation objects for the four ally slots; AllyDead activates them and MoveAllies
    /// moves each one together with its ally.
    /// </summary>
    public GameObject[] alliesDeathAnimators;
    /// <summary>
    /// One object per enemy slot. Initialitation deactivates the slots with no enemy, and
    /// GetTargetEnemy draws only active ones.
    /// </summary>
    public GameObject[] enemiesGameObjects;
    /// <summary>
    /// alliesAnimators is indexed by ally slot 0 to 3. spellsAnimators, effectAnimators and
    /// textAnimators are indexed by combined slot, with enemy slot n at n + 4. textBleedAnimators
    /// drives the separate textBleed labels that ManageTexts case 9 writes.
    /// </summary>
    public Animator[] alliesAnimators, spellsAnimators, effectAnimators, textAnimators, textBleedAnimators;
    /// <summary>
    /// spellAnimations[0] is the cast effect for every spell here. effectAnimations is used by
    /// index: 0 by the damaging strikes and the stun, 2 by Sanacion, 3 by Guardia, 4 by
    /// RompeEspadas and RompeEscudos, 5 by CorteVenenoso, 6 by CorteProfundo, and 7 by Grito and
    /// Barricada.
    /// </summary>
    public RuntimeAnimatorController[] spellAnimations, effectAnimations;
    /// <summary>
    /// textDamage uses the same combined slot index as textAnimators; textBleed is written only by
    /// ManageTexts case 9.
    /// </summary>
    public Text[] textDamage, textBleed;
    /// <summary>
    /// The single controller assigned to a text animator to play it; ManageTexts case -1 sets it
    /// back to null.
    /// </summary>
    public RuntimeAnimatorController textAnimation;
    /// <summary>
    /// Indexed by enemy slot 0 to 3. Initialitation assigns enemyAnimations[Id] to each occupied
    /// slot, and the actions toggle its attack or spell bool around their 1.2 second wait.
    /// </summary>
    public Animator[] enemyAnimators;
    /// <summary>
    /// Indexed by enemy Id, so its length must exceed the highest Id that EnemyManager places;
    /// Spells handles Ids up to 11.
    /// </summary>
    public RuntimeAnimatorController[] enemyAnimations;
    /// <summary>
    /// Each helper object is assigned in the Inspector, and Awake caches its component in the field
    /// that follows it.
    /// </summary>
    public GameObject objectTurnBehaviour;
    TurnBehaviour scriptTurnBehaviour;
    public GameObject objectActionBehaviour;
    ActionBehaviour scriptActionBehaviour;
    public GameObject objectAllyBehaviour;
    AllyBehaviour scriptAllyBehaviour;
    public GameObject objectGuiBehaviour;
    GuiBehaviour scriptGuiBehaviour;

    float time;
    /// <summary>
    /// target is the slot the current action works on. GetTarget writes an ally slot 0 to 3, while
    /// GetTargetEnemy and the healer scan write an enemy slot 0 to 3; each action reads the value
    /// right after it is written. target2 is GolpeDoble's second ally.
    /// </summary>
    int target, target2;
    bool seconds;
    /// <summary>
    /// Ally and death animator positions captured once in Start, before anyone moves. MoveAllies
    /// compares current transforms against positionAllies and moves both sets to the position in
    /// front.
    /// </summary>
    private Vector3[] positionAllies = new Vector3[4], positionAnimDeathAllies = new Vector3[4];

    /// <summary>
    /// Awake runs before Start, so these cached components exist when Start reads AllyBehaviour's
    /// ally objects.
    /// </summary>
    void Awake()
    {
        scriptTurnBehaviour = objectTurnBehaviour.gameObject.GetComponent<TurnBehaviour>();
        scriptActionBehaviour = objectActionBehaviour.gameObject.GetComponent<ActionBehaviour>();
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptGuiBehaviour = objectGuiBehaviour.gameObject.GetComponent<GuiBehaviour>();
    }

    /// <summary>
    /// Start expects four ally objects in AllyBehaviour and four death animators. The positions it
    /// reads form the reference formation for every later MoveAllies call.
    /// </summary>
    void Start ()
    {
        Initialitation();
        positionAllies[0] = scriptAllyBehaviour.alliesGameObjects[0].transform.position;
        positionAllies[1] = scriptAllyBehaviour.alliesGameObjects[1].transform.position;
        positionAllies[2] = scriptAllyBehaviour.alliesGameObjects[2].transform.position;
        positionAllies[3] = scriptAllyBehaviour.alliesGameObjects[3].transform.position;
        positionAnimDeathAllies[0] = alliesDeathAnimators[0].transform.position;
        positionAnimDeathAllies[1] = alliesDeathAnimators[1].transform.position;
        positionAnimDeathAllies[2] = alliesDeathAnimators[2].transform.position;
        positionAnimDeathAllies[3] = alliesDeathAnimators[3].transform.position;
    }
	
	void Update ()
    {
    }

    /// <summary>
    /// Runs only while EnemyManager.flag is set, and then clears it. A later call, or another
    /// instance, finds the flag false and does nothing; in that case textColors and firstTurn keep
    /// their default values.
    /// </summary>
    void Initialitation()
    {
        if (EnemyManager.flag)
        {
            healing = false;
            firstTurn = true;
            textColors[0] = new Color(1f, 1f, 1f); //White
            textColors[1] = new Color(0.83f, 0f, 0f); //Red
            textColors[2] = new Color(0f, 0.83f, 0.03f); //Green
            textColors[3] = new Color(0f, 0.75f, 1f); //Aqua
            textColors[4] = new Color(1f, 0.43f, 0f); //Orange
            textColors[5] = new Color(0.74f, 0.09f, 0.97f); //Purple
            // The loop runs over enemyAnimators.Length and also indexes EnemyManager.enemies and
            // enemiesGameObjects, so those arrays must be at least as long. Hiding a null slot
            // keeps GetTargetEnemy from drawing it.
            for (int i = 0; i < enemyAnimators.Length; i++)
            {
                if (EnemyManager.enemies[i] != null)
                {
                    enemyAnimators[i].runtimeAnimatorController = enemyAnimations[EnemyManager.enemies[i].Id];
                }
                else
                {
                    enemiesGameObjects[i].SetActive(false);
                }
            }
            // Each enemy's HP at battle start becomes its maximum in the enemy half of
            // DataBase.maxHP (slot i at i + 4). The value -1 marks an empty slot, which the healer
            // scan in Spells skips; Sanacion clamps healing to the stored maximum.
            for (int i = 0; i < 4; i++)
            {
                if (EnemyManager.enemies[i] != null)
                {
                    DataBase.maxHP[i + 4] = EnemyManager.enemies[i].Hp;
                }
                else
                {
                    DataBase.maxHP[i + 4] = -1;
                }
            }
            EnemyManager.flag = false;
        }
    }

    /// <summary>
    /// This is the entry point for one enemy's turn. A stunned enemy starts nothing: its turn is
    /// spent by TurnBehaviour.DesactiveSpells, which clears the stun and calls ChangeTurn.
    /// Everything else waits one second, and then the turn may already be over, so
    /// TurnBehaviour.enemyTurn is checked again after the wait. Each branch starts exactly one
    /// action coroutine, and that action calls ChangeTurn when it finishes. A slot that is null or
    /// has an unknown Id starts nothing, so ChangeTurn is never called from here.
    /// </summary>
    public IEnumerator Spells(int num)
    {
        // r and r2 come from Random.Range(0, 101), which returns 0 to 100 inclusive, 101 values in
        // all. A test r > k passes for 100 - k of them; for example, r > 30 passes for 70 of 101,
        // about 69%.
        int r = 0;
        int r2 = 0;
        if (ActionBehaviour.stuned[num + 4])
            yield break;
        yield return new WaitForSeconds(1);
        if (TurnBehaviour.enemyTurn)
        {
            if (EnemyManager.enemies[num] != null)
            {
                // The action is chosen by the enemy's Id. Each action coroutine finds the acting
                // enemy through TurnBehaviour.activeTurn, not through num.
                switch (EnemyManager.enemies[num].Id)
                {
                    // Id 1: GolpeFuerte for r from 31 to 100, about 69%, else GolpeContundente.
                    case 1:
                        r = Random.Range(0, 101);
                        if (r > 30)
                        {
                            StartCoroutine(GolpeFuerte());
                        }
                        else
                        {
                            StartCoroutine(GolpeContundente());
                        }
                        break;
                    // Id 2: DisparoLejano for r from 41 to 100, 60 of 101 or about 59%, else
                    // RompeEscudos.
                    case 2:
                        r = Random.Range(0, 101);
                        if (r > 40)
                        {
                            StartCoroutine(DisparoLejano());
                        }
                        else
                        {
                            StartCoroutine(RompeEscudos());
                        }
                        break;
                    // Id 3: Tajo for r from 46 to 100, 55 of 101 or about 54%, else CorteProfundo.
                    case 3:
                        r = Random.Range(0, 101);
                        if (r > 45)
                        {
                            StartCoroutine(Tajo());
                        }
                        else
                        {
                            StartCoroutine(CorteProfundo());
                        }
                        break;
                    // Id 4: counts the occupied enemy slots, including its own. With no other
                    // enemy present it always uses GolpeFuerte. Otherwise, while firstTurn is set
                    // it uses Guardia and clears the flag. After that it guards again, with about
                    // 69% odds, only when turnsProtect for its own combined slot is 0; in every
                    // other case it uses GolpeFuerte.
                    case 4:
                        int countEnemy = 0;
                        r = Random.Range(0, 101);
                        for (int i = 0; i < 4; i++)
                        {
                            if (EnemyManager.enemies[i] != null)
                            {
                                countEnemy++;
                            }
                        }
                        if (countEnemy > 1)
                        {
                            if (firstTurn)
                            {
                                StartCoroutine(Guardia());
                                firstTurn = false;
                            }
                            else
                            {
                                if (scriptActionBehaviour.turnsProtect[TurnBehaviour.activeTurn + 4] == 0)
                                {
                                    if (r > 30)
                                    {
                                        StartCoroutine(Guardia());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                        }
                        else
                        {
                            StartCoroutine(GolpeFuerte());
                        }
                        break;
                    // Id 5: DisparoLejano for r from 46 to 100, about 54%, else CorteVenenoso.
                    case 5:
                        r = Random.Range(0, 101);
                        if (r > 45)
                        {
                            StartCoroutine(DisparoLejano());
                        }
                        else
                        {
                            StartCoroutine(CorteVenenoso());
                        }
                        break;
                    // Id 6, the healer: the scan sets target to the last enemy slot, in order 0 to
                    // 3, whose HP is at or below half its starting maximum, for example 20 of 40.
                    // Slots marked -1 are skipped, and the healer can pick itself. When one is
                    // found, Sanacion runs for r from 21 to 100, 80 of 101 or about 79%; otherwise
                    // GolpeMagico runs, and its GetTarget call replaces target with an ally.
                    case 6:
                        r = Random.Range(0, 101);
                        if (!healing)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if (DataBase.maxHP[i + 4] != -1)
                                {
                                    if (EnemyManager.enemies[i] != null && EnemyManager.enemies[i].Hp <= DataBase.maxHP[i+4] / 2)
                                    {
                                        target = i;
                                        healing = true;
                                    }
                                }
                            }
                        }
                        if (healing)
                        {
                            if (r > 20)
                            {
                                StartCoroutine(Sanacion());
                            }
                            else
                            {
                                StartCoroutine(GolpeMagico());
                            }
                            // healing is cleared on both branches, so the next turn of an Id 6
                            // enemy scans again.
                            healing = false;
                        }
                        else
                        {
                            StartCoroutine(GolpeMagico());
                        }
                        break;
                    // Id 7: Tajo for r from 41 to 100, about 59%, else RompeEspadas.
                    case 7:
                        r = Random.Range(0, 101);
                        if (r > 40)
                        {
                            StartCoroutine(Tajo());
                        }
                        else
                        {
                            StartCoroutine(RompeEspadas());
                        }
                        break;
                    // Id 8: uses Grito while firstTurn is set, then clears the flag. Later, when
                    // turnsBuffDmg for its own combined slot is 0, it uses Grito again for r from
                    // 61 to 100, 40 of 101 or about 40%. Otherwise, and always while that counter
                    // is not 0, r2 chooses GolpeFuerte for 41 to 100, about 59%, or GolpeDoble.
                    case 8:
                        r = Random.Range(0, 101);
                        if (firstTurn)
                        {
                            StartCoroutine(Grito());
                            firstTurn = false;
                        }
                        else
                        {
                            if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn + 4] == 0)
                            {
                                if (r > 60)
                                {
                                    StartCoroutine(Grito());
                                }
                                else
                                {
                                    r2 = Random.Range(0, 101);
                                    if (r2 > 40)
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeDoble());
                                    }
                                }
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                                else
                                {
                                    StartCoroutine(GolpeDoble());
                                }
                            }
                        }
                        break;
                    // Id 9: opens with Barricada while firstTurn is set and checks turnsBuffDmg of
                    // its own combined slot as Id 8 does. The attack odds are reversed: r2 from 41
                    // to 100 gives GolpeDoble, and lower values give GolpeFuerte.
                    case 9:
                        r = Random.Range(0, 101);
                        if (firstTurn)
                        {
                            StartCoroutine(Barricada());
                            firstTurn = false;
                        }
                        else
                        {
                            if (scriptActionBehaviour.turnsBuffDmg[TurnBehaviour.activeTurn + 4] == 0)
                            {
                                if (r > 60)
                                {
                                    StartCoroutine(Barricada());
                                }
                                else
                                {
                                    r2 = Random.Range(0, 101);
                                    if (r2 > 40)
                                    {
                                        StartCoroutine(GolpeDoble());
                                    }
                                    else
                                    {
                                        StartCoroutine(GolpeFuerte());
                                    }
                                }
                            }
                            else
                            {
                                r2 = Random.Range(0, 101);
                                if (r2 > 40)
                                {
                                    StartCoroutine(GolpeDoble());
                                }
                                else
                                {
                                    StartCoroutine(GolpeFuerte());
                                }
                            }
                        }
                        break;
                    // Id 10 behaves like Id 3: Tajo about 54%, else CorteProfundo.
                    case 10:
                        r = Random.Range(0, 101);
                        if (r > 45)
                        {
                            StartCoroutine(Tajo());
                        }
                        else
                        {
                            StartCoroutine(CorteProfundo());
                        }
                        break;
                    // Id 11: Tajo for r from 46 to 100, about 54%, else CorteVenenoso.
                    case 11:
                        r = Random.Range(0, 101);
                        if (r > 45)
                        {
                            StartCoroutine(Tajo());
                        }
                        else
                        {
                            StartCoroutine(CorteVenenoso());
                        }
                        break;
                }

            }
        }
    }

    /// <summary>
    /// Single strike on a random living ally, and the template the other strikes follow: pick a
    /// target, redirect to its protector, roll, compute damage, start animations, subtract HP, show
    /// text, wait 1.2 seconds, reset animators and text, run the death check, and end the turn. The
    /// single strikes differ only in their arguments: GolpeFuerte uses Damage 110 with Accuracy +
    /// 85, Tajo 95 with + 90 and Critical + 5, DisparoLejano 100 with + 95, GolpeMagico 90 with +
    /// 100, and GolpeContundente 40 with + 90.
    /// </summary>
    IEnumerator GolpeFuerte()
    {
        // The acting slot is copied before the wait, so the reset after it addresses the same
        // enemy even if TurnBehaviour.activeTurn changes meanwhile.
        int turnActive = TurnBehaviour.activeTurn;
        // StartCoroutine runs GetTarget up to its first yield before returning, so target already
        // holds a living ally on the next line.
        StartCoroutine(GetTarget());
        // When the chosen ally is under protection, targetProtector gives the protector's slot.
        // The protector then takes the hit, the HP loss and the death check.
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        // The hit, critic and dodge flags read after this roll, here and inside ManageTexts,
        // belong to scriptActionBehaviour.
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 85, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(110, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        // The HP loss is applied on a miss as well. Each percentage term is dmg times the percent
        // over 100, so dmg 20 with DebuffArmor 15 and BuffArmor 10 removes 20 + 3 - 2 = 21 HP.
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        // ManageTexts(0) reads InitManager.allies[target].Armor, so it has to run before AllyDead,
        // which sets that slot to null.
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        // Case -1 hides both text animators of the slot and removes their controllers, so the next
        // text starts from a cleared animator.
        ManageTexts(-1, target);
        // The death check comes after the wait, so the hurt animation and the number play out
        // before the ally object is hidden and the formation shifts.
        AllyDead(target);
        // ChangeTurn is the last step, because Spells relies on the action it started to end the
        // turn.
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Same flow as GolpeFuerte. Ids 3, 7, 10 and 11 use it; it is the only single strike here that
    /// raises the critical argument, by 5.
    /// </summary>
    IEnumerator Tajo()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical + 5, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(95, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Same flow as GolpeFuerte; Ids 2 and 5 use it as their main attack.
    /// </summary>
    IEnumerator DisparoLejano()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 95, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(100, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Same flow as GolpeFuerte with Accuracy + 100 and Damage 90. The healer, Id 6, uses it
    /// whenever it does not heal.
    /// </summary>
    IEnumerator GolpeMagico()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(90, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Heals the enemy slot that the scan in Spells stored in target. It calls no GetTarget, so it
    /// depends on Spells having set target just before starting it. The roll passes 0 as the dodge
    /// argument, and ManageTexts(1) shows Miss when heal is not positive.
    /// </summary>
    IEnumerator Sanacion()
    {
        int turnActive = TurnBehaviour.activeTurn;
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        heal = scriptActionBehaviour.Healing(5);
        //Comienza la ANIMACIÓN HEAL
        enemyAnimators[turnActive].SetBool("spell", true);
        // The cast effect plays on the caster's own combined slot on every use; the heal effect
        // plays on the healed slot only on a hit.
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (scriptActionBehaviour.hit)
        {
            effectAnimators[target + 4].gameObject.SetActive(true);
            effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[2];
        }
        // The result is clamped to the starting HP stored by Initialitation: Hp 18 with heal 30
        // and a maximum of 40 gives 48, which is cut to 40.
        EnemyManager.enemies[target].Hp += heal;
        if (EnemyManager.enemies[target].Hp >= DataBase.maxHP[target + 4])
        {
            EnemyManager.enemies[target].Hp = DataBase.maxHP[target + 4];
        }
        ManageTexts(1, target + 4);
        scriptGuiBehaviour.UpdateEnemyHP(target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target + 4].gameObject.SetActive(false);
        effectAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        healing = false;
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Adds what Debuff returns, called with 15 and "dmg", to the ally's DebuffDmg. RompeEscudos
    /// does the same with "armor" and DebuffArmor. Both use the usual target pick and protector
    /// redirect. The value is added outside the hit check; ManageTexts(2) shows Miss or Dodge when
    /// it is zero or below.
    /// </summary>
    IEnumerator RompeEspadas()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        debuff = scriptActionBehaviour.Debuff(target, 15, "dmg");
        //Comienza la ANIMACIÓN ESPELL
        enemyAnimators[turnActive].SetBool("spell", true);
        if (scriptActionBehaviour.hit)
        {
            // Here the caster's cast effect plays only on a hit, while Grito, Barricada, Sanacion
            // and Guardia play it on every use.
            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
            effectAnimators[target].gameObject.SetActive(true);
            effectAnimators[target].runtimeAnimatorController = effectAnimations[4];
        }
        ally.DebuffDmg += debuff;
        scriptActionBehaviour.ActiveStatesImage(target, "AtkDown");
        ManageTexts(2, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target].gameObject.SetActive(false);
        effectAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator RompeEscudos()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, ally.Dodge);
        debuff = scriptActionBehaviour.Debuff(target, 15, "armor");
        //Comienza la ANIMACIÓN ESPELL
        enemyAnimators[turnActive].SetBool("spell", true);
        if (scriptActionBehaviour.hit)
        {
            spellsAnimators[turnActive + 4].gameObject.SetActive(true);
            spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
            effectAnimators[target].gameObject.SetActive(true);
            effectAnimators[target].runtimeAnimatorController = effectAnimations[4];
        }
        // DebuffArmor feeds the HP formula of the strikes: with DebuffArmor 15, a later dmg of 20
        // removes 3 more HP.
        ally.DebuffArmor += debuff;
        scriptActionBehaviour.ActiveStatesImage(target, "DefDown");
        ManageTexts(2, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target].gameObject.SetActive(false);
        effectAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Buffs the caster itself at combined slot turnActive + 4 with what Buff returns for 15 and
    /// "dmg". The roll passes 0 as dodge, and the buff and the AtkUp icon apply only on a hit.
    /// Barricada does the same with "armor", BuffArmor and DefUp.
    /// </summary>
    IEnumerator Grito()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        boost = scriptActionBehaviour.Buff(turnActive + 4, 15, "dmg");
        //Comienza la ANIMACIÓN ESPELL
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (scriptActionBehaviour.hit)
        {
            effectAnimators[turnActive + 4].gameObject.SetActive(true);
            effectAnimators[turnActive + 4].runtimeAnimatorController = effectAnimations[7];
            enemy.BuffDmg += boost;
            scriptActionBehaviour.ActiveStatesImage(turnActive + 4, "AtkUp");
        }
        // ManageTexts(3) reads boost and shows the result over the caster's own combined slot.
        ManageTexts(3, turnActive + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[turnActive + 4].gameObject.SetActive(false);
        effectAnimators[turnActive + 4].runtimeAnimatorController = null;
        ManageTexts(-1, turnActive + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    IEnumerator Barricada()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        Enemy enemy = EnemyManager.enemies[turnActive];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        boost = scriptActionBehaviour.Buff(turnActive + 4, 15, "armor");
        //Comienza la ANIMACIÓN ESPELL
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (scriptActionBehaviour.hit)
        {
            effectAnimators[turnActive + 4].gameObject.SetActive(true);
            effectAnimators[turnActive + 4].runtimeAnimatorController = effectAnimations[7];
            enemy.BuffArmor += boost;
            scriptActionBehaviour.ActiveStatesImage(turnActive + 4, "DefUp");
        }
        ManageTexts(3, turnActive + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[turnActive + 4].gameObject.SetActive(false);
        effectAnimators[turnActive + 4].runtimeAnimatorController = null;
        ManageTexts(-1, turnActive + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Strike with Damage 60 and Accuracy + 90. On a hit it rolls again with accuracy 70 and dodge
    /// 0, then calls States to put Poison on the ally. The second AccuracyController call replaces
    /// hit, critic and dodge. As a result, ManageTexts(4) reports the poison roll after a hit, and
    /// Miss when the strike itself missed.
    /// </summary>
    IEnumerator CorteVenenoso()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(60, enemy.MinDamage, enemy.MaxDamage);
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        if (scriptActionBehaviour.hit)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            // dmg is overwritten with what States returns; ManageTexts(4) does not read dmg, so
            // its text depends only on the flags.
            dmg = scriptActionBehaviour.States(target, 2, "Poison", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[5];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Poison");
        }
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        ManageTexts(4, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Same shape as CorteVenenoso with Damage 70, Accuracy + 80 and a Bleed state. Here
    /// ManageTexts(8) does read dmg: after a hit, dmg holds what States returned, and Bleed is
    /// shown only when that value is positive. After a missed strike, dmg still holds the strike's
    /// damage.
    /// </summary>
    IEnumerator CorteProfundo()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Ally ally = InitManager.allies[target];
        Enemy enemy = EnemyManager.enemies[TurnBehaviour.activeTurn];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 80, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(70, enemy.MinDamage, enemy.MaxDamage);
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        if (scriptActionBehaviour.hit)
        {
            scriptActionBehaviour.AccuracyController(enemy.Critical, 70, 0);
            dmg = scriptActionBehaviour.States(target, 2, "Bleed", 3);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[6];
            alliesAnimators[target].SetBool("hurt", true);
            scriptActionBehaviour.ActiveStatesImage(target, "Bleed");
        }
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        ManageTexts(8, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Makes the acting enemy protect another enemy through Protect, using combined slots.
    /// GetTargetEnemy picks the protected slot, which is moved off the caster to a neighbour:
    /// caster 1 drawing 1 gets 2, and caster 3 drawing 3 gets 2. The loop after that replaces the
    /// pick with the last occupied slot whose Class is "WIS", if any.
    /// </summary>
    IEnumerator Guardia()
    {
        int turnActive = TurnBehaviour.activeTurn;
        Enemy enemy = EnemyManager.enemies[turnActive];
        StartCoroutine(GetTargetEnemy());
        if (target == turnActive && target < 3)
        {
            target++;
        }
        else if (target == turnActive)
        {
            target--;
        }
        for (int i = 0; i < EnemyManager.enemies.Length; i++)
        {
            if (EnemyManager.enemies[i] != null)
            {
                if (EnemyManager.enemies[i].Class == "WIS")
                {
                    target = i;
                }
            }
        }

        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 100, 0);
        // Protect takes the protector's combined slot first and the protected slot second;
        // AllyDead calls it in the same order. Its result is kept in guard, and only a true result
        // shows the Guard effect, icon and turn count.
        guard = scriptActionBehaviour.Protect(TurnBehaviour.activeTurn + 4, target + 4);
        //Comienza la ANIMACIÓN ESPELL
        enemyAnimators[turnActive].SetBool("spell", true);
        spellsAnimators[turnActive + 4].gameObject.SetActive(true);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = spellAnimations[0];
        if (guard)
        {
            effectAnimators[target + 4].gameObject.SetActive(true);
            effectAnimators[target + 4].runtimeAnimatorController = effectAnimations[3];
            scriptActionBehaviour.ActiveStatesImage(target + 4, "Guard");
            scriptActionBehaviour.NumberTurnsStatesController(target + 4, "Guard");
        }
        // ManageTexts(10) shows Guard or Miss from guard, over the protected slot rather than the
        // caster.
        ManageTexts(10, target + 4);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("spell", false);
        spellsAnimators[turnActive + 4].gameObject.SetActive(false);
        spellsAnimators[turnActive + 4].runtimeAnimatorController = null;
        effectAnimators[target + 4].gameObject.SetActive(false);
        effectAnimators[target + 4].runtimeAnimatorController = null;
        ManageTexts(-1, target + 4);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Strike with Damage 40 and Accuracy + 90; only Id 1 uses it, for r from 0 to 30. A hit adds a
    /// stun roll with accuracy 60 and calls Stun on the ally.
    /// </summary>
    IEnumerator GolpeContundente()
    {
        int turnActive = TurnBehaviour.activeTurn;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(40, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            scriptActionBehaviour.AccuracyController(ally.Critical, 60, 0);
            scriptActionBehaviour.Stun(target);
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
            scriptActionBehaviour.ActiveStatesImage(target, "Stun");
        }
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        ManageTexts(0, target);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        AllyDead(target);
        scriptTurnBehaviour.ChangeTurn();
    }
    /// <summary>
    /// Each strike picks its own living ally through GetTarget, redirected to its protector like
    /// the other attacks. So both hits can land on the same ally, who then dies only once.
    /// </summary>
    IEnumerator GolpeDoble()
    {
        int turnActive = TurnBehaviour.activeTurn;
        // The first pick is saved in target2 before the second GetTarget call overwrites target.
        StartCoroutine(GetTarget());
        target2 = target;
        StartCoroutine(GetTarget());
        if (ActionBehaviour.targetToProtect[target] == true)
        {
            target = ActionBehaviour.targetProtector[target];
        }
        if (ActionBehaviour.targetToProtect[target2] == true)
        {
            target2 = ActionBehaviour.targetProtector[target2];
        }
        Enemy enemy = EnemyManager.enemies[turnActive];
        Ally ally = InitManager.allies[target];
        Ally ally2 = InitManager.allies[target2];
        // Each strike rolls against its own ally's Dodge, and each hit check right after reads the
        // roll just made.
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally.Dodge);
        dmg = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
        //Comienza la ANIMACIÓN ATAQUE
        enemyAnimators[turnActive].SetBool("attack", true);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target].SetBool("hurt", true);
            spellsAnimators[target].gameObject.SetActive(true);
            spellsAnimators[target].runtimeAnimatorController = effectAnimations[0];
        }
        scriptActionBehaviour.AccuracyController(enemy.Critical, enemy.Accuracy + 90, ally2.Dodge);
        dmg2 = scriptActionBehaviour.Damage(75, enemy.MinDamage, enemy.MaxDamage);
        if (scriptActionBehaviour.hit)
        {
            alliesAnimators[target2].SetBool("hurt", true);
            spellsAnimators[target2].gameObject.SetActive(true);
            spellsAnimators[target2].runtimeAnimatorController = effectAnimations[0];
        }
        ally.Hp -= dmg + (dmg * ally.DebuffArmor / 100) - (dmg * ally.BuffArmor / 100);
        ally2.Hp -= dmg2 + (dmg2 * ally2.DebuffArmor / 100) - (dmg2 * ally2.BuffArmor / 100);
        scriptGuiBehaviour.UpdateAllyHP(target, true);
        scriptGuiBehaviour.UpdateAllyHP(target2, true);
        ManageTexts(0, target);
        ManageTexts(0, target2);
        yield return new WaitForSeconds(1.2f);
        enemyAnimators[turnActive].SetBool("attack", false);
        alliesAnimators[target].SetBool("hurt", false);
        spellsAnimators[target].gameObject.SetActive(false);
        spellsAnimators[target].runtimeAnimatorController = null;
        alliesAnimators[target2].SetBool("hurt", false);
        spellsAnimators[target2].gameObject.SetActive(false);
        spellsAnimators[target2].runtimeAnimatorController = null;
        ManageTexts(-1, target);
        ManageTexts(-1, target2);
        AllyDead(target);
        if (target2 != target)
            AllyDead(target2);
        scriptTurnBehaviour.ChangeTurn();
    }

    /// <summary>
    /// Death check for ally slot target, called by the strikes after their wait; it does nothing
    /// while HP is above 0. At zero HP or below it releases the slot's protection links, plays the
    /// death animation and records the death in DataBase.alliesDeadOnce. It also sets HP to 0,
    /// empties InitManager.allies[target] and sets passedTurn for the slot. Finally it hides the
    /// ally object so GetTarget cannot draw it again, shifts the survivors forward and sets the
    /// slot's status turn counters to -1.
    /// </summary>
    public void AllyDead(int target)
    {
        if (InitManager.allies[target].Hp <= 0)
        {
            //Check if target protect other character if its death
            if(scriptActionBehaviour.turnsProtect[target] >= 0)
            {
                // Finds every slot this ally was protecting (targetProtector[i] == target). For
                // each one it calls DesactivaNumberTurnsStates and DesactiveStatesImage for Guard
                // on that slot, then calls Protect with the protector first, as Guardia does.
                for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
                {
                    if(ActionBehaviour.targetProtector[i] == target)
                    {
                        scriptActionBehaviour.DesactivaNumberTurnsStates(i, "Guard");
                        scriptActionBehaviour.DesactiveStatesImage(i, "Guard");
                        scriptActionBehaviour.Protect(target, i);
                    }
                }
            }
            //Comienza la ANIMACIÓN MUERTE
            alliesDeathAnimators[target].SetActive(true);
            DataBase.alliesDeadOnce[target] = true;
            InitManager.allies[target].Hp = 0;
            InitManager.allies[target] = null;
            TurnBehaviour.passedTurn[target] = true;
            scriptAllyBehaviour.alliesGameObjects[target].SetActive(false);
            // MoveAllies moves only allies whose InitManager slot is still filled, so allies that
            // died earlier stay where they fell.
            MoveAllies(target);
            
            //Check if are protect and kill the protection
            for (int i = 0; i < ActionBehaviour.targetProtector.Length; i++)
            {
                if (ActionBehaviour.targetProtector[i] == target)
                {
                    scriptActionBehaviour.turnsProtect[target] = 0;
                    scriptActionBehaviour.Protect(target, i);
                }
            }
            scriptActionBehaviour.turnsDebuffDmg[target] = -1;
            scriptActionBehaviour.turnsPoison[target] = -1;
            scriptActionBehaviour.turnsFire[target] = -1;
            scriptActionBehaviour.turnsCurse[target] = -1;
            scriptActionBehaviour.turnsBleeding[target] = -1;
        }
    }

    /// <summary>
    /// Draws ally slots 0 to 3 until it finds one whose object is active; because AllyDead hides
    /// dead allies, only living ones come back. It needs at least one active ally object to finish.
    /// The result goes into the field target, and callers start it and read target right away.
    /// </summary>
    IEnumerator GetTarget()
    {
        target = Random.Range(0, 4);
        while (scriptAllyBehaviour.alliesGameObjects[target].activeSelf == false)
        {
            target = Random.Range(0, 4);
        }
        yield return null;
    }

    /// <summary>
    /// Same draw over enemiesGameObjects, whose empty slots Initialitation hid. It can return the
    /// caster's own slot, which Guardia then moves to a neighbour.
    /// </summary>
    IEnumerator GetTargetEnemy()
    {
        target = Random.Range(0, 4);
        while (enemiesGameObjects[target].activeSelf == false)
        {
            target = Random.Range(0, 4);
        }
        yield return null;
    }

    /// <summary>
    /// Shows or clears the floating text of one combined slot: ally 0 to 3, or enemy n at n + 4.
    /// The cases read the last action's fields and scriptActionBehaviour's hit, critic and dodge
    /// flags rather than parameters, so they must run right after the action that set them. Cases
    /// 5, 7 and 9 show per-slot tick amounts from dmgPoison, dmgFire and dmgBleeding.
    /// </summary>
    public void ManageTexts(int switchCase, int target)
    {
        switch (switchCase)
        {
            // Damage text for an ally slot, since it reads InitManager.allies[target]. The number
            // shown is dmg reduced by the ally's Armor percent, so dmg 20 with Armor 25 reads 15,
            // and a critical adds "!".
            case 0:
                textDamage[target].color = textColors[1];
                if (dmg > 0)
                {
                    textDamage[target].text = (dmg - (dmg * InitManager.allies[target].Armor / 100)).ToString();
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = (dmg - (dmg * InitManager.allies[target].Armor / 100)).ToString() + "!";
                    }
                }
                else
                {
                    // With no positive damage, the text turns white and reads Miss, or Dodge when
                    // the dodge flag is set.
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 1:
                textDamage[target].color = textColors[2];
                if (heal > 0)
                {
                    textDamage[target].text = heal.ToString();
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = heal.ToString() + "!";
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 2:
                textDamage[target].color = textColors[1];
                if (debuff > 0)
                {
                    textDamage[target].text = TraduccionStates("-DMG");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("-DMG!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 3:
                textDamage[target].color = textColors[1];
                if (boost > 0)
                {
                    textDamage[target].text = TraduccionStates("+DMG");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("+DMG!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // The checks run in order, so a failed hit overrides Dodge, which in turn overrides
            // the poison label.
            case 4:
                textDamage[target].color = textColors[5];
                textDamage[target].text = TraduccionStates("Poison");
                if (scriptActionBehaviour.critic)
                {
                    textDamage[target].text = TraduccionStates("Poison!");
                }
                if (scriptActionBehaviour.dodge)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Dodge");
                }
                if (!scriptActionBehaviour.hit)
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 5:
                textDamage[target].color = textColors[5];
                textDamage[target].text = scriptActionBehaviour.dmgPoison[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // Burn text, in orange. With no positive dmg it turns white, and the label depends on
            // the dodge and hit flags.
            case 6:
                textDamage[target].color = textColors[4];
                if (dmg > 0)
                {
                    textDamage[target].text = TraduccionStates("Burn");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("Burn!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit)
                    {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            case 7:
                textDamage[target].color = textColors[4];
                textDamage[target].text = scriptActionBehaviour.dmgFire[target].ToString();
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // Keyed on dmg, which CorteProfundo overwrites with the result of States after a hit.
            case 8:
                textDamage[target].color = textColors[1];
                if (dmg > 0)
                {
                    textDamage[target].text = TraduccionStates("Bleed");
                    if (scriptActionBehaviour.critic)
                    {
                        textDamage[target].text = TraduccionStates("Bleed!");
                    }
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    if (scriptActionBehaviour.dodge)
                    {
                        textDamage[target].text = TraduccionStates("Dodge");
                    }
                    if (!scriptActionBehaviour.hit)
                    {
                        textDamage[target].text = TraduccionStates("Miss");
                    }
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // Bleed ticks write to textBleed and textBleedAnimators instead of textDamage, so a
            // bleed number and another text can show on the same slot together.
            case 9:
                textBleed[target].color = textColors[1];
                textBleed[target].text = scriptActionBehaviour.dmgBleeding[target].ToString();
                textBleedAnimators[target].gameObject.SetActive(true);
                textBleedAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // Follows guard, the result that Protect returned in Guardia.
            case 10:
                textDamage[target].color = textColors[3];
                if (guard)
                {
                    textDamage[target].text = TraduccionStates("Guard");
                }
                else
                {
                    textDamage[target].color = textColors[0];
                    textDamage[target].text = TraduccionStates("Miss");
                }
                textAnimators[target].gameObject.SetActive(true);
                textAnimators[target].runtimeAnimatorController = textAnimation;
                break;
            // Hides both labels of the slot and nulls their controllers, so the next case restarts
            // the text by assigning textAnimation again.
            case -1:
                textAnimators[target].gameObject.SetActive(false);
                textAnimators[target].runtimeAnimatorController = null;
                textBleedAnimators[target].gameObject.SetActive(false);
                textBleedAnimators[target].runtimeAnimatorController = null;
                break;
        }
    }

    /// <summary>
    /// Maps a fixed label key to the text shown. When Application.systemLanguage is Spanish it
    /// returns the Spanish label; otherwise it returns the key itself. A key with no case returns
    /// an empty string in every language, so any new label used by ManageTexts needs its own case
    /// here.
    /// </summary>
    string TraduccionStates(string name)
    {
        string newName = string.Empty;
        switch (name)
        {
            case "Miss":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Fallo";
                        break;
                    default:
                        newName = "Miss";
                        break;
                }
                break;
            case "Dodge":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Esquiva";
                        break;
                    default:
                        newName = "Dodge";
                        break;
                }
                break;
            case "-ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-AR +DÑO";
                        break;
                    default:
                        newName = "-ARMOR +DMG";
                        break;
                }
                break;
            case "-ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-AR +DÑO!";
                        break;
                    default:
                        newName = "-ARMOR +DMG!";
                        break;
                }
                break;
            case "+ARMOR +DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+AR +DÑO";
                        break;
                    default:
                        newName = "+ARMOR +DMG";
                        break;
                }
                break;
            case "+ARMOR +DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+AR +DÑO!";
                        break;
                    default:
                        newName = "+ARMOR +DMG!";
                        break;
                }
                break;
            case "+ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+AR";
                        break;
                    default:
                        newName = "+ARMOR";
                        break;
                }
                break;
            case "+ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+AR!";
                        break;
                    default:
                        newName = "+ARMOR!";
                        break;
                }
                break;
            case "-ARMOR":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-AR";
                        break;
                    default:
                        newName = "-ARMOR";
                        break;
                }
                break;
            case "-ARMOR!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-AR!";
                        break;
                    default:
                        newName = "-ARMOR!";
                        break;
                }
                break;
            case "+DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+DÑO";
                        break;
                    default:
                        newName = "+DMG";
                        break;
                }
                break;
            case "+DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "+DÑO!";
                        break;
                    default:
                        newName = "+DMG!";
                        break;
                }
                break;
            case "-DMG":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-DÑO";
                        break;
                    default:
                        newName = "-DMG";
                        break;
                }
                break;
            case "-DMG!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "-DÑO!";
                        break;
                    default:
                        newName = "-DMG!";
                        break;
                }
                break;
            case "Guard":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Guardia";
                        break;
                    default:
                        newName = "Guard";
                        break;
                }
                break;
            case "Poison":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Veneno";
                        break;
                    default:
                        newName = "Poison";
                        break;
                }
                break;
            case "Poison!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Veneno!";
                        break;
                    default:
                        newName = "Poison!";
                        break;
                }
                break;
            case "Bleed":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Sangrado";
                        break;
                    default:
                        newName = "Bleed";
                        break;
                }
                break;
            case "Bleed!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Sangrado!";
                        break;
                    default:
                        newName = "Bleed!";
                        break;
                }
                break;
            case "Burn":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Quema";
                        break;
                    default:
                        newName = "Burn";
                        break;
                }
                break;
            case "Burn!":
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Spanish:
                        newName = "Quema!";
                        break;
                    default:
                        newName = "Burn!";
                        break;
                }
                break;
        }

        return newName;
    }

    /// <summary>
    /// Closes the gap left by a dead ally: each living ally with a higher slot number moves one
    /// formation position forward, and its death animator moves with it. Positions are matched
    /// against positionAllies, not slot numbers, because earlier deaths already moved allies. From
    /// the starting formation, if ally 0 dies, ally 1 goes to position 0, ally 2 from 2 to 1 and
    /// ally 3 from 3 to 2. If ally 1 then dies, ally 2 goes from 1 to 0 and ally 3 from 2 to 1.
    /// </summary>
    private void MoveAllies(int target)
    {
        if (target == 0)
        {
            if (InitManager.allies[3] != null)
            {
                // Unity's Vector3 == treats nearly equal positions as equal, so these comparisons
                // match positions that were set from positionAllies.
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
            // Ally 2 can stand only at position 1 or 2 here, so the else branch covers position 2.
            if (InitManager.allies[2] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[2].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[0];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[0];
                }
                else
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[1];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[1];
                }
            }
            // Ally 1 moves only in this branch, so it is still at position 1 and goes to 0.
            if (InitManager.allies[1] != null)
            {
                scriptAllyBehaviour.alliesGameObjects[1].transform.position = positionAllies[0];
                alliesDeathAnimators[1].transform.position = positionAnimDeathAllies[0];
            }
        }
        // When ally 1 dies, allies 2 and 3 each move one position forward from wherever they
        // stand, whether ally 0 is still alive or not.
        if (target == 1)
        {
            if (InitManager.allies[3] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
            if (InitManager.allies[2] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[2].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[0];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[0];
                }
                else
                {
                    scriptAllyBehaviour.alliesGameObjects[2].transform.position = positionAllies[1];
                    alliesDeathAnimators[2].transform.position = positionAnimDeathAllies[1];
                }
            }
        }
        // When ally 2 dies only ally 3 stands behind it; when ally 3 dies nothing moves.
        if (target == 2)
        {
            if (InitManager.allies[3] != null)
            {
                if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[1])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[0];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[0];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[2])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[1];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[1];
                }
                else if (scriptAllyBehaviour.alliesGameObjects[3].transform.position == positionAllies[3])
                {
                    scriptAllyBehaviour.alliesGameObjects[3].transform.position = positionAllies[2];
                    alliesDeathAnimators[3].transform.position = positionAnimDeathAllies[2];
                }
            }
        }
    }
}
