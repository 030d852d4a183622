/*
 * Resolves one combat action at a time for a turn-based battle of eight units: indexes 0–3 reach
 * InitManager.allies and indexes 4–7 reach EnemyManager.enemies at index minus four.
 * AccuracyController rolls hit, dodge and critical into shared flags, and the effect methods
 * (Damage, Healing, Boost, Debuff, Buff, States, Protect, Stun) then read those flags, so it must
 * run first for each action; a failed roll plays one miss sound and yields nothing. Effect
 * durations live in eight-entry arrays where -1 means inactive, 0 means ready to be cleared and a
 * positive value means active; a zero-amount call on a counter of 0 resets that effect. IsDead
 * passes units at Hp <= 0 on to the ally and enemy behaviour objects. A second group of methods
 * draws status icons and turn numbers into five UI slots per unit, filling the first free slot and
 * closing gaps when an effect is removed.
 */
using UnityEngine;
using UnityEngine.UI;

// acciones para controlar los turnos
public class ActionBehaviour : MonoBehaviour {

    /// <summary>
    /// Clip loaded into thisAS and played by every method here whenever an action misses or is
    /// dodged, unless DataBase.muteSFX is set.
    /// </summary>
    public AudioClip missDodgeSFX;
    /// <summary>
    /// Taken from this same GameObject in Start; every miss branch plays through it, so the object
    /// needs an AudioSource before any action is resolved.
    /// </summary>
    private AudioSource thisAS;

    //controlan que ataques impactan en el objetivo y cuales son criticos
    [HideInInspector]
    public bool hit, critic, dodge;

    //slots de la UI en donde se mostraran que es lo que le esta afectando
    public Image[] slotsDebuffImg;

    // imagenes que se deben mostrar
    public Sprite[] debuffImg;

    //Texto que indica en cuantos turnos acaba la afeccion
    public Text[] textDebuff;

    /// <summary>
    /// Its AllyBehaviour component is the one told about enemy deaths in IsDead.
    /// </summary>
    public GameObject objectAllyBehaviour;
    /// <summary>
    /// Cached once in Start; IsDead calls EnemyDead on it with the enemy's own 0–3 list index, not
    /// the 4–7 combat index.
    /// </summary>
    private AllyBehaviour scriptAllyBehaviour;

    /// <summary>
    /// Its EnemyBehaviour component receives ally deaths from IsDead.
    /// </summary>
    public GameObject objectEnemyBehaviour;
    /// <summary>
    /// Cached once in Start; IsDead calls AllyDead on it with the ally's index unchanged.
    /// </summary>
    private EnemyBehaviour scriptEnemyBehaviour;

    // nos indica en cuantos turnos acaba cada efecto en cada aliado
    [HideInInspector]
    public int[] turnsDebuffDmg = new int[8],   // debuff de daño
                 turnsBuffDmg = new int[8],     // buff de daño
                 turnsProtect = new int[8],      // proteccion
                 turnsPoison = new int[8],       // envenenamiento
                 turnsFire = new int[8],         // quemaduras
                 turnsCurse = new int[8],         // maldicion
                 turnsBleeding = new int[8];           // sangrado

    //nos indica quien esta a la proteccion de X indivíduo
    public static bool[] targetToProtect = new bool[] { false, false, false, false, false, false, false, false };
    /// <summary>
    /// Indexed by the protected unit and holding the index of the unit guarding it, paired with
    /// targetToProtect; both arrays are static, so every ActionBehaviour instance shares them and
    /// each Start call resets them for all.
    /// </summary>
    public static int[] targetProtector = new int[] { 0, 0, 0, 0, 0, 0, 0, 0 };

    // nos indica quien esta en efecto de veneno, quemadura, maldicion o sangrado
    public static bool[] stuned = new bool[] { false, false, false, false, false, false, false, false };
    /// <summary>
    /// Per-tick amounts stored when Poison, Curse, Fire or Bleed lands; States subtracts the stored
    /// value from Hp on each tick while the matching turn counter is positive, and sets it back to
    /// 0 when the counter is found at 0.
    /// </summary>
    [HideInInspector]
    public int[] dmgPoison = new int[8],            //daño de veneno
                 dmgCurse = new int[8],             //daño de maldicion
                 dmgFire = new int[8],              //daño de quemaduras
                 dmgBleeding = new int[8];          //daño de sangrado

    // nos indica en cuantos turnos acaba cada efecto en cada enemigo
    [HideInInspector]
    public int[] turnsDebuffArmor = new int[8],     // reduccion de armadura
                 turnsBuffArmor = new int[8];       // aumento de armadura


    // Use this for initialization
    private void Start() {

        // GetComponent returns null when no AudioSource is attached, and every miss path would
        // then throw on thisAS.clip.
        thisAS = gameObject.GetComponent<AudioSource>();

        // Both lookups run once here, so the two referenced objects must be assigned in the
        // Inspector before the scene starts and must carry these components.
        scriptAllyBehaviour = objectAllyBehaviour.gameObject.GetComponent<AllyBehaviour>();
        scriptEnemyBehaviour = objectEnemyBehaviour.gameObject.GetComponent<EnemyBehaviour>();

        // One pass resets every per-unit array; the bound comes from targetProtector, so all of
        // these arrays must stay at eight entries. Static fields keep their values across scene
        // loads, which is why the static arrays are reset here as well.
        for (int i = 0; i < targetProtector.Length; i++) {

            //initializes target to protect with unexisting ally
            targetProtector[i] = -1;
            targetToProtect[i] = false;

            // -1 is the inactive marker: the apply cases in Debuff, Buff and States match a
            // negative counter or a nonzero amount, and the clearing cases match only a counter of
            // exactly 0.
            turnsBuffDmg[i] = -1;
            turnsDebuffDmg[i] = -1;

            // Armor counters follow the same -1/0/positive convention and are read by the "armor"
            // cases of Debuff and Buff.
            turnsBuffArmor[i] = -1;
            turnsDebuffArmor[i] = -1;

            // turnsProtect is indexed by the protector, not by the protected unit; Protect treats
            // any negative value as not guarding.
            turnsProtect[i] = -1;
            // Damage-over-time counters: while positive, a zero-damage States call deals a tick;
            // at 0 the next zero-damage call clears the effect.
            turnsPoison[i] = -1;
            turnsFire[i] = -1;
            turnsCurse[i] = -1;
            turnsBleeding[i] = -1;

            // Per-tick damage starts at 0, so a tick on an effect that never landed would subtract
            // nothing.
            dmgPoison[i] = 0;
            dmgCurse[i] = 0;
            dmgFire[i] = 0;
            dmgBleeding[i] = 0;

            // stuned is also static; Stun is the only method here that sets it to true.
            stuned[i] = false;

        }
    }

    // Update is called once per frame
    private void Update() { }

    //funcion que comprobara la precision de los ataques
    public void AccuracyController(int crit, int acc, int dodg) {

        // Rolls up to three integers from 0 to 100 inclusive (Random.Range with int arguments
        // leaves out the upper bound 101) and leaves the outcome in hit, dodge and critic for the
        // effect methods. A hit needs roll <= acc, so acc 100 always hits while acc 0 still hits
        // on a roll of 0. The dodge roll happens only after a hit, and the critical roll only when
        // the target did not dodge.
        int random;

        int randomDodg;

        int randomCrit;

        // All three flags are cleared first so the outcome of the previous action cannot carry
        // into this one.
        this.hit = false;
        this.critic = false;
        this.dodge = false;

        //comprobador de precision de ataque al objetivo
        random = UnityEngine.Random.Range(0, 101);

        // Example: acc 85 hits on rolls 0–85, which is 86 of the 101 possible values.
        if (random <= acc) {

            // hit stays true even when the dodge roll then succeeds; callers must also read dodge,
            // as Damage, Debuff and States do.
            hit = true;

            //comprobador de evasion del objetivo
            randomDodg = UnityEngine.Random.Range(0, 101);

            //si no ha esquivado
            if (randomDodg > dodg) {
                //comprobador de daño critico
                randomCrit = UnityEngine.Random.Range(0, 101);

                // Same inclusive test as accuracy: crit 10 succeeds on rolls 0–10.
                if (randomCrit <= crit) {
                    this.critic = true;
                }

            }

            //si ha esquivado
            else {
                // A dodge leaves critic false, so dodge and critic are never both true.
                this.dodge = true;
            }
        }
    }

    /// <summary>
    /// Turns the flags from AccuracyController into a final damage number: roll between mindmg and
    /// maxdmg inclusive, scale by spelldmg as a percentage, then add the critical bonus, with any
    /// landed hit dealing at least 1. A miss or a dodge returns 0 and plays the miss sound; a dodge
    /// also clears hit, so later calls for the same action that read only hit (Healing, Boost,
    /// Buff, Protect, Stun, ActiveStatesImage) treat it as a miss.
    /// </summary>
    public int Damage(int spelldmg, int mindmg, int maxdmg) {

        //daño inicial
        int dmg;

        //daño del ataque segun la precision
        int dmgAcc = 0;

        // hit and dodge come from the last AccuracyController call; without a fresh call the
        // previous action's outcome is reused.
        if (hit) {
            if (!dodge) {
                //daño minimo y maximo
                dmg = UnityEngine.Random.Range(mindmg, maxdmg + 1);

                //calcula el daño del ataque segun la dmg que tiene
                if (spelldmg <= 100) {

                    // spelldmg is a percentage of the rolled damage with integer division: rolled
                    // 20 at spelldmg 80 gives 20 - (20*20)/100 = 16; spelldmg 0 removes
                    // everything, giving 0 before the floor below.
                    dmg -= ((dmg * (100 - spelldmg)) / (100));
                }

                else {

                    // Above 100 the surplus is added instead: rolled 20 at spelldmg 150 gives 20 +
                    // (20*50)/100 = 30.
                    dmg += ((dmg * (spelldmg - 100)) / (100));
                }

                //si ha sido critico, incrementa el daño x1.5
                if (critic) {

                    // Critical adds half with integer halving, which rounds down: 16 becomes 24,
                    // 15 becomes 22.
                    dmgAcc = dmg + (dmg / 2);

                    //si el daño baja y y existe algo de buff, le da el base = 1
                    if (dmgAcc <= 0) {
                        // Floor of 1 so a hit that lands always deals some damage, even after a
                        // very low spelldmg or a roll range at or below 0.
                        dmgAcc = 1;
                    }
                }
                else {

                    dmgAcc = dmg;

                    //si el daño baja y y existe algo de buff, le da el base = 1
                    if (dmgAcc <= 0) {
                        // Same floor for a normal hit: rolled 1 at spelldmg 50 loses 0 by integer
                        // division and stays 1, while rolled 0 is raised to 1.
                        dmgAcc = 1;
                    }
                }
            }

            else {

                // Dodge branch; the sound plays only when sound effects are not muted.
                if (!DataBase.muteSFX) {

                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();
                }

                // Clearing hit turns the dodge into a plain miss for every later call in this
                // action that checks only hit.
                hit = false;
                dmgAcc = 0;
            }
        }

        else {

            if (!DataBase.muteSFX) {

                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }

            // A failed accuracy roll returns 0 and leaves the flags as AccuracyController set
            // them.
            dmgAcc = 0;
        }

        return dmgAcc;

    }

    //funcion que calcula la curacion
    public int Healing(int heal) {

        // curacion acumulativa
        int healing = 0;

        //incremento de la curación; 
        heal += DataBase.healingIncrease;

        // Healing reads only hit, not dodge. The flat DataBase.healingIncrease is added before the
        // critical bonus, so it is multiplied too: heal 10 with an increase of 4 gives 14, or 14 +
        // 7 = 21 on a critical.
        if (hit) {

            if (critic) {
                // Integer halving rounds down, so heal 15 on a critical gives 22.
                healing = heal + (heal / 2);
            }

            else {
                healing = heal;
            }
        }

        else {

            // A miss plays the sound and heals 0.
            if (!DataBase.muteSFX) {

                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }
            healing = 0;
        }

        return healing;

    }

    //funcion que calcula el impulso
    public int Boost(int boosting) {

        // Same shape as Healing without the flat increase: a hit returns the value unchanged, a
        // critical returns it plus half with integer halving (7 becomes 10), and a miss returns 0
        // with the sound; dodge is not consulted.
        int boost = 0;

        if (hit) {

            if (critic) {
                boost = (boosting + (boosting / 2));
            }

            else {
                boost = boosting;
            }
        }

        else {

            if (!DataBase.muteSFX) {

                thisAS.clip = missDodgeSFX;
                thisAS.Play();
            }

            boost = 0;
        }

        return boost;

    }

    //funcion que nos devuelve el daño del debuff e inicializa sus turnos
    public int Debuff(int target, int debuff, string type) {

        // Returns the amount to take off the target's stat and starts its counter at 2; the caller
        // applies the returned value. type picks the damage or armor counter, and the case guards
        // are tried top to bottom, so a nonzero debuff always reaches the apply case even while an
        // earlier debuff is still running, and simply restarts its counter at 2.
        int debuffing = 0;

        // With debuff 0 the outcome depends on the counter: a negative counter still goes to the
        // apply case, 0 goes to the reset case, and a positive counter matches nothing and returns
        // 0 with no change.
        switch (type) {

            // debuff de daño
            case "dmg" when turnsDebuffDmg[target] < 0 || debuff != 0:

                // The amount is only granted on a hit the target did not dodge; either failure
                // returns 0 and plays the miss sound.
                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            debuffing = (debuff + (debuff / 2));
                            // A critical raises the amount by half but the duration stays 2:
                            // debuff 6 becomes 9.
                            turnsDebuffDmg[target] = 2;

                        }

                        else {
                            debuffing = debuff;
                            turnsDebuffDmg[target] = 2;
                        }
                    }

                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // As in Damage, a dodge clears hit for the rest of this action.
                        hit = false;
                        debuffing = 0;

                    }


                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    debuffing = 0;
                }

                break;


            // Reached only with debuff 0, since any nonzero debuff matched the case above. Zeroes
            // the stored damage debuff on the unit, using the enemy list for indexes 4–7 (target 5
            // is enemies[1]) and the ally list otherwise, and returns 0.
            case "dmg" when turnsDebuffDmg[target] == 0: {

                    if (target >= 4) {
                        EnemyManager.enemies[target - 4].DebuffDmg = 0;
                    }

                    else {
                        InitManager.allies[target].DebuffDmg = 0;
                    }

                    // Back to -1 so the counter reads as inactive rather than as expiring, and the
                    // reset case stops matching.
                    turnsDebuffDmg[target] = -1;
                    break;

                }

            // debuff de armadura
            case "armor" when turnsDebuffArmor[target] < 0 || debuff != 0:

                // Armor debuff mirrors the damage branch, using turnsDebuffArmor and the same
                // fixed two turns.
                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            // Critical armor debuff: debuff 4 becomes 6, duration still 2.
                            debuffing = (debuff + (debuff / 2));
                            turnsDebuffArmor[target] = 2;

                        }

                        else {
                            debuffing = debuff;
                            turnsDebuffArmor[target] = 2;
                        }
                    }

                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // A dodge clears hit, as in the damage branch.
                        hit = false;
                        debuffing = 0;

                    }

                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    debuffing = 0;
                }


                break;


            // Armor reset: clears DebuffArmor on the unit, marks the counter inactive and returns
            // 0.
            case "armor" when turnsDebuffArmor[target] == 0: {

                    if (target >= 4) {
                        EnemyManager.enemies[target - 4].DebuffArmor = 0;
                    }

                    else {
                        InitManager.allies[target].DebuffArmor = 0;
                    }

                    turnsDebuffArmor[target] = -1;
                    break;
                }

            // Any other type string, or debuff 0 while the counter is still positive, ends here
            // and returns 0.
            default:

                break;
        }

        return debuffing;

    }

    //funcion que nos devuelve el daño del buff e inicializa sus turnos
    public int Buff(int target, int buff, string type) {

        // Same counter rules as Debuff, but applying a buff checks only hit, so a dodge blocks it
        // only if an earlier call in the action already cleared hit. The returned amount is for
        // the caller to add; the method itself writes only the counter, or on reset zeroes BuffDmg
        // or BuffArmor on the unit.
        int buffing = 0;

        // An unknown type, or buff 0 with a positive counter, matches no case and returns 0.
        switch (type) {

            // buff de daño
            case "dmg" when turnsBuffDmg[target] < 0 || buff != 0:

                if (hit) {

                    if (critic) {
                        buffing = (buff + (buff / 2));
                        // Two turns on both plain and critical applications; only the amount
                        // grows, buff 4 becoming 6.
                        turnsBuffDmg[target] = 2;

                    }

                    else {
                        buffing = buff;
                        turnsBuffDmg[target] = 2;

                    }
                }

                else {

                    // A miss gives no buff, leaves the counter as it was and plays the miss sound.
                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    buffing = 0;
                }

                break;


            // Reached with buff 0 and an expired counter; indexes 4–7 map to enemies[target - 4],
            // lower indexes to allies.
            case "dmg" when turnsBuffDmg[target] == 0: {

                    if (target >= 4) {
                        EnemyManager.enemies[target - 4].BuffDmg = 0;
                    }

                    else {
                        InitManager.allies[target].BuffDmg = 0;
                    }

                    turnsBuffDmg[target] = -1;
                    break;


                }

            // buff de armadura
            case "armor" when turnsBuffArmor[target] < 0 || buff != 0:

                // Armor buff follows the damage buff branch, writing turnsBuffArmor instead.
                if (hit) {

                    if (critic) {
                        // Critical armor buff: buff 5 becomes 7 with integer halving, duration 2.
                        buffing = (buff + (buff / 2));
                        turnsBuffArmor[target] = 2;

                    }

                    else {
                        buffing = buff;
                        turnsBuffArmor[target] = 2;
                    }
                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    buffing = 0;
                }

                break;


            // Armor buff reset: clears BuffArmor on the unit and marks the counter inactive.
            case "armor" when turnsBuffArmor[target] == 0: {

                    if (target >= 4) {
                        EnemyManager.enemies[target - 4].BuffArmor = 0;
                    }

                    else {
                        InitManager.allies[target].BuffArmor = 0;
                    }

                    turnsBuffArmor[target] = -1;
                    break;
                }

        }

        return buffing;

    }

    /// <summary>
    /// Handles the four damage-over-time effects in three phases chosen by stateDmg and the
    /// effect's counter. A nonzero stateDmg, or any call while the counter is negative, applies the
    /// effect: on a landed, undodged hit it stores stateDmg as per-tick damage, sets the counter to
    /// numTurns (one more on a critical) and returns stateDmg. A zero stateDmg with a positive
    /// counter deals one tick to the unit's Hp, and with a counter of 0 it clears the effect. A
    /// tick does not change the counter.
    /// </summary>
    public int States(int target, int stateDmg, string state, int numTurns) {

        // Only the apply phase returns a nonzero value; ticks, clears and failed rolls return 0.
        int stating = 0;

        switch (state) {

            case "Poison" when turnsPoison[target] < 0 || stateDmg != 0:

                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            // A critical does not raise the per-tick damage; it only adds a turn,
                            // so numTurns 3 gives 4.
                            stating = stateDmg;
                            dmgPoison[target] = stating;
                            turnsPoison[target] = numTurns + 1;
                        }

                        else {
                            // Plain hit: stateDmg 5 with numTurns 3 stores 5 per tick for a
                            // counter of 3.
                            stating = stateDmg;
                            dmgPoison[target] = stating;
                            turnsPoison[target] = numTurns;
                        }
                    }
                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // A dodge clears hit, as in Damage.
                        hit = false;
                        stating = 0;

                    }


                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    stating = 0;
                }

                break;

            // Tick phase: Hp is lowered directly on the unit and may go below 0; IsDead is what
            // checks for Hp <= 0 afterwards.
            case "Poison" when turnsPoison[target] > 0 && stateDmg == 0:

                if (target >= 4) {
                    EnemyManager.enemies[target - 4].Hp -= dmgPoison[target];
                }

                else {
                    InitManager.allies[target].Hp -= dmgPoison[target];

                }

                break;

            // Expiry phase: the per-tick damage goes back to 0 and the counter to -1, so a later
            // call with a nonzero stateDmg applies a fresh effect.
            case "Poison" when turnsPoison[target] == 0 && stateDmg == 0:

                dmgPoison[target] = 0;
                turnsPoison[target] = -1;
                break;

            //---------------------------------------------

            case "Fire" when turnsFire[target] < 0 || stateDmg != 0:

                // Fire uses the same three phases with dmgFire and turnsFire.
                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            stating = stateDmg;
                            dmgFire[target] = stating;
                            // Critical fire: same damage per tick, one extra turn.
                            turnsFire[target] = numTurns + 1;
                        }

                        else {
                            stating = stateDmg;
                            dmgFire[target] = stating;
                            turnsFire[target] = numTurns;
                        }
                    }
                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // A dodge clears hit for the rest of the action.
                        hit = false;
                        stating = 0;

                    }


                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    stating = 0;
                }

                break;

            // Fire tick: enemies for indexes 4–7, allies for 0–3.
            case "Fire" when turnsFire[target] > 0 && stateDmg == 0:

                if (target >= 4) {
                    EnemyManager.enemies[target - 4].Hp -= dmgFire[target];
                }

                else {
                    InitManager.allies[target].Hp -= dmgFire[target];

                }

                break;

            // Fire expiry: clears the stored damage and marks the counter inactive.
            case "Fire" when turnsFire[target] == 0 && stateDmg == 0:

                dmgFire[target] = 0;
                turnsFire[target] = -1;
                break;

            // --------------------------------------------------------

            case "Bleed" when turnsBleeding[target] < 0 || stateDmg != 0:

                // Bleed follows the same pattern with dmgBleeding and turnsBleeding; its state
                // string is "Bleed", the same key the icon methods use.
                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            stating = stateDmg;
                            dmgBleeding[target] = stating;
                            // Critical bleed adds one turn to numTurns; the damage per tick is
                            // unchanged.
                            turnsBleeding[target] = numTurns + 1;
                        }

                        else {
                            stating = stateDmg;
                            dmgBleeding[target] = stating;
                            turnsBleeding[target] = numTurns;
                        }
                    }

                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // A dodge clears hit for the rest of the action.
                        hit = false;
                        stating = 0;

                    }


                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    stating = 0;
                }

                break;

            // Bleed tick: subtracts the stored bleed damage from the unit's Hp.
            case "Bleed" when turnsBleeding[target] > 0 && stateDmg == 0:

                if (target >= 4) {
                    EnemyManager.enemies[target - 4].Hp -= dmgBleeding[target];
                }

                else {
                    InitManager.allies[target].Hp -= dmgBleeding[target];

                }

                break;

            // Bleed expiry: clears the stored damage and sets the counter to -1.
            case "Bleed" when turnsBleeding[target] == 0 && stateDmg == 0:

                dmgBleeding[target] = 0;
                turnsBleeding[target] = -1;
                break;

            // --------------------------------------------

            case "Curse" when turnsCurse[target] < 0 || stateDmg != 0:

                // Curse follows the same three phases with dmgCurse and turnsCurse.
                if (hit) {

                    if (!dodge) {

                        if (critic) {
                            stating = stateDmg;
                            dmgCurse[target] = stating;
                            // Critical curse adds one turn to numTurns; the damage per tick is
                            // unchanged.
                            turnsCurse[target] = numTurns + 1;
                        }

                        else {
                            stating = stateDmg;
                            dmgCurse[target] = stating;
                            turnsCurse[target] = numTurns;
                        }
                    }

                    else {

                        if (!DataBase.muteSFX) {

                            thisAS.clip = missDodgeSFX;
                            thisAS.Play();
                        }

                        // A dodge clears hit for the rest of the action.
                        hit = false;
                        stating = 0;

                    }

                }

                else {

                    if (!DataBase.muteSFX) {

                        thisAS.clip = missDodgeSFX;
                        thisAS.Play();
                    }

                    stating = 0;
                }

                break;

            // Curse tick: subtracts the stored curse damage from the unit's Hp.
            case "Curse" when turnsCurse[target] > 0 && stateDmg == 0:

                if (target >= 4) {
                    EnemyManager.enemies[target - 4].Hp -= dmgCurse[target];
                }

                else {
                    InitManager.allies[target].Hp -= dmgCurse[target];

                }

                break;

            // Curse expiry: clears the stored damage and sets the counter to -1.
            case "Curse" when turnsCurse[target] == 0 && stateDmg == 0:
                dmgCurse[target] = 0;
                turnsCurse[target] = -1;
                break;

        }

        return stating;

    }

    // funcion de proteccion de aliados
    // return true si lo ha puesto a proteger y false si ya esta en modo defensa
    public bool Protect(int protector, int target) {

        // Guard toggles on the protector's counter. While it is negative, a hit marks target as
        // protected, records protector as its guard, sets the protector's counter to 1 and returns
        // true; a miss plays the sound and returns false. When the counter is 0 or more, the call
        // instead lifts the protection from target and resets the protector's counter to -1, also
        // returning true.
        if (turnsProtect[protector] < 0) {

            if (hit) {

                // targetToProtect and targetProtector are keyed by the protected unit,
                // turnsProtect by the protector.
                targetToProtect[target] = true;
                targetProtector[target] = protector;
                turnsProtect[protector] = 1;
                return true;
            }

            else {

                if (!DataBase.muteSFX) {

                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();
                }

                return false;

            }
        }

        else {

            // This branch does not look at hit, so lifting a guard always succeeds.
            targetToProtect[target] = false;
            targetProtector[target] = target;
            turnsProtect[protector] = -1;
            return true;

        }
    }

    /// <summary>
    /// Sets the shared stuned flag for target on a hit, reading only hit and not dodge; an already
    /// stunned target is left unchanged with no sound, and only Start sets the flag back to false.
    /// </summary>
    public void Stun(int target) {

        if (!stuned[target]) {
            if (hit) {
                stuned[target] = true;
            }

            else {

                if (!DataBase.muteSFX) {

                    thisAS.clip = missDodgeSFX;
                    thisAS.Play();

                }
            }
        }
    }

    // controlador de turnos
    public void TurnController() {
    }

    //llamada al aliado/enemigo siguiente
    public void IsDead(int target) {

        //si el objetivo es un enemigo
        if (target >= 4) {

            // Enemy indexes 4–7 become 0–3 before the lookup and before being passed on, so
            // EnemyDead receives the enemy's own list index.
            target -= 4;

            // Empty list entries are skipped, so calling this for a unit already removed from the
            // list does nothing.
            if (EnemyManager.enemies[target] != null) {
                if (EnemyManager.enemies[target].Hp <= 0) {
                    // Enemy deaths go to the AllyBehaviour object, ally deaths to the
                    // EnemyBehaviour object.
                    scriptAllyBehaviour.EnemyDead(target);
                }
            }
        }

        //si el objetivo es un aliado
        else {

            // Ally indexes are used unchanged, both for the lookup and for AllyDead.
            if (InitManager.allies[target] != null) {
                if (InitManager.allies[target].Hp <= 0) {
                    scriptEnemyBehaviour.AllyDead(target);
                }
            }
        }
    }

    // Active states images on ally
    public void ActiveStatesImage(int target, string state) {

        // Icons are drawn only on a hit; Damage, Debuff and States clear hit on a dodge, so
        // calling one of them first keeps a dodged effect from getting an icon. Each unit owns
        // five consecutive slots starting at target * 5, and debuffImg[0] is the sprite that marks
        // a slot as free.
        if (hit) {

            // Each case walks the unit's slots in order and writes its icon into the first free
            // slot, but only if that icon is not already in an earlier slot, so an effect is shown
            // once. Example: slots [Bleed, AtkUp, free, free, free] receiving Poison put it in
            // slot target*5 + 2. With all five slots taken nothing is drawn.
            switch (state) {

                // Poison uses debuffImg[1]; the cases below use 2 to 8 in the order Bleed, Stun,
                // AtkDown, AtkUp, DefDown, DefUp, Guard, the same indexes DesactiveStatesImage
                // clears.
                case "Poison":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[1]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[1];

                    }

                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[1];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[1];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[1]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[1];

                    }

                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[1]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[1]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[1];

                    }

                    // Writes the remaining turns beside the icon; that method finds the slot by
                    // sprite name, so it has to run after the icon is placed.
                    NumberTurnsStatesController(target, state);
                    break;

                // Bleed uses debuffImg[2] with the same first-free-slot search.
                case "Bleed":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[2]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[2];

                    }


                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[2];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[2];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[2]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[2];

                    }

                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[2]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[2]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[2];

                    }
                    NumberTurnsStatesController(target, state);
                    break;

                // Stun uses debuffImg[3] and, unlike the other cases, does not call
                // NumberTurnsStatesController, so the text beside a stun icon is not refreshed
                // here.
                case "Stun":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[3]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[3];

                    }

                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[3];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[3];

                    }
                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[3]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[3];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[3]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[3]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[3];

                    }
                    break;

                // AtkDown uses debuffImg[4]; its number is turnsDebuffDmg, which Debuff sets to 2.
                case "AtkDown":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[4]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[4];

                    }

                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[4];

                    }
                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[4];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[4]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[4];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[4]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[4]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[4];

                    }
                    NumberTurnsStatesController(target, state);
                    break;

                // AtkUp uses debuffImg[5]; its number is turnsBuffDmg.
                case "AtkUp":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[5]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[5];

                    }

                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[5];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[5];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[5]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[5];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[5]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[5]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[5];

                    }
                    NumberTurnsStatesController(target, state);
                    break;


                // DefDown uses debuffImg[6]; its number is turnsDebuffArmor.
                case "DefDown":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[6]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[6];

                    }
                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[6];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[6];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[6]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[6];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[6]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[6]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[6];

                    }
                    NumberTurnsStatesController(target, state);
                    break;

                // DefUp uses debuffImg[7]; its number is turnsBuffArmor.
                case "DefUp":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[7]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[7];

                    }
                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[7];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[7];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[7]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[7];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[7]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[7]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[7];

                    }
                    NumberTurnsStatesController(target, state);
                    break;


                // Guard uses debuffImg[8]; its number comes from the acting unit's turnsProtect,
                // not from the target's.
                case "Guard":

                    if (slotsDebuffImg[target * 5].sprite == debuffImg[0]
                        && slotsDebuffImg[target * 5].sprite != debuffImg[8]) {

                        slotsDebuffImg[target * 5].sprite = debuffImg[8];

                    }
                    else if (slotsDebuffImg[target * 5 + 1].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]) {

                        slotsDebuffImg[target * 5 + 1].sprite = debuffImg[8];

                    }

                    else if (slotsDebuffImg[target * 5 + 2].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8]) {

                        slotsDebuffImg[target * 5 + 2].sprite = debuffImg[8];

                    }

                    else if (slotsDebuffImg[target * 5 + 3].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[8]) {

                        slotsDebuffImg[target * 5 + 3].sprite = debuffImg[8];

                    }
                    else if (slotsDebuffImg[target * 5 + 4].sprite == debuffImg[0]
                             && slotsDebuffImg[target * 5].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 1].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 2].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 3].sprite != debuffImg[8]
                             && slotsDebuffImg[target * 5 + 4].sprite != debuffImg[8]) {

                        slotsDebuffImg[target * 5 + 4].sprite = debuffImg[8];

                    }
                    NumberTurnsStatesController(target, state);
                    break;

            }
        }

    }

    // desactiva las imagenes segun el objetivo y el estado que se tiene que quitar
    public void DesactiveStatesImage(int target, string state) {

        // Removes one effect's icon from the unit's five slots and closes the gap, without
        // checking hit. The first loop frees every slot showing that icon; the second moves the
        // later icons down one place so the icons stay packed at the front, which the
        // first-free-slot search in ActiveStatesImage relies on.
        switch (state) {
            case "Poison":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    // debuffImg[1] is Poison's icon, the same index ActiveStatesImage draws.
                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[1]) {

                        // Setting debuffImg[0] is what marks the slot as free for the shift loop
                        // below and for later placements.
                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    // Single forward pass: whenever slot i is free, the next slot's sprite moves
                    // into it and the next becomes free, so one removed icon travels to the end.
                    // Example: [A, free, B, C, free] becomes [A, B, free, C, free] at i = 1 and
                    // [A, B, C, free, free] at i = 2. The i != 4 test keeps i + 1 inside this
                    // unit's five slots.
                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }


                break;

            // Bleed and the cases below repeat the same clear-then-shift loops with their own icon
            // index.
            case "Bleed":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[2]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // Stun removal looks for debuffImg[3].
            case "Stun":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[3]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // AtkDown removal looks for debuffImg[4].
            case "AtkDown":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[4]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // AtkUp removal looks for debuffImg[5].
            case "AtkUp":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[5]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // DefDown removal looks for debuffImg[6].
            case "DefDown":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[6]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // DefUp removal looks for debuffImg[7].
            case "DefUp":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[7]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }

                break;

            // Guard removal looks for debuffImg[8].
            case "Guard":

                // comprueba si tiene el estado y se lo elimina
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[8]) {

                        slotsDebuffImg[target * 5 + i].sprite = debuffImg[0];

                    }

                }

                // desplava los estados desactivados del ranking de estados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite == debuffImg[0]
                        && i != 4) {

                        slotsDebuffImg[target * 5 + i].sprite = slotsDebuffImg[target * 5 + i + 1].sprite;
                        slotsDebuffImg[target * 5 + i + 1].sprite = debuffImg[0];
                    }

                }
                break;

        }
    }


    // utilizo switch statements para cambiar los datos de la cosulta por defecto y evitar
    // cargar la aplicacion innecesariamente
    public void NumberTurnsStatesController(int target, string state) {

        // Finds the slot whose sprite name matches the state's icon and writes that effect's
        // counter into the text at the same index, so textDebuff must line up one to one with
        // slotsDebuffImg. Matching is by asset name, so renaming a status sprite stops its number
        // from showing.
        switch (state) {

            case "Poison":
                for (int i = 0; i < 5; i++) {
                    // Shows turnsPoison as stored: a freshly applied three-turn poison shows "3",
                    // or "4" after a critical.
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_poison") {

                        textDebuff[target * 5 + i].text = turnsPoison[target].ToString();
                    }
                }
                break;

            case "Bleed":
                for (int i = 0; i < 5; i++) {
                    // Shows turnsBleeding the same way for the slot holding the bleed icon.
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_bleed") {

                        textDebuff[target * 5 + i].text = turnsBleeding[target].ToString();
                    }
                }
                break;

            // Stun has no counter, so its text is cleared instead.
            case "Stun":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_stun") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                break;

            // AtkDown shows turnsDebuffDmg, which Debuff sets to 2.
            case "AtkDown":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkdown") {

                        textDebuff[target * 5 + i].text = turnsDebuffDmg[target].ToString();
                    }
                }
                break;

            // AtkUp shows turnsBuffDmg, which Buff sets to 2.
            case "AtkUp":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkup") {

                        textDebuff[target * 5 + i].text = turnsBuffDmg[target].ToString();
                    }
                }
                break;

            // DefDown shows turnsDebuffArmor.
            case "DefDown":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defdown") {

                        textDebuff[target * 5 + i].text = turnsDebuffArmor[target].ToString();
                    }
                }
                break;

            // DefUp shows turnsBuffArmor.
            case "DefUp":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defup") {

                        textDebuff[target * 5 + i].text = turnsBuffArmor[target].ToString();
                    }
                }
                break;

            case "Guard":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_guard") {
                        // Guard shows turnsProtect of the unit given by TurnBehaviour.activeTurn,
                        // shifted by 4 when TurnBehaviour.enemyTurn is set to match the enemy
                        // indexes 4–7; turnsProtect is keyed by protector, not by target.
                        if (!TurnBehaviour.enemyTurn) {

                            textDebuff[target * 5 + i].text = turnsProtect[TurnBehaviour.activeTurn].ToString();
                        }

                        else {
                            textDebuff[target * 5 + i].text = turnsProtect[TurnBehaviour.activeTurn + 4].ToString();
                        }
                    }
                }
                break;
        }
    }

    // desactiva neros de turnos para los estados
    public void DesactivaNumberTurnsStates(int target, string state) {

        // Counters from the removed state's slot onward move down one place, in step with the icons.
        bool gap = false;
        // Must run before DesactiveStatesImage for the same state: both loops find the effect's
        // slot by its sprite name, and once the icon has been removed they match nothing and the
        // old number stays in place.
        switch (state) {

            case "Poison":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_poison") {

                        // Blanks the removed effect's number before the shift so it is not carried
                        // down.
                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    // gap turns true at the removed effect's slot and stays true, so every text
                    // from there up to slot 3 takes the next one's value. Example: texts ["2", "",
                    // "1", "", ""] after blanking Poison at slot 1 become ["2", "1", "", "", ""],
                    // matching how the icons compact. If the icon is not present, gap stays false
                    // and no text moves.
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_poison") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;

            // Bleed and the cases below follow the same blank-then-shift steps with their own
            // sprite name.
            case "Bleed":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_bleed") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_bleed") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;

            // Stun's text is already empty, but the shift still has to run so the later numbers
            // keep following their icons.
            case "Stun":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_stun") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_stun") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;

            // AtkDown matches "status_atkdown", the name NumberTurnsStatesController uses.
            case "AtkDown":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkdown") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkdown") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;

            // AtkUp matches "status_atkup".
            case "AtkUp":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkup") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_atkup") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;

            // DefDown matches "status_defdown".
            case "DefDown":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defdown") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defdown") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }

                break;

            // DefUp matches "status_defup".
            case "DefUp":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defup") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_defup") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }

                break;

            // Guard uses the same steps; gap is declared once for all cases, but only one case
            // runs per call, so it always starts false.
            case "Guard":
                for (int i = 0; i < 5; i++) {
                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_guard") {

                        textDebuff[target * 5 + i].text = "";
                    }
                }
                // desplava los charts de los estados para cubir huecos de desactivados
                for (int i = 0; i < 5; i++) {

                    if (slotsDebuffImg[target * 5 + i].sprite.name == "status_guard") {
                        gap = true;
                    }
                    if (gap
                        && i != 4) {

                        textDebuff[target * 5 + i].text = textDebuff[target * 5 + i + 1].text;
                        textDebuff[target * 5 + i + 1].text = "";
                    }

                }
                break;
        }
    }
}
