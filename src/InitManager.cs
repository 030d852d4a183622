/*
 * Builds the game's fixed catalogues of allies, spells, items and currency when Unity calls Awake.
 * Four builder methods each create a new HashSet, fill it with objects written out in object
 * initializers, and return it; Awake stores each result in a static field. Those static sets are
 * the only state the builders feed: they hold null until Awake has run, and each later Awake
 * replaces them with new sets. Allies refer to spells only through the numbers in IdSpell1 to
 * IdSpell3, which match Spell Id values built in SpellsList, so lookups have to go by Id and not
 * by position in a set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity runs it from a GameObject and calls its Awake and Update. Every field
/// is static, so all instances of this component and all other scripts share one copy of each array
/// and roster, and the last Awake to run decides which sets the fields hold.
/// </summary>
public class InitManager : MonoBehaviour
{
    /// <summary>
    /// Array of four Ally slots that start out null. Nothing in this class writes an element, so
    /// entries stay null until other code assigns them. Valid indexes are 0 to 3.
    /// </summary>
    public static Ally[] allies = new Ally[4];
    /// <summary>
    /// Four Spell slots, indexes 0 to 3, all null at first. No method in this class assigns them.
    /// </summary>
    public static Spell[] spells = new Spell[4];
    /// <summary>
    /// Three Item slots, indexes 0 to 2, all null at first. This is one fewer slot than the ally
    /// and spell arrays have. No method here fills them.
    /// </summary>
    public static Item[] items = new Item[3];
    /// <summary>
    /// Sixty Currency slots with indexes 0 to 59, all null at first. This class allocates the array
    /// but never stores an element in it.
    /// </summary>
    public static Currency[] currency = new Currency[60];
    /// <summary>
    /// Gets the set that AlliesList returns. It is null before Awake runs. After that it points to
    /// a new set each time Awake runs, so a reference copied earlier still points to the older set
    /// and its objects.
    /// </summary>
    public static HashSet<Ally> allyRoster;
    /// <summary>
    /// Gets the set that SpellsList returns. Ally entries hold spell Id numbers rather than Spell
    /// references, so code that resolves an ally's spells has to search this set by Id.
    /// </summary>
    public static HashSet<Spell> spellRoster;
    /// <summary>
    /// Gets the set that ItemsList returns: five Item objects with Ids 1 to 5. It is null until
    /// Awake runs.
    /// </summary>
    public static HashSet<Item> itemRoster;
    /// <summary>
    /// Gets the set that CurrencyList returns: sixty-one Currency objects with Ids 0 to 60. It is
    /// null until Awake runs.
    /// </summary>
    public static HashSet<Currency> currencyRoster;
    /// <summary>
    /// Unity calls Awake once per instance, before that instance's first Update. The order of Awake
    /// calls across different scripts is not fixed unless a script execution order is set, so
    /// another script that reads these rosters in its own Awake may find them null. Start runs
    /// after the Awake of every object loaded with the scene.
    /// </summary>
    void Awake()
    {
        // Each builder returns a set that did not exist before. The static field changes only at
        // this assignment, because the builder fills a local variable of the same name and not the
        // field.
        allyRoster = AlliesList();
        // AlliesList never reads spellRoster and stores only spell Id numbers, so building spells
        // after allies does not affect what the ally objects contain.
        spellRoster = SpellsList();
        // Item objects carry their own Price and Heal values and refer to no other roster, so this
        // step does not depend on the two before it.
        itemRoster = ItemsList();
        // Last of the four assignments. After it, all four static sets are non-null for the
        // lifetime of this component, unless other code clears them.
        currencyRoster = CurrencyList();
    }
    /// <summary>
    /// Empty, so the per-frame call Unity makes does no work. Everything this component contributes
    /// happens once, in Awake.
    /// </summary>
    void Update()
    {

    }
    /// <summary>
    /// Creates 34 Ally objects with Ids 0 to 33, with no gaps and no repeats, and returns them in a
    /// new set. Every entry starts at Level 1 with Experience 0, Accuracy 0, Armor 0 and all three
    /// spell levels at 1. The entries are declared in groups under the tier comments rather than in
    /// Id order; for example Id 25 is declared before Id 17.
    /// </summary>
    HashSet<Ally> AlliesList ()
    {
        // This local variable has the same name as the static field, so it hides the field inside
        // this method. Every Add below goes into this local set, and the static allyRoster keeps
        // its previous value until Awake assigns the return value.
        HashSet<Ally> allyRoster = new HashSet<Ally>();
        // Tier 1
        Ally dummy = new Ally()
        {
            Id = 0,
            Name = "Dummy",
            Nombre = "Dummy",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 2,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 1,
            IdSpell2 = 2,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 AR a todos",
            PDescription = "+2 AR to all"
        };
        // Same numbers and spells as the Dummy entry above, including spell Ids 1, 2 and 3 and
        // Passive 2. Only Id and the two name strings differ, so code that needs to tell the two
        // apart has to use Id or name.
        Ally forestBrute = new Ally()
        {
            Id = 1,
            Name = "Forest Brute",
            Nombre = "Bruto del Bosque",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 2,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 1,
            IdSpell2 = 2,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 AR a todos",
            PDescription = "+2 AR to all"
        };
        // Hp 23 is lower than Forest Brute's 33 and Forest Thief's 25. Initiative 7 is the highest
        // among the Tier 1 entries and is matched only by Slave Shooter. Spells 5 and 6 are shared
        // with Slave Shooter; spell 4 is not.
        Ally forestShooter = new Ally()
        {
            Id = 2,
            Name = "Forest Shooter",
            Nombre = "Tirador del Bosque",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 23,
            Initiative = 7,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 4,
            IdSpell2 = 5,
            IdSpell3 = 6,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        // Passive is 1 here although the description lists two +1 bonuses. In every entry of this
        // method, Passive equals the first number in the description text, not the sum. For
        // example, Regicide has Passive 3 with the text "+3 INI +4 DODGE", and Cannon Wielder has
        // Passive 5 with "+5 PRE +2 CRIT".
        Ally forestShaman = new Ally()
        {
            Id = 3,
            Name = "Forest Shaman",
            Nombre = "Chamán del Bosque",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 21,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 7,
            IdSpell2 = 8,
            IdSpell3 = 9,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        // Uses spells 10, 11 and 12. Spell 11 is also the first spell of Defeated Recruit and the
        // second of Defeated Deserter. Spell 12 also appears on Defeated Deserter and Slave Thief.
        // One Spell entry can therefore serve several allies, and changing it changes all of them.
        Ally forestThief = new Ally()
        {
            Id = 4,
            Name = "Forest Thief",
            Nombre = "Bandido del Bosque",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 10,
            IdSpell2 = 11,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CRIT a todos",
            PDescription = "+2 CRIT to all"
        };
        // Critical 7 is the highest among the Forest and Bandit entries (the others are 3, 2, 2,
        // 5, 5, 3 and 2) and is matched in Tier 1 by Defeated Recruit and Scum Archer. The damage
        // range of 4 to 9 gives a spread of 5.
        Ally banditArcher = new Ally()
        {
            Id = 5,
            Name = "Bandit Archer",
            Nombre = "Arquera Bandida",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 24,
            Initiative = 3,
            MinDamage = 4,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 13,
            IdSpell2 = 14,
            IdSpell3 = 15,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        // Matches Forest Thief in Initiative 5, damage 5 to 10, Critical 5 and Dodge 10. It
        // differs in Hp (26 against 25), in its passive text, which names INI instead of CRIT, and
        // in its spells 16 to 18.
        Ally banditBurglar = new Ally()
        {
            Id = 6,
            Name = "Bandit Burglar",
            Nombre = "Ladrón Bandido",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 16,
            IdSpell2 = 17,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI a todos",
            PDescription = "+2 INI to all"
        };
        // Initiative 1 is the lowest value in the whole method and is shared only with Scum
        // Smasher. Its damage range of 6 to 12 is the widest in Tier 1. Passive 1 again matches
        // only the first of the two listed bonuses.
        Ally banditSmasher = new Ally()
        {
            Id = 7,
            Name = "Bandit Smasher",
            Nombre = "Mole Bandido",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 1,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 19,
            IdSpell2 = 20,
            IdSpell3 = 21,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 PV +1 AR a todos",
            PDescription = "+1 HP +1 AR to all"
        };
        // Hp 19 is the lowest in the method and is shared only with Scum Conjurer. Its second
        // spell, 23, also belongs to Scum Conjurer and to the Tier 2 Scholar.
        Ally banditConjurer = new Ally()
        {
            Id = 8,
            Name = "Bandit Conjurer",
            Nombre = "Mago Bandido",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 19,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 22,
            IdSpell2 = 23,
            IdSpell3 = 24,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };
        // Id 25 and IdSpell1 25 belong to separate number spaces. The first identifies this ally
        // in allyRoster; the second points into spellRoster, where Id 25 is Meditation. Hp 34 is
        // the highest in Tier 1, one point above the Brute entries.
        Ally defeatedDeserter = new Ally()
        {
            Id = 25,
            Name = "Defeated Deserter",
            Nombre = "Desertor Derrotado",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 34,
            Initiative = 2,
            MinDamage = 4,
            MaxDamage = 10,
            Critical = 2,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 25,
            IdSpell2 = 11,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV a todos",
            PDescription = "+2 HP to all"
        };
        // Its spells are 26, 8 and 27. Spell 8, Healing Breeze, is shared with Forest Shaman and
        // Slave Shaman, while spells 26 and 27 are used by no other ally.
        Ally defeatedPilgrim = new Ally()
        {
            Id = 26,
            Name = "Defeated Pilgrim",
            Nombre = "Peregrino Derrotado",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 22,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 26,
            IdSpell2 = 8,
            IdSpell3 = 27,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };
        // Class is RNG, yet its first spell, 11, is also carried by the DEX Forest Thief. The data
        // does not tie a spell Id to a single Class, so a spell's Id cannot be used to infer the
        // ally's Class.
        Ally defeatedRecruit = new Ally()
        {
            Id = 27,
            Name = "Defeated Recruit",
            Nombre = "Recluta Derrotado",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 11,
            IdSpell2 = 28,
            IdSpell3 = 29,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        // Same numbers as Forest Thief except Hp 26 and Passive 1 with a two-bonus text. Its third
        // spell, 18, is shared with Bandit Burglar and Scum Burglar.
        Ally defeatedSquire = new Ally()
        {
            Id = 28,
            Name = "Defeated Squire",
            Nombre = "Escudero Derrotado",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 30,
            IdSpell2 = 31,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        // T1 Slaves
        Ally slaveBrute = new Ally()
        {
            Id = 17,
            Name = "Slave Brute",
            Nombre = "Bruto Esclavo",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 33,
            Initiative = 2,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 3,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 1,
            IdSpell2 = 32,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 AR a todos",
            PDescription = "+2 AR to all"
        };
        // Each Slave entry copies a Forest entry's numbers and swaps exactly one spell. This one
        // matches Forest Shooter except that IdSpell1 is 33 instead of 4. Slave Brute above
        // differs from Forest Brute only by having 32 in place of spell 2.
        Ally slaveShooter = new Ally()
        {
            Id = 18,
            Name = "Slave Shooter",
            Nombre = "Tirador Esclavo",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 23,
            Initiative = 7,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 33,
            IdSpell2 = 5,
            IdSpell3 = 6,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        // Matches Forest Shaman in every number, including Passive 1, except that IdSpell3 is 34
        // (Absorption) instead of 9 (Reduction).
        Ally slaveShaman = new Ally()
        {
            Id = 19,
            Name = "Slave Shaman",
            Nombre = "Chamán Esclavo",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 21,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 8,
            Critical = 2,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 7,
            IdSpell2 = 8,
            IdSpell3 = 34,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 INI +1 ESQ a todos",
            PDescription = "+1 INI +1 DODGE to all"
        };
        // Matches Forest Thief except that IdSpell2 is 35 instead of 11, so it keeps spells 10 and
        // 12 from that entry.
        Ally slaveThief = new Ally()
        {
            Id = 20,
            Name = "Slave Thief",
            Nombre = "Bandido Esclavo",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 25,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 10,
            IdSpell2 = 35,
            IdSpell3 = 12,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CRIT a todos",
            PDescription = "+2 CRIT to all"
        };
        // Each Scum entry copies a Bandit entry and swaps one spell. This one matches Bandit
        // Archer except that IdSpell3 is 36 instead of 15.
        Ally scumArcher = new Ally()
        {
            Id = 21,
            Name = "Scum Archer",
            Nombre = "Arquera Escoria",
            Class = "RNG",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 24,
            Initiative = 3,
            MinDamage = 4,
            MaxDamage = 9,
            Critical = 7,
            Accuracy = 0,
            Dodge = 2,
            Armor = 0,
            IdSpell1 = 13,
            IdSpell2 = 14,
            IdSpell3 = 36,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PRE a todos",
            PDescription = "+2 PRE to all"
        };
        // Matches Bandit Burglar except that IdSpell1 is 37 instead of 16. Spells 17 and 18 stay
        // shared with that entry.
        Ally scumBurglar = new Ally()
        {
            Id = 22,
            Name = "Scum Burglar",
            Nombre = "Ladrón Escoria",
            Class = "DEX",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 26,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 10,
            Critical = 5,
            Accuracy = 0,
            Dodge = 10,
            Armor = 0,
            IdSpell1 = 37,
            IdSpell2 = 17,
            IdSpell3 = 18,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 INI a todos",
            PDescription = "+2 INI to all"
        };
        // Differs from Bandit Smasher in two places: IdSpell2 is 38 instead of 20, and Critical is
        // 5 instead of 3. It is the only Slave or Scum entry that changes a stat as well as a
        // spell.
        Ally scumSmasher = new Ally()
        {
            Id = 23,
            Name = "Scum Smasher",
            Nombre = "Mole Escoria",
            Class = "STR",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 1,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 5,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 19,
            IdSpell2 = 38,
            IdSpell3 = 21,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 PV +1 AR a todos",
            PDescription = "+1 HP +1 AR to all"
        };
        // Matches Bandit Conjurer except that IdSpell3 is 39 instead of 24. This is the last Tier
        // 1 declaration; the Tier 2 block that follows starts again at Id 9.
        Ally scumConjurer = new Ally()
        {
            Id = 24,
            Name = "Scum Conjurer",
            Nombre = "Mago Escoria",
            Class = "WIS",
            Tier = 1,
            Level = 1,
            Experience = 0,
            Hp = 19,
            Initiative = 4,
            MinDamage = 4,
            MaxDamage = 7,
            Critical = 2,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 22,
            IdSpell2 = 23,
            IdSpell3 = 39,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 1,
            PDescripcion = "+1 CURA",
            PDescription = "+1 HEAL"
        };

        // Tier 2
        Ally knight = new Ally()
        {
            Id = 9,
            Name = "Knight",
            Nombre = "Caballero",
            Class = "STR",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 3,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 4,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 40,
            IdSpell2 = 41,
            IdSpell3 = 3,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 PV +2 AR a todos, +15% reduce el daño de trampas",
            PDescription = "+2 HP +2 AR to all, +15% reduce trap damage"
        };
        // Tier 2 entries have higher base numbers than Tier 1 entries of the same Class. For
        // example, Knight has Hp 41 against Forest Brute's 33 and damage 7 to 14 against 5 to 10.
        // Hunter's Passive 4 is twice the value of 2 that the Tier 1 RNG entries use.
        Ally hunter = new Ally()
        {
            Id = 10,
            Name = "Hunter",
            Nombre = "Cazador",
            Class = "RNG",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 30,
            Initiative = 6,
            MinDamage = 5,
            MaxDamage = 11,
            Critical = 8,
            Accuracy = 0,
            Dodge = 3,
            Armor = 0,
            IdSpell1 = 42,
            IdSpell2 = 43,
            IdSpell3 = 44,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PRE a todos",
            PDescription = "+4 PRE to all"
        };
        // Dodge 12 is the highest outside Tier 3 and Tier 4. The extra-gold chance in the
        // description has no numeric field of its own; only the "+4 CRIT" part is mirrored, in
        // Passive 4.
        Ally rogue = new Ally()
        {
            Id = 11,
            Name = "Rogue",
            Nombre = "Pícaro",
            Class = "DEX",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 32,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 12,
            Critical = 6,
            Accuracy = 0,
            Dodge = 12,
            Armor = 0,
            IdSpell1 = 45,
            IdSpell2 = 46,
            IdSpell3 = 47,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 CRIT a todos, +10% prob. de obtener oro extra",
            PDescription = "+4 CRIT to all, +10% prob. to obtain extra gold"
        };
        // Reuses spell 23, Cure, which the Conjurer entries also carry, in the same way that
        // Knight reuses spell 3. Its other two spells, 48 and 49, belong to no other ally.
        Ally scholar = new Ally()
        {
            Id = 12,
            Name = "Scholar",
            Nombre = "Erudito",
            Class = "WIS",
            Tier = 2,
            Level = 1,
            Experience = 0,
            Hp = 27,
            Initiative = 5,
            MinDamage = 5,
            MaxDamage = 8,
            Critical = 3,
            Accuracy = 0,
            Dodge = 6,
            Armor = 0,
            IdSpell1 = 48,
            IdSpell2 = 23,
            IdSpell3 = 49,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA",
            PDescription = "+2 HEAL"
        };

        // Tier 3
        Ally warden = new Ally()
        {
            Id = 13,
            Name = "Warden",
            Nombre = "Guardián",
            Class = "STR",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 48,
            Initiative = 4,
            MinDamage = 8,
            MaxDamage = 16,
            Critical = 5,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 50,
            IdSpell2 = 51,
            IdSpell3 = 52,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 PV +3 AR a todos",
            PDescription = "+3 HP +3 AR to all"
        };
        // Tier 3 entries keep growing the base numbers; Warden reaches Hp 48 and damage 8 to 16.
        // Ranger's Passive 6 is the highest Passive in the method, and its Critical of 9 is
        // exceeded only by Cannon Wielder's 10.
        Ally ranger = new Ally()
        {
            Id = 14,
            Name = "Ranger",
            Nombre = "Guardabosques",
            Class = "RNG",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 6,
            MaxDamage = 13,
            Critical = 9,
            Accuracy = 0,
            Dodge = 4,
            Armor = 0,
            IdSpell1 = 53,
            IdSpell2 = 54,
            IdSpell3 = 55,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 6,
            PDescripcion = "+6 PRE a todos",
            PDescription = "+6 PRE to all"
        };
        // Dodge 13 and Initiative 8 are both above every Tier 1 and Tier 2 entry. The
        // trap-deactivation chance in the description exists only in the text; Passive holds 3.
        Ally ninja = new Ally()
        {
            Id = 15,
            Name = "Ninja",
            Nombre = "Ninja",
            Class = "DEX",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 37,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 13,
            Critical = 7,
            Accuracy = 0,
            Dodge = 13,
            Armor = 0,
            IdSpell1 = 56,
            IdSpell2 = 57,
            IdSpell3 = 58,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 CRIT +3 ESQ a todos, +25% prob. de desactivar una trampa",
            PDescription = "+3 CRIT +3 DODGE to all, +25% prob. of deactivate a trap"
        };
        // Its second spell, 60 (Potion), is the only spell that both sets Healing and carries a
        // Poison State. That combination matters to any code that treats State as purely
        // offensive.
        Ally sorcerer = new Ally()
        {
            Id = 16,
            Name = "Sorcerer",
            Nombre = "Hechicero",
            Class = "WIS",
            Tier = 3,
            Level = 1,
            Experience = 0,
            Hp = 31,
            Initiative = 6,
            MinDamage = 6,
            MaxDamage = 10,
            Critical = 4,
            Accuracy = 0,
            Dodge = 7,
            Armor = 0,
            IdSpell1 = 59,
            IdSpell2 = 60,
            IdSpell3 = 61,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +2 INI a todos, +20% prob. de cura obteniendo un botín",
            PDescription = "+2 HEAL +2 INI to all, +20% prob. of healing obtaining loot"
        };

        // Tier 4
        Ally regicide = new Ally()
        {
            Id = 29,
            Name = "Regicide",
            Nombre = "Regicida",
            Class = "DEX",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 42,
            Initiative = 8,
            MinDamage = 8,
            MaxDamage = 15,
            Critical = 8,
            Accuracy = 0,
            Dodge = 14,
            Armor = 0,
            IdSpell1 = 62,
            IdSpell2 = 63,
            IdSpell3 = 64,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 3,
            PDescripcion = "+3 INI +4 ESQ a todos, +10% prob. de botín extra",
            PDescription = "+3 INI +4 DODGE to all, +10% prob. of extra loot"
        };
        // Regicide above, Ally Id 29, uses spell 63, which is also named Regicide. The two are
        // separate objects in separate sets, linked only by IdSpell2 = 63. Commander has the
        // highest Hp in Tier 4 at 55 and Initiative 9.
        Ally commander = new Ally()
        {
            Id = 30,
            Name = "Commander",
            Nombre = "Comandante",
            Class = "STR",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 55,
            Initiative = 9,
            MinDamage = 9,
            MaxDamage = 17,
            Critical = 6,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 65,
            IdSpell2 = 66,
            IdSpell3 = 67,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 AR a todos",
            PDescription = "+5 AR to all"
        };
        // Its third spell, 70 (Flash), pairs Damage 10 with RangeType 6, the RangeType that the
        // all-ally heals use, while its description speaks of a single enemy.
        Ally princess = new Ally()
        {
            Id = 31,
            Name = "Princess",
            Nombre = "Princesa",
            Class = "WIS",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 36,
            Initiative = 7,
            MinDamage = 7,
            MaxDamage = 11,
            Critical = 5,
            Accuracy = 0,
            Dodge = 8,
            Armor = 0,
            IdSpell1 = 68,
            IdSpell2 = 69,
            IdSpell3 = 70,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 2,
            PDescripcion = "+2 CURA +3 PV a todos, 15% prob. de evitar combate en eventos secretos",
            PDescription = "+2 HEAL +3 HP to all, 15% prob. of avoid combat on a secret event"
        };
        // Critical 10 is the highest value in the method, one above Ranger. Passive is 5, matching
        // the first bonus in "+5 PRE +2 CRIT".
        Ally cannonWielder = new Ally()
        {
            Id = 32,
            Name = "Cannon Wielder",
            Nombre = "Artillera",
            Class = "RNG",
            Tier = 4,
            Level = 1,
            Experience = 0,
            Hp = 41,
            Initiative = 8,
            MinDamage = 7,
            MaxDamage = 14,
            Critical = 10,
            Accuracy = 0,
            Dodge = 5,
            Armor = 0,
            IdSpell1 = 71,
            IdSpell2 = 72,
            IdSpell3 = 73,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 5,
            PDescripcion = "+5 PRE +2 CRIT a todos",
            PDescription = "+5 PRE +2 CRIT to all"
        };

        // Tier 5
        Ally wanderingHero = new Ally()
        {
            Id = 33,
            Name = "Wandering Hero",
            Nombre = "Héroe Errante",
            Class = "STR",
            Tier = 5,
            Level = 1,
            Experience = 0,
            Hp = 62,
            Initiative = 36,
            MinDamage = 10,
            MaxDamage = 19,
            Critical = 7,
            Accuracy = 0,
            Dodge = 9,
            Armor = 0,
            IdSpell1 = 74,
            IdSpell2 = 75,
            IdSpell3 = 76,
            LevelSpell1 = 1,
            LevelSpell2 = 1,
            LevelSpell3 = 1,
            Passive = 4,
            PDescripcion = "+4 PV +2 AR +5 CRIT a todos, 15% prob. combatir en eventos secretos",
            PDescription = "+4 HP +2 AR +5 CRIT to all, 15% prob. of getting a combat on a secret event"
        };
        // Entries are added roughly by group, but not in Id or declaration order; for example,
        // Forest Shaman is added before Forest Shooter, and the Slave group comes after Tier 3. A
        // HashSet does not promise any enumeration order, so this order carries through to nothing
        // that callers can rely on.
        allyRoster.Add(dummy);
        allyRoster.Add(forestBrute);
        allyRoster.Add(forestShaman);
        allyRoster.Add(forestShooter);
        allyRoster.Add(forestThief);
        allyRoster.Add(banditArcher);
        allyRoster.Add(banditBurglar);
        allyRoster.Add(banditSmasher);
        allyRoster.Add(banditConjurer);
        // Tier 2 starts here with Ids 9 to 12, which is why the Tier 1 Slave and Scum entries had
        // to take Ids 17 and up.
        allyRoster.Add(knight);
        allyRoster.Add(hunter);
        allyRoster.Add(rogue);
        allyRoster.Add(scholar);
        allyRoster.Add(warden);
        allyRoster.Add(ranger);
        allyRoster.Add(ninja);
        allyRoster.Add(sorcerer);
        // The Slave and Scum entries, Ids 17 to 24, are added after Tier 3. The set ends with 34
        // entries unless Ally's equality treats two of these objects as equal, in which case Add
        // keeps the first one and returns false.
        allyRoster.Add(slaveBrute);
        allyRoster.Add(slaveShaman);
        allyRoster.Add(slaveShooter);
        allyRoster.Add(slaveThief);
        allyRoster.Add(scumArcher);
        allyRoster.Add(scumBurglar);
        allyRoster.Add(scumSmasher);
        allyRoster.Add(scumConjurer);
        // The Defeated entries are added in the order 27, 28, 25, 26, not in Id order.
        allyRoster.Add(defeatedRecruit);
        allyRoster.Add(defeatedSquire);
        allyRoster.Add(defeatedDeserter);
        allyRoster.Add(defeatedPilgrim);
        allyRoster.Add(regicide);
        allyRoster.Add(commander);
        allyRoster.Add(princess);
        allyRoster.Add(cannonWielder);
        // Last add: Wandering Hero, Id 33, the only Tier 5 entry and the only ally using spells 74
        // to 76.
        allyRoster.Add(wanderingHero);
        // Returns the local set, which Awake then stores in the static allyRoster.
        return allyRoster;
    }
    /// <summary>
    /// Creates 76 Spell objects with Ids 1 to 76, all at Level 1, and returns them in a new set.
    /// There is no Id 0. Every Id from 1 to 76 is named by at least one ally's IdSpell field.
    /// Fields left out of an initializer keep whatever Spell itself starts them at.
    /// </summary>
    HashSet<Spell> SpellsList ()
    {
        // This local variable hides the static spellRoster, just as in AlliesList, so the static
        // field changes only when Awake stores the returned set.
        HashSet<Spell> spellRoster = new HashSet<Spell>();
        // Habilidades Iniciales
        Spell swipe = new Spell()
        {
            Id = 1,
            Level = 1,
            Name = "Swipe",
            Description = "It hits an enemy",
            Nombre = "Golpe Fuerte",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        // Compared with Swipe, it trades Damage 100 and Accuracy 95 for Damage 40, Accuracy 90 and
        // a StateAcc of 60. Unlike the poison and bleed spells, it sets no State text or
        // turnsState.
        Spell bluntBlow = new Spell()
        {
            Id = 2,
            Level = 1,
            Name = "Blunt Blow",
            Description = "It hits an enemy and it stuns him",
            Nombre = "Golpe Contundente",
            Descripcion = "Golpea a un enemigo y lo stunea",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        // Sets no Damage. Its effect is Boosting 10 for turnsState 2, and Accuracy 100 means no
        // other value in the spell list is higher.
        Spell guard = new Spell()
        {
            Id = 3,
            Level = 1,
            Name = "Guard",
            Description = "Protects an ally and receives protection",
            Nombre = "Guardia",
            Descripcion = "Protege de los golpes a un aliado y recibe protección",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 2
        };
        // Damage 50 with Critical 2. Skewer Arrow (43) uses the same RangeType 1, RangeIndicators
        // 4 and Damage 50, with Accuracy 85 and Critical 3.
        Spell perforatingShot = new Spell()
        {
            Id = 4,
            Level = 1,
            Name = "Perforating Shot",
            Description = "It hits two enemies",
            Nombre = "Disparo Perforante",
            Descripcion = "Golpea a dos enemigos a la vez",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 50
        };
        // A poison spell sets four fields together: State "Poison", turnsState, StateDmg and
        // StateAcc. Here they are 3, 2 and 70, the same values Poisonous Sentence uses.
        Spell poisonousShot = new Spell()
        {
            Id = 5,
            Level = 1,
            Name = "Poisonous Shot",
            Description = "It hits an enemy and it poisons him for 3 turns",
            Nombre = "Disparo Venenoso",
            Descripcion = "Golpea al enemigo y lo envenena 3 turnos",
            RangeType = 0,
            RangeIndicators = 8,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        // Compared with Poisonous Shot, it trades direct Damage (10 against 60) for twice the
        // StateDmg (4 against 2), on RangeType 3.
        Spell toxicBlow = new Spell()
        {
            Id = 6,
            Level = 1,
            Name = "Toxic Blow",
            Description = "It hits the enemies and it poisons him for 3 turns",
            Nombre = "Soplido Tóxico",
            Descripcion = "Golpea a los enemigos y los envenena durante 3 turnos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            State = "Poison",
            turnsState = 3,
            StateDmg = 4,
            StateAcc = 70
        };
        // Identical to Poisonous Shot (5) in every number except RangeIndicators 7 instead of 8.
        // The trailing comma after StateAcc is allowed in a C# object initializer.
        Spell poisonousSentence = new Spell()
        {
            Id = 7,
            Level = 1,
            Name = "Poisonous Sentence",
            Description = "It hits an enemy and it poisons him for 3 turns",
            Nombre = "Sentencia Venenosa",
            Descripcion = "Golpea a un enemigo y lo envenena 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70,
        };
        // Its numbers match Cure (23) exactly: RangeType 0, RangeIndicators 9, Accuracy 100,
        // Healing 5. Only Id and text differ.
        Spell healingBreeze = new Spell()
        {
            Id = 8,
            Level = 1,
            Name = "Healing Breeze",
            Description = "Heals an ally",
            Nombre = "Brisa Sanadora",
            Descripcion = "Cura a un aliado",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 5
        };
        // Debuff 15 with no turnsState, whereas Decrease (49) has the same Debuff 15 together with
        // turnsState 2.
        Spell reduction = new Spell()
        {
            Id = 9,
            Level = 1,
            Name = "Reduction",
            Description = "Reduce the enemy damage",
            Nombre = "Reducción",
            Descripcion = "Reduce el daño del enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15
        };
        // Bleed spells use the same four fields as poison spells, with State "Bleed". Here Damage
        // is 70 with StateDmg 2 over 3 turns.
        Spell bleedingCut = new Spell()
        {
            Id = 10,
            Level = 1,
            Name = "Bleeding Cut",
            Description = "It hits an enemy and it bleeds him for 3 turns",
            Nombre = "Corte Sangrante",
            Descripcion = "Golpea a un enemigo y le hace sangrado 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 80,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70,
        };
        // Carried by three allies (Forest Thief, Defeated Deserter's sibling entries and Defeated
        // Recruit), so changing its Damage 60 or Accuracy 90 affects each of them.
        Spell perforatingCutting = new Spell()
        {
            Id = 11,
            Level = 1,
            Name = "Perforating Cutting",
            Description = "It hits two enemies",
            Nombre = "Corte Perforante",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 2,
            Damage = 60
        };
        // Same as Swipe except Critical 4 instead of 0.
        Spell verticalCut = new Spell()
        {
            Id = 12,
            Level = 1,
            Name = "Vertical Cut",
            Description = "It hits an enemy",
            Nombre = "Corte Vertical",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 4,
            Damage = 100
        };
        Spell accurateArrow = new Spell()
        {
            Id = 13,
            Level = 1,
            Name = "Accurate Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Certera",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 5,
            Damage = 100
        };
        // Damage 40 is the lowest among spells whose Damage field is set above 10 and which hit
        // several enemies. Its RangeType 5 is shared only with Fire Whirlwind.
        Spell arrowRain = new Spell()
        {
            Id = 14,
            Level = 1,
            Name = "Arrow Rain",
            Description = "It hits three enemies",
            Nombre = "Lluvia de flechas",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 5,
            RangeIndicators = 8,
            Accuracy = 85,
            Critical = 2,
            Damage = 40
        };
        // Name and Nombre hold the same string. It sets Debuff 15 with RangeIndicators 6 and no
        // Damage.
        Spell diana = new Spell()
        {
            Id = 15,
            Level = 1,
            Name = "Diana",
            Description = "Reduce the enemy protection",
            Nombre = "Diana",
            Descripcion = "Reduce la protección del enemigo",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15
        };
        Spell cut = new Spell()
        {
            Id = 16,
            Level = 1,
            Name = "Cut",
            Description = "It hits an enemy",
            Nombre = "Corte",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 5,
            Damage = 100
        };
        // The bleed counterpart of Toxic Blow: the same Damage 10, StateDmg 4, turnsState 3,
        // StateAcc 70 and Accuracy 85, but on RangeType 1 with RangeIndicators 4.
        Spell surfaceCut = new Spell()
        {
            Id = 17,
            Level = 1,
            Name = "Surface Cut",
            Description = "It hits two enemies and it bleeds him for 3 turns",
            Nombre = "Corte Superficial",
            Descripcion = "Golpea a dos enemigos y le hace sangrado durante 3 turnos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 4,
            StateAcc = 70
        };
        // Boosting 15 for turnsState 2 on RangeIndicators 10, a value shared only with the other
        // self-buffs Fury, Meditation, Internal Flame and Elvish Sight.
        Spell notableImprovement = new Spell()
        {
            Id = 18,
            Level = 1,
            Name = "Notable improvement",
            Description = "Increase the damage",
            Nombre = "Mejoría Notable",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15,
            turnsState = 2
        };
        Spell doubleStrike = new Spell()
        {
            Id = 19,
            Level = 1,
            Name = "Double Strike",
            Description = "It hits two enemies",
            Nombre = "Golpe Doble",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60
        };
        Spell plonk = new Spell()
        {
            Id = 20,
            Level = 1,
            Name = "Plonk",
            Description = "It hits an enemy",
            Nombre = "Golpe Seco",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 2,
            Damage = 100
        };
        // The only spell that sets both Boosting and Debuff, at 20 each. It has no Damage and no
        // turnsState.
        Spell fury = new Spell()
        {
            Id = 21,
            Level = 1,
            Name = "Fury",
            Description = "Increase the damage and reduce the protection",
            Nombre = "Furia",
            Descripcion = "Aumenta el daño y reduce la protección",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 20,
            Debuff = 20
        };
        Spell magicStrike = new Spell()
        {
            Id = 22,
            Level = 1,
            Name = "Magic Strike",
            Description = "It hits an enemy",
            Nombre = "Golpe Mágico",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        Spell cure = new Spell()
        {
            Id = 23,
            Level = 1,
            Name = "Cure",
            Description = "Heals an ally",
            Nombre = "Cura",
            Descripcion = "Cura un aliado",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 5
        };
        // Healing 2 on RangeType 6, less than half of the single-target Cure's Healing 5.
        Spell multipleHealing = new Spell()
        {
            Id = 24,
            Level = 1,
            Name = "Multiple Healing",
            Description = "Heals all allies",
            Nombre = "Sanación Multiple",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Healing = 2
        };
        Spell meditation = new Spell()
        {
            Id = 25,
            Level = 1,
            Name = "Meditation",
            Description = "Increase the protection",
            Nombre = "Meditación",
            Descripcion = "Aumenta la protección",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15
        };
        // Combines Damage 20 with Debuff 10 for turnsState 2. Point (29) uses the same Debuff and
        // turns with Damage 10 and Accuracy 85.
        Spell annulment = new Spell()
        {
            Id = 26,
            Level = 1,
            Name = "Annulment",
            Description = "It hits an enemy and reduce his damage",
            Nombre = "Anulación",
            Descripcion = "Golpea a un enemigo y baja su daño",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 20,
            Debuff = 10,
            turnsState = 2
        };
        // Same shape as Blunt Blow (StateAcc 60 and no State text), with Damage 60 and Accuracy 85
        // on RangeIndicators 6.
        Spell judgment = new Spell()
        {
            Id = 27,
            Level = 1,
            Name = "Judgment",
            Description = "It hits an enemy and it stuns him",
            Nombre = "Sentencia",
            Descripcion = "Golpea a un enemigo y lo stunea",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 60,
            StateAcc = 60
        };
        Spell tripleShot = new Spell()
        {
            Id = 28,
            Level = 1,
            Name = "Triple Shot",
            Description = "It hits three enemies",
            Nombre = "Triple Disparo",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 2,
            Damage = 60
        };
        Spell point = new Spell()
        {
            Id = 29,
            Level = 1,
            Name = "Point",
            Description = "It hits an enemy and reduce his protection",
            Nombre = "Señalar",
            Descripcion = "Golpea a un enemigo y baja su protección",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 85,
            Critical = 0,
            Damage = 10,
            Debuff = 10,
            turnsState = 2
        };
        Spell lightCut = new Spell()
        {
            Id = 30,
            Level = 1,
            Name = "Light Cut",
            Description = "It hits three enemies",
            Nombre = "Corte Ligero",
            Descripcion = "Golpea a 3 enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 2,
            Damage = 70
        };
        Spell tangentCutting = new Spell()
        {
            Id = 31,
            Level = 1,
            Name = "Tangent Cutting",
            Description = "It hits an enemy",
            Nombre = "Corte Tangente",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 4,
            Damage = 100
        };
        // A bleed spell with turnsState 2. The other bleed spells here, Bleeding Cut, Surface Cut,
        // Double Cut, Bleeding Gash, Visceral Cut and Deep Thrust, all use 3.
        Spell deepStrike = new Spell()
        {
            Id = 32,
            Level = 1,
            Name = "Deep Strike",
            Description = "It hits an enemy and it bleeds him for 3 turns",
            Nombre = "Golpe Profundo",
            Descripcion = "Golpea a un enemigo y le hace sangrado 3 turnos",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 2,
            StateDmg = 2,
            StateAcc = 70
        };
        Spell preciseShot = new Spell()
        {
            Id = 33,
            Level = 1,
            Name = "Precise Shot",
            Description = "It hits an enemy",
            Nombre = "Disparo Preciso",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 100
        };
        // Sets Damage 35 together with Healing 2. Drainage (61) uses the same pairing at 45 and 3.
        Spell absorption = new Spell()
        {
            Id = 34,
            Level = 1,
            Name = "Absorption",
            Description = "It hits an enemy and it absorbs his life",
            Nombre = "Absorción",
            Descripcion = "Golpea a un enemigo y absorbe su vida",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Damage = 35,
            Healing = 2
        };
        Spell doubleCut = new Spell()
        {
            Id = 35,
            Level = 1,
            Name = "Double Cut",
            Description = "It hits two enemies and it bleed them for 3 turns",
            Nombre = "Corte Doble",
            Descripcion = "Golpea a dos enemigos y hace sangrado",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 90,
            Critical = 0,
            Damage = 60,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        Spell paralyzingArrow = new Spell()
        {
            Id = 36,
            Level = 1,
            Name = "Paralyzing Arrow",
            Description = "Reduce the protection",
            Nombre = "Flecha Paralizante",
            Descripcion = "Reduce la protección",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Debuff = 15
        };
        Spell bleedingGash = new Spell()
        {
            Id = 37,
            Level = 1,
            Name = "Bleeding Gash",
            Description = "It hits an enemy and it bleeds him for 3 turns",
            Nombre = "Tajo Sangrante",
            Descripcion = "Golpea a un enemigo y le hace sangrado 3 turnos",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 70,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 2,
            StateAcc = 70
        };
        // Every number matches Blunt Blow (2): RangeType 0, RangeIndicators 4, Accuracy 90, Damage
        // 40, StateAcc 60.
        Spell stunBlow = new Spell()
        {
            Id = 38,
            Level = 1,
            Name = "Stun Blow",
            Description = "It hits an enemy and it stunts him",
            Nombre = "Golpe Aturdidor",
            Descripcion = "Golpea a un enemigo y lo stunea",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 40,
            StateAcc = 60
        };
        Spell magicalIncrease = new Spell()
        {
            Id = 39,
            Level = 1,
            Name = "Magical Increase",
            Description = "Increase his damage",
            Nombre = "Aumento Mágico",
            Descripcion = "Aumenta el daño",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 2
        };
        Spell swordThrust = new Spell()
        {
            Id = 40,
            Level = 1,
            Name = "Sword Thrust",
            Description = "It hits an enemy",
            Nombre = "Espadazo",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        // Numerically identical to Double Strike (19): RangeType 1, RangeIndicators 4, Accuracy
        // 90, Critical 0, Damage 60.
        Spell smash = new Spell()
        {
            Id = 41,
            Level = 1,
            Name = "Smash",
            Description = "It hits two enemies",
            Nombre = "Aplastar",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 60
        };
        // Damage 105, one of the few single-target values above 100, alongside Rage (105),
        // Headshot and Execution (110) and Stab (120).
        Spell voraciousArrow = new Spell()
        {
            Id = 42,
            Level = 1,
            Name = "Voracious Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Voraz",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 5,
            Damage = 105
        };
        Spell skewerArrow = new Spell()
        {
            Id = 43,
            Level = 1,
            Name = "Skewer Arrow",
            Description = "It hits two enemies",
            Nombre = "Flecha Ensartadora",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 3,
            Damage = 50
        };
        Spell arrowCloud = new Spell()
        {
            Id = 44,
            Level = 1,
            Name = "Arrow Cloud",
            Description = "It hits two enemies",
            Nombre = "Nube de Flechas",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 80,
            Critical = 2,
            Damage = 55
        };
        Spell preciseCut = new Spell()
        {
            Id = 45,
            Level = 1,
            Name = "Precise Cut",
            Description = "It hits an enemy",
            Nombre = "Corte Preciso",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 100
        };
        // A bleed spell with StateDmg 3, between the 2 used by most bleed spells and the 4 used by
        // Surface Cut and Deep Thrust.
        Spell visceralCut = new Spell()
        {
            Id = 46,
            Level = 1,
            Name = "Visceral Cut",
            Description = "It hits an enemy and it bleeds him for 3 turns",
            Nombre = "Corte Visceral",
            Descripcion = "Golpea a un enemigo y lo sangra",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 80,
            Critical = 0,
            Damage = 60,
            State = "Bleed",
            turnsState = 3,
            StateDmg = 3,
            StateAcc = 70
        };
        Spell kickback = new Spell()
        {
            Id = 47,
            Level = 1,
            Name = "Kickback",
            Description = "It hits an enemy and it stuns him",
            Nombre = "Culatazo",
            Descripcion = "Golpea a un enemigo y lo stunea",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 45,
            StateAcc = 60
        };
        Spell magicArrow = new Spell()
        {
            Id = 48,
            Level = 1,
            Name = "Magic Arrow",
            Description = "It hits an enemy",
            Nombre = "Flecha Mágica",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 80
        };
        // The only spell that writes Damage = 0 explicitly. Other pure debuffs, such as Reduction
        // and Diana, leave Damage out and so keep Spell's own starting value.
        Spell decrease = new Spell()
        {
            Id = 49,
            Level = 1,
            Name = "Decrease",
            Description = "Reduce the enemy protection",
            Nombre = "Merma",
            Descripcion = "Reduce la protección del enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Damage = 0,
            Debuff = 15,
            turnsState = 2
        };
        Spell flamingSword = new Spell()
        {
            Id = 50,
            Level = 1,
            Name = "Flaming Sword",
            Description = "It hits an enemy",
            Nombre = "Espadazo Llameante",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 0,
            Damage = 100
        };
        // RangeType 5 with Damage 60. Arrow Rain is the only other spell with RangeType 5.
        Spell fireWhirlwind = new Spell()
        {
            Id = 51,
            Level = 1,
            Name = "Fire Whirlwind",
            Description = "It hits three enemies",
            Nombre = "Torbellino de fuego",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 5,
            RangeIndicators = 8,
            Accuracy = 85,
            Critical = 0,
            Damage = 60
        };
        Spell internalFlame = new Spell()
        {
            Id = 52,
            Level = 1,
            Name = "Internal flame",
            Description = "Increase his damage",
            Nombre = "Llama interna",
            Descripcion = "Aumenta su ataque",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10,
            turnsState = 2
        };
        Spell headshot = new Spell()
        {
            Id = 53,
            Level = 1,
            Name = "Headshot",
            Description = "It hits an enemy",
            Nombre = "Disparo en la cabeza",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 6,
            Damage = 110
        };
        // Damage 50 on RangeType 6, a RangeType that also appears on the two all-ally heals and on
        // Flash.
        Spell multiShot = new Spell()
        {
            Id = 54,
            Level = 1,
            Name = "Multi Shot",
            Description = "It hits four enemies",
            Nombre = "Disparo Multiple",
            Descripcion = "Golpea a cuatro enemigos",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 4,
            Damage = 50
        };
        Spell elvishSight = new Spell()
        {
            Id = 55,
            Level = 1,
            Name = "Elvish Sight",
            Description = "Increase his damage",
            Nombre = "Vista Élfica",
            Descripcion = "Aumenta su ataque",
            RangeType = 0,
            RangeIndicators = 10,
            Accuracy = 100,
            Critical = 0,
            Boosting = 15
        };
        Spell execution = new Spell()
        {
            Id = 56,
            Level = 1,
            Name = "Execution",
            Description = "It hits an enemy",
            Nombre = "Ejecución",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 6,
            Damage = 110
        };
        // Assigns StateDmg and StateAcc before turnsState. Object initializers run their
        // assignments in written order, which only matters if Spell's setters depend on one
        // another.
        Spell deepThrust = new Spell()
        {
            Id = 57,
            Level = 1,
            Name = "Deep thrust",
            Description = "It hits an enemy and it bleeds him for 3 turns",
            Nombre = "Estocada Profunda",
            Descripcion = "Golpea a un enemigo y lo sangra",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 85,
            Critical = 0,
            Damage = 65,
            State = "Bleed",
            StateDmg = 4,
            StateAcc = 70,
            turnsState = 3
        };
        Spell incapacitatingSheet = new Spell()
        {
            Id = 58,
            Level = 1,
            Name = "Incapacitating Sheet",
            Description = "It hits an enemy and reduce his protection",
            Nombre = "Hoja Incapacitante",
            Descripcion = "Golpea a un enemigo y reduce su protección",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 0,
            Damage = 45,
            Debuff = 15,
            turnsState = 2
        };
        Spell offensiveRune = new Spell()
        {
            Id = 59,
            Level = 1,
            Name = "Offensive Rune",
            Description = "It hits an enemy",
            Nombre = "Runa Ofensiva",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 2,
            Damage = 90
        };
        // A healing spell (Healing 10) that also carries State "Poison" with StateAcc 30 over 2
        // turns. Its Accuracy is 90 rather than the 100 used by the other single-target heals.
        Spell potion = new Spell()
        {
            Id = 60,
            Level = 1,
            Name = "Potion",
            Description = "Heals an ally and it may poison him for 2 turns",
            Nombre = "Brebaje",
            Descripcion = "Cura a un aliado y puede envenenar",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 0,
            Healing = 10,
            State = "Poison",
            StateDmg = 2,
            StateAcc = 30,
            turnsState = 2
        };
        Spell drainage = new Spell()
        {
            Id = 61,
            Level = 1,
            Name = "Drainage",
            Description = "It hits an enemy and it heals",
            Nombre = "Drenaje",
            Descripcion = "Golpea a un enemigo y te autocuras",
            RangeType = 0,
            RangeIndicators = 6,
            Accuracy = 100,
            Critical = 0,
            Damage = 45,
            Healing = 3
        };
        // Damage 120 with Critical 8 is the highest single-target Damage except Nuke's 200.
        Spell stab = new Spell()
        {
            Id = 62,
            Level = 1,
            Name = "Stab",
            Description = "It hits an enemy",
            Nombre = "Puñalada",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 8,
            Damage = 120
        };
        // StateDmg 7 is the highest StateDmg in the list, about three times the 2 used by the Tier
        // 1 poison spells.
        Spell regicide = new Spell()
        {
            Id = 63,
            Level = 1,
            Name = "Regicide",
            Description = "It hits an enemy and it poisons him for 3 turns",
            Nombre = "Regicida",
            Descripcion = "Golpea a un enemigo y lo envenena",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 0,
            Damage = 60,
            State = "Poison",
            StateDmg = 7,
            StateAcc = 70,
            turnsState = 3
        };
        Spell crossStrike = new Spell()
        {
            Id = 64,
            Level = 1,
            Name = "Cross Strike",
            Description = "It hits two enemies",
            Nombre = "Golpe Cruzado",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 2,
            RangeIndicators = 5,
            Accuracy = 100,
            Critical = 0,
            Damage = 75
        };
        Spell righteousSword = new Spell()
        {
            Id = 65,
            Level = 1,
            Name = "Righteous Sword",
            Description = "It hits an enemy",
            Nombre = "Espada justiciera",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 2,
            Damage = 100
        };
        Spell masterstroke = new Spell()
        {
            Id = 66,
            Level = 1,
            Name = "Masterstroke",
            Description = "It hits two enemies",
            Nombre = "Golpe Maestro",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 85,
            Critical = 4,
            Damage = 70
        };
        // Boosting 10 with no turnsState, unlike Guard and Internal Flame, which pair the same
        // Boosting 10 with turnsState 2.
        Spell warCry = new Spell()
        {
            Id = 67,
            Level = 1,
            Name = "War Cry",
            Description = "Increase the damage and protection",
            Nombre = "Grito de Guerra",
            Descripcion = "Aumenta el Ataque y la Proteccion",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Boosting = 10
        };
        Spell magicFlurry = new Spell()
        {
            Id = 68,
            Level = 1,
            Name = "Magic Flurry",
            Description = "It hits three enemies",
            Nombre = "Ráfaga Mágica",
            Descripcion = "Golpea a tres enemigos",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 95,
            Critical = 0,
            Damage = 70
        };
        // Healing 4 on RangeType 6, twice Multiple Healing's 2, with Accuracy 85.
        Spell sacredHealing = new Spell()
        {
            Id = 69,
            Level = 1,
            Name = "Sacred Healing",
            Description = "Heal all allies",
            Nombre = "Cura Sagrada",
            Descripcion = "Sana a todos los aliados",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 85,
            Critical = 0,
            Healing = 4
        };
        Spell flash = new Spell()
        {
            Id = 70,
            Level = 1,
            Name = "Flash",
            Description = "It hits an enemy and it stuns him",
            Nombre = "Destello",
            Descripcion = "Golpea a un enemigo y lo stunea",
            RangeType = 6,
            RangeIndicators = 9,
            Accuracy = 90,
            Critical = 0,
            Damage = 10,
            StateAcc = 30,
            turnsState = 1
        };
        Spell gunshot = new Spell()
        {
            Id = 71,
            Level = 1,
            Name = "Gunshot",
            Description = "It hits an enemy",
            Nombre = "Cañonazo",
            Descripcion = "Golpea a un enemigo",
            RangeType = 0,
            RangeIndicators = 7,
            Accuracy = 90,
            Critical = 7,
            Damage = 100
        };
        Spell thunderousShot = new Spell()
        {
            Id = 72,
            Level = 1,
            Name = "Thunderous Shot",
            Description = "It hits two enemies",
            Nombre = "Disparo Atronador",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 1,
            RangeIndicators = 4,
            Accuracy = 90,
            Critical = 3,
            Damage = 80
        };
        // Damage 200 is twice the common single-target value of 100. StateAcc 100 with turnsState
        // 1 is the only StateAcc of 100 in the list.
        Spell nuke = new Spell()
        {
            Id = 73,
            Level = 1,
            Name = "Nuke",
            Description = "It hits an enemy and you get stunned for a turn",
            Nombre = "Nuke",
            Descripcion = "Golpea a un enemigo y te autostuneas",
            RangeType = 0,
            RangeIndicators = 9,
            Accuracy = 100,
            Critical = 0,
            Damage = 200,
            StateAcc = 100,
            turnsState = 1
        };
        Spell greatswordFatuous = new Spell()
        {
            Id = 74,
            Level = 1,
            Name = "Greatsword Fatuous",
            Description = "It hits three enemies",
            Nombre = "Espadón Fátuo",
            Descripcion = "Golpea a tres enemigo",
            RangeType = 4,
            RangeIndicators = 7,
            Accuracy = 85,
            Critical = 3,
            Damage = 80
        };
        // Sets both Damage 105 and Boosting 15, the only spell that pairs a direct hit with
        // Boosting.
        Spell rage = new Spell()
        {
            Id = 75,
            Level = 1,
            Name = "Rage",
            Description = "It hits an enemy and increase your damage",
            Nombre = "Rabia",
            Descripcion = "Golpea a un enemigo y aumenta su daño propio",
            RangeType = 0,
            RangeIndicators = 4,
            Accuracy = 95,
            Critical = 5,
            Damage = 105,
            Boosting = 15
        };
        // The last spell, Id 76. RangeType 3 with Damage 85 and Critical 6 is the highest Damage
        // among RangeType 3 spells.
        Spell indomitablePower = new Spell()
        {
            Id = 76,
            Level = 1,
            Name = "Indomitable Power",
            Description = "It hits two enemies",
            Nombre = "Poder Indómito",
            Descripcion = "Golpea a dos enemigos",
            RangeType = 3,
            RangeIndicators = 6,
            Accuracy = 90,
            Critical = 6,
            Damage = 85
        };
        // Adds mostly follow Id order, except that Triple Shot (28) and Point (29) go in before
        // Annulment (26) and Judgment (27). The order has no effect on the set's contents.
        spellRoster.Add(swipe);
        spellRoster.Add(bluntBlow);
        spellRoster.Add(guard);
        spellRoster.Add(perforatingShot);
        spellRoster.Add(poisonousShot);
        spellRoster.Add(toxicBlow);
        spellRoster.Add(poisonousSentence);
        spellRoster.Add(healingBreeze);
        spellRoster.Add(reduction);
        spellRoster.Add(bleedingCut);
        spellRoster.Add(perforatingCutting);
        spellRoster.Add(verticalCut);
        spellRoster.Add(accurateArrow);
        spellRoster.Add(arrowRain);
        spellRoster.Add(diana);
        spellRoster.Add(cut);
        spellRoster.Add(surfaceCut);
        spellRoster.Add(notableImprovement);
        spellRoster.Add(doubleStrike);
        spellRoster.Add(plonk);
        spellRoster.Add(fury);
        spellRoster.Add(magicStrike);
        spellRoster.Add(cure);
        spellRoster.Add(multipleHealing);
        spellRoster.Add(meditation);
        spellRoster.Add(tripleShot);
        spellRoster.Add(point);
        spellRoster.Add(annulment);
        spellRoster.Add(judgment);
        spellRoster.Add(lightCut);
        spellRoster.Add(tangentCutting);
        spellRoster.Add(deepStrike);
        spellRoster.Add(preciseShot);
        spellRoster.Add(absorption);
        spellRoster.Add(doubleCut);
        spellRoster.Add(paralyzingArrow);
        spellRoster.Add(bleedingGash);
        spellRoster.Add(stunBlow);
        spellRoster.Add(magicalIncrease);
        spellRoster.Add(swordThrust);
        spellRoster.Add(smash);
        spellRoster.Add(voraciousArrow);
        spellRoster.Add(skewerArrow);
        spellRoster.Add(arrowCloud);
        spellRoster.Add(preciseCut);
        spellRoster.Add(visceralCut);
        spellRoster.Add(kickback);
        spellRoster.Add(magicArrow);
        spellRoster.Add(decrease);
        spellRoster.Add(flamingSword);
        spellRoster.Add(fireWhirlwind);
        spellRoster.Add(internalFlame);
        spellRoster.Add(headshot);
        spellRoster.Add(multiShot);
        spellRoster.Add(elvishSight);
        spellRoster.Add(execution);
        spellRoster.Add(deepThrust);
        spellRoster.Add(incapacitatingSheet);
        spellRoster.Add(offensiveRune);
        spellRoster.Add(potion);
        spellRoster.Add(drainage);
        spellRoster.Add(stab);
        // The Spell named Regicide, Id 63, is added here. It is a separate object from the Ally of
        // the same name.
        spellRoster.Add(regicide);
        spellRoster.Add(crossStrike);
        spellRoster.Add(righteousSword);
        spellRoster.Add(masterstroke);
        spellRoster.Add(warCry);
        spellRoster.Add(magicFlurry);
        spellRoster.Add(sacredHealing);
        spellRoster.Add(flash);
        spellRoster.Add(gunshot);
        spellRoster.Add(thunderousShot);
        spellRoster.Add(nuke);
        spellRoster.Add(greatswordFatuous);
        spellRoster.Add(rage);
        spellRoster.Add(indomitablePower);

        // Returns the local set of 76 spells (fewer only if Spell's equality merges some), which
        // Awake stores in the static spellRoster.
        return spellRoster;
    }
    /// <summary>
    /// Creates five Item objects, Ids 1 to 5, each with a Price and a Heal value, and returns them
    /// in a new set.
    /// </summary>
    HashSet<Item> ItemsList ()
    {
        // This local variable hides the static itemRoster, so only Awake's assignment changes the
        // field.
        HashSet<Item> itemRoster = new HashSet<Item>();
        // Price 150 for Heal 5 works out to 30 per point healed, the most expensive rate of the
        // three potions.
        Item bunchOfSetus = new Item()
        {
            Id = 1,
            Nombre = "Manojo de Setus",
            Descripcion = "Planta curativa proveniente del Setus",
            Name = "Bunch of Setus",
            Description = "Healing plant from the Setus",
            Price = 150,
            Heal = 5
        };
        // Price 250 for Heal 10 works out to 25 per point.
        Item miniSetusPotion = new Item()
        {
            Id = 2,
            Nombre = "Mini Poción de Setus",
            Descripcion = "Mini poción curativa proveniente del Setus",
            Name = "Mini Setus's potion",
            Description = "Mini healing potion from Setus",
            Price = 250,
            Heal = 10
        };
        // Price 500 for Heal 20 is also 25 per point, so doubling the heal from the mini potion
        // doubles the price.
        Item setusPotion = new Item()
        {
            Id = 3,
            Nombre = "Poción de Setus",
            Descripcion = "Poción curativa proveniente del Setus",
            Name = "Setus's potion",
            Description = "Healing potion from the Setus",
            Price = 500,
            Heal = 20
        };
        // Price 2000, with the same Heal 20 as Setus's potion. The revealing effect in its
        // description has no field of its own here.
        Item treasureMap = new Item()
        {
            Id = 4,
            Nombre = "Mapa del tesoro",
            Descripcion = "Revela todos los botines y secretos",
            Name = "Treasure Map",
            Description = "Reveal all the treasures and secrets",
            Price = 2000,
            Heal = 20
        };
        // Same Price 2000 and Heal 20 as Treasure Map. Only Id and text differ.
        Item combatMap = new Item()
        {
            Id = 5,
            Nombre = "Mapa de combate",
            Descripcion = "Revela los combates y las trampas",
            Name = "Combat Map",
            Description = "Reveals all the battles and traps",
            Price = 2000,
            Heal = 20
        };
        // Adds all five items in Id order.
        itemRoster.Add(bunchOfSetus);
        itemRoster.Add(miniSetusPotion);
        itemRoster.Add(setusPotion);
        itemRoster.Add(treasureMap);
        itemRoster.Add(combatMap);

        // Returns the local set, which Awake stores in the static itemRoster.
        return itemRoster;
    }
    /// <summary>
    /// Creates 61 Currency objects with Ids 0 to 60 in a fixed pattern: two base currencies, four
    /// groups of five orbs, four groups of five medals, one extra medal, twelve training pieces,
    /// three scrolls and three books. Only Ids 43 to 60 set Experience.
    /// </summary>
    HashSet<Currency> CurrencyList ()
    {
        // This local variable hides the static currencyRoster, so only Awake's assignment changes
        // the field.
        HashSet<Currency> currencyRoster = new HashSet<Currency>();
        // Id 0 and no Experience value, the same as Summon Stone and all orbs and medals.
        Currency gold = new Currency()
        {
            Id = 0,
            Name = "Gold",
            Description = "Common currency",
            Nombre = "Oro",
            Descripcion = "Moneda común"
        };
        Currency summonStone = new Currency()
        {
            Id = 1,
            Name = "Summon Stone",
            Description = "Stone used to summon allies",
            Nombre = "Piedra de invocación",
            Descripcion = "Piedra usada para invocar aliados"
        };
        // Orb Ids follow 2 + 5 × group + (tier − 1), with the groups Power 0, Ability 1, Aim 2 and
        // Magic 3, in the order of their Name prefixes. For example, Magic Huge Orb is 2 + 15 + 4
        // = 21.
        Currency powerDwarfOrb = new Currency()
        {
            Id = 2,
            Name = "Power Dwarf Orb",
            Description = "Orb of improvement for Strength Skills Tier 1",
            Nombre = "Orbe enano de Poder",
            Descripcion = "Orbe de mejora para habilidades de fuerza Tier 1"
        };
        Currency powerLittleOrb = new Currency()
        {
            Id = 3,
            Name = "Power Little Orb",
            Description = "Orb of improvement for Strength Skills Tier 2",
            Nombre = "Orbe pequeño de Poder",
            Descripcion = "Orbe de mejora para habilidades de fuerza Tier 2"
        };
        Currency powerMediumOrb = new Currency()
        {
            Id = 4,
            Name = "Power Medium Orb",
            Description = "Orb of improvement for Strength Skills Tier 3",
            Nombre = "Orbe mediano de Poder",
            Descripcion = "Orbe de mejora para habilidades de fuerza Tier 3"
        };
        Currency powerGrandOrb = new Currency()
        {
            Id = 5,
            Name = "Power Grand Orb",
            Description = "Orb of improvement for Strength Skills Tier 4",
            Nombre = "Orbe grande de Poder",
            Descripcion = "Orbe de mejora para habilidades de fuerza Tier 4"
        };
        Currency powerHugeOrb = new Currency()
        {
            Id = 6,
            Name = "Power Huge Orb",
            Description = "Orb of improvement for Strength Skills Tier 5",
            Nombre = "Orbe enorme de Poder",
            Descripcion = "Orbe de mejora para habilidades de fuerza Tier 5"
        };
        // The Ability orbs begin at 7, which is 2 + 5 × 1, and run through the five tiers to 11.
        Currency abilityDwarfOrb = new Currency()
        {
            Id = 7,
            Name = "Ability Dwarf Orb",
            Description = "Orb of improvement for Dexterity Skills Tier 1",
            Nombre = "Orbe enano de Habilidad",
            Descripcion = "Orbe de mejora para habilidades de destreza Tier 1"
        };
        Currency abilityLittleOrb = new Currency()
        {
            Id = 8,
            Name = "Ability Little Orb",
            Description = "Orb of improvement for Dexterity Skills Tier 2",
            Nombre = "Orbe pequeño de Habilidad",
            Descripcion = "Orbe de mejora para habilidades de destreza Tier 2"
        };
        Currency abilityMediumOrb = new Currency()
        {
            Id = 9,
            Name = "Ability Medium Orb",
            Description = "Orb of improvement for Dexterity Skills Tier 3",
            Nombre = "Orbe mediano de Habilidad",
            Descripcion = "Orbe de mejora para habilidades de destreza Tier 3"
        };
        Currency abilityGrandOrb = new Currency()
        {
            Id = 10,
            Name = "Ability Grand Orb",
            Description = "Orb of improvement for Dexterity Skills Tier 4",
            Nombre = "Orbe grande de Habilidad",
            Descripcion = "Orbe de mejora para habilidades de destreza Tier 4"
        };
        Currency abilityHugeOrb = new Currency()
        {
            Id = 11,
            Name = "Ability Huge Orb",
            Description = "Orb of improvement for Dexterity Skills Tier 5",
            Nombre = "Orbe enorme de Habilidad",
            Descripcion = "Orbe de mejora para habilidades de destreza Tier 5"
        };
        // The Aim orbs begin at 12, which is 2 + 5 × 2. Aim Medium Orb, tier 3, is 12 + 2 = 14.
        Currency aimDwarfOrb = new Currency()
        {
            Id = 12,
            Name = "Aim Dwarf Orb",
            Description = "Orb of improvement for Range Skills Tier 1",
            Nombre = "Orbe enano de Puntería",
            Descripcion = "Orbe de mejora para habilidades de rango Tier 1"
        };
        Currency aimLittleOrb = new Currency()
        {
            Id = 13,
            Name = "Aim Little Orb",
            Description = "Orb of improvement for Range Skills Tier 2",
            Nombre = "Orbe pequeño de Puntería",
            Descripcion = "Orbe de mejora para habilidades de rango Tier 2"
        };
        Currency aimMediumOrb = new Currency()
        {
            Id = 14,
            Name = "Aim Medium Orb",
            Description = "Orb of improvement for Range Skills Tier 3",
            Nombre = "Orbe mediano de Puntería",
            Descripcion = "Orbe de mejora para habilidades de rango Tier 3"
        };
        Currency aimGrandOrb = new Currency()
        {
            Id = 15,
            Name = "Aim Grand Orb",
            Description = "Orb of improvement for Range Skills Tier 4",
            Nombre = "Orbe grande de Puntería",
            Descripcion = "Orbe de mejora para habilidades de rango Tier 4"
        };
        Currency aimHugeOrb = new Currency()
        {
            Id = 16,
            Name = "Aim Huge Orb",
            Description = "Orb of improvement for Range Skills Tier 5",
            Nombre = "Orbe enorme de Puntería",
            Descripcion = "Orbe de mejora para habilidades de rango Tier 5"
        };
        // The Magic orbs begin at 17, which is 2 + 5 × 3, and end at 21, the last orb Id.
        Currency magicDwarfOrb = new Currency()
        {
            Id = 17,
            Name = "Magic Dwarf Orb",
            Description = "Orb of improvement for Wisdom Skills Tier 1",
            Nombre = "Orbe enano de Magia",
            Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 1"
        };
        Currency magicLittleOrb = new Currency()
        {
            Id = 18,
            Name = "Magic Little Orb",
            Description = "Orb of improvement for Wisdom Skills Tier 2",
            Nombre = "Orbe pequeño de Magia",
            Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 2"
        };
        Currency magicMediumOrb = new Currency()
        {
            Id = 19,
            Name = "Magic Medium Orb",
            Description = "Orb of improvement for Wisdom Skills Tier 3",
            Nombre = "Orbe mediano de Magia",
            Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 3"
        };
        Currency magicGrandOrb = new Currency()
        {
            Id = 20,
            Name = "Magic Grand Orb",
            Description = "Orb of improvement for Wisdom Skills Tier 4",
            Nombre = "Orbe grande de Magia",
            Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 4"
        };
        Currency magicHugeOrb = new Currency()
        {
            Id = 21,
            Name = "Magic Huge Orb",
            Description = "Orb of improvement for Wisdom Skills Tier 5",
            Nombre = "Orbe enorme de Magia",
            Descripcion = "Orbe de mejora para habilidades de sabiduría Tier 5"
        };
        // Medal Ids follow 22 + 5 × group + (tier − 1), using the same group order as the orbs.
        // For example, Aim Medium Medal is 22 + 10 + 2 = 34.
        Currency powerDwarfMedal = new Currency()
        {
            Id = 22,
            Name = "Power Dwarf Medal",
            Description = "Ascension medal for Strength Tier 1",
            Nombre = "Medalla enana de Poder",
            Descripcion = "Medalla de ascensión para fuerza Tier 1"
        };
        Currency powerLittleMedal = new Currency()
        {
            Id = 23,
            Name = "Power Little Medal",
            Description = "Ascension medal for Strength Tier 2",
            Nombre = "Medalla pequeña de Poder",
            Descripcion = "Medalla de ascensión para fuerza Tier 2"
        };
        Currency powerMediumMedal = new Currency()
        {
            Id = 24,
            Name = "Power Medium Medal",
            Description = "Ascension medal for Strength Tier 3",
            Nombre = "Medalla mediana de Poder",
            Descripcion = "Medalla de ascensión para fuerza Tier 3"
        };
        Currency powerGrandMedal = new Currency()
        {
            Id = 25,
            Name = "Power Grand Medal",
            Description = "Ascension medal for Strength Tier 4",
            Nombre = "Medalla grande de Poder",
            Descripcion = "Medalla de ascensión para fuerza Tier 4"
        };
        Currency powerHugeMedal = new Currency()
        {
            Id = 26,
            Name = "Power Huge Medal",
            Description = "Ascension medal for Strength Tier 5",
            Nombre = "Medalla enorme de Poder",
            Descripcion = "Medalla de ascensión para fuerza Tier 5"
        };
        // The Ability medals run from 27 to 31, each exactly 20 above the matching Ability orb;
        // for example, 7 + 20 = 27.
        Currency abilityDwarfMedal = new Currency()
        {
            Id = 27,
            Name = "Ability Dwarf Medal",
            Description = "Ascension medal for Dexterity Tier 1",
            Nombre = "Medalla enana de Habilidad",
            Descripcion = "Medalla de ascensión para destreza Tier 1"
        };
        Currency abilityLittleMedal = new Currency()
        {
            Id = 28,
            Name = "Ability Little Medal",
            Description = "Ascension medal for Dexterity Tier 2",
            Nombre = "Medalla pequeña de Habilidad",
            Descripcion = "Medalla de ascensión para destreza Tier 2"
        };
        Currency abilityMediumMedal = new Currency()
        {
            Id = 29,
            Name = "Ability Medium Medal",
            Description = "Ascension medal for Dexterity Tier 3",
            Nombre = "Medalla mediana de Habilidad",
            Descripcion = "Medalla de ascensión para destreza Tier 3"
        };
        Currency abilityGrandMedal = new Currency()
        {
            Id = 30,
            Name = "Ability Grand Medal",
            Description = "Ascension medal for Dexterity Tier 4",
            Nombre = "Medalla grande de Habilidad",
            Descripcion = "Medalla de ascensión para destreza Tier 4"
        };
        Currency abilityHugeMedal = new Currency()
        {
            Id = 31,
            Name = "Ability Huge Medal",
            Description = "Ascension medal for Dexterity Tier 5",
            Nombre = "Medalla enorme de Habilidad",
            Descripcion = "Medalla de ascensión para destreza Tier 5"
        };
        // The Aim medals run from 32 to 36, 20 above the Aim orbs 12 to 16.
        Currency aimDwarfMedal = new Currency()
        {
            Id = 32,
            Name = "Aim Dwarf Medal",
            Description = "Ascension medal for Range Tier 1",
            Nombre = "Medalla enana de Puntería",
            Descripcion = "Medalla de ascensión para rango Tier 1"
        };
        Currency aimLittleMedal = new Currency()
        {
            Id = 33,
            Name = "Aim Little Medal",
            Description = "Ascension medal for Range Tier 2",
            Nombre = "Medalla pequeña de Puntería",
            Descripcion = "Medalla de ascensión para rango Tier 2"
        };
        Currency aimMediumMedal = new Currency()
        {
            Id = 34,
            Name = "Aim Medium Medal",
            Description = "Ascension medal for Range Tier 3",
            Nombre = "Medalla mediana de Puntería",
            Descripcion = "Medalla de ascensión para rango Tier 3"
        };
        Currency aimGrandMedal = new Currency()
        {
            Id = 35,
            Name = "Aim Grand Medal",
            Description = "Ascension medal for Range Tier 4",
            Nombre = "Medalla grande de Puntería",
            Descripcion = "Medalla de ascensión para rango Tier 4"
        };
        Currency aimHugeMedal = new Currency()
        {
            Id = 36,
            Name = "Aim Huge Medal",
            Description = "Ascension medal for Range Tier 5",
            Nombre = "Medalla enorme de Puntería",
            Descripcion = "Medalla de ascensión para rango Tier 5"
        };
        // The Magic medals run from 37 to 41, ending the medal block at the same +20 offset from
        // the Magic orbs.
        Currency magicDwarfMedal = new Currency()
        {
            Id = 37,
            Name = "Magic Dwarf Medal",
            Description = "Ascension medal for Wisdom Tier 1",
            Nombre = "Medalla enana de Magia",
            Descripcion = "Medalla de ascensión para sabiduría Tier 1"
        };
        Currency magicLittleMedal = new Currency()
        {
            Id = 38,
            Name = "Magic Little Medal",
            Description = "Ascension medal for Wisdom Tier 2",
            Nombre = "Medalla pequeña de Magia",
            Descripcion = "Medalla de ascensión para sabiduría Tier 2"
        };
        Currency magicMediumMedal = new Currency()
        {
            Id = 39,
            Name = "Magic Medium Medal",
            Description = "Ascension medal for Wisdom Tier 3",
            Nombre = "Medalla mediana de Magia",
            Descripcion = "Medalla de ascensión para sabiduría Tier 3"
        };
        Currency magicGrandMedal = new Currency()
        {
            Id = 40,
            Name = "Magic Grand Medal",
            Description = "Ascension medal for Wisdom Tier 4",
            Nombre = "Medalla grande de Magia",
            Descripcion = "Medalla de ascensión para sabiduría Tier 4"
        };
        Currency magicHugeMedal = new Currency()
        {
            Id = 41,
            Name = "Magic Huge Medal",
            Description = "Ascension medal for Wisdom Tier 5",
            Nombre = "Medalla enorme de Magia",
            Descripcion = "Medalla de ascensión para sabiduría Tier 5"
        };
        // Id 42 sits outside the four-by-five pattern and belongs to no tier or group.
        Currency goblinMedal = new Currency()
        {
            Id = 42,
            Name = "Goblin Medal",
            Description = "Goblin Ascension medal",
            Nombre = "Medalla Goblin",
            Descripcion = "Medalla de ascensión Goblin"
        };
        // Training piece Ids follow 43 + 3 × group + piece, with Helmet 0, Armor 1 and Weapon 2.
        // For example, Aim Armor is 43 + 6 + 1 = 50. Experience rises by 250 per piece: 250, 500,
        // 750.
        Currency powerHelmet = new Currency()
        {
            Id = 43,
            Name = "Power Helmet",
            Description = "Training Helmet for Strength",
            Nombre = "Yelmo de Poder",
            Descripcion = "Yelmo de entrenamiento para fuerza",
            Experience = 250
        };
        Currency powerArmor = new Currency()
        {
            Id = 44,
            Name = "Power Armor",
            Description = "Training Armor for Strength",
            Nombre = "Pecho de Poder",
            Descripcion = "Armadura de entrenamiento para fuerza",
            Experience = 500
        };
        Currency powerWeapon = new Currency()
        {
            Id = 45,
            Name = "Power Weapon",
            Description = "Training Weapon for Strength",
            Nombre = "Arma de Poder",
            Descripcion = "Arma de entrenamiento para fuerza",
            Experience = 750
        };
        // The Ability pieces are 46 to 48, with the same 250, 500 and 750 Experience steps as the
        // Power pieces.
        Currency abilityHelmet = new Currency()
        {
            Id = 46,
            Name = "Ability Helmet",
            Description = "Training Helmet for Ability",
            Nombre = "Yelmo de Habilidad",
            Descripcion = "Yelmo de entrenamiento para destreza",
            Experience = 250
        };
        Currency abilityArmor = new Currency()
        {
            Id = 47,
            Name = "Ability Armor",
            Description = "Training Armor for Ability",
            Nombre = "Pecho de Habilidad",
            Descripcion = "Armadura de entrenamiento para destreza",
            Experience = 500
        };
        Currency abilityWeapon = new Currency()
        {
            Id = 48,
            Name = "Ability Weapon",
            Description = "Training Weapon for Ability",
            Nombre = "Arma de Habilidad",
            Descripcion = "Arma de entrenamiento para destreza",
            Experience = 750
        };
        // The Aim pieces are 49 to 51. Aim Weapon is 43 + 6 + 2 = 51 with Experience 750.
        Currency aimHelmet = new Currency()
        {
            Id = 49,
            Name = "Aim Helmet",
            Description = "Training Helmet for Aim",
            Nombre = "Yelmo de Punteria",
            Descripcion = "Yelmo de entrenamiento para rango",
            Experience = 250
        };
        Currency aimArmor = new Currency()
        {
            Id = 50,
            Name = "Aim Armor",
            Description = "Training Armor for Aim",
            Nombre = "Pecho de Punteria",
            Descripcion = "Armadura de entrenamiento para rango",
            Experience = 500
        };
        Currency aimWeapon = new Currency()
        {
            Id = 51,
            Name = "Aim Weapon",
            Description = "Training Weapon for Aim",
            Nombre = "Arma de Punteria",
            Descripcion = "Arma de entrenamiento para rango",
            Experience = 750
        };
        // The Magic pieces are 52 to 54, the last block that follows the group pattern.
        Currency magicHelmet = new Currency()
        {
            Id = 52,
            Name = "Magic Helmet",
            Description = "Training Helmet for Magic",
            Nombre = "Yelmo de Sabiduria",
            Descripcion = "Yelmo de entrenamiento para sabiduría",
            Experience = 250
        };
        Currency magicArmor = new Currency()
        {
            Id = 53,
            Name = "Magic Armor",
            Description = "Training Armor for Magic",
            Nombre = "Pecho de Sabiduria",
            Descripcion = "Armadura de entrenamiento para sabiduría",
            Experience = 500
        };
        Currency magicWeapon = new Currency()
        {
            Id = 54,
            Name = "Magic Weapon",
            Description = "Training Weapon for Magic",
            Nombre = "Arma de Sabiduria",
            Descripcion = "Arma de entrenamiento para sabiduría",
            Experience = 750
        };
        // The scrolls step by 200 (200, 400, 600), smaller steps than the training pieces' 250.
        Currency smallScroll = new Currency()
        {
            Id = 55,
            Name = "Small Scroll",
            Description = "Small Training Scroll",
            Nombre = "Pergamino Pequeño",
            Descripcion = "Pergamino de enseñanza pequeño",
            Experience = 200
        };
        Currency mediumScroll = new Currency()
        {
            Id = 56,
            Name = "Medium Scroll",
            Description = "Medium Training Scroll",
            Nombre = "Pergamino Mediano",
            Descripcion = "Pergamino de enseñanza mediano",
            Experience = 400
        };
        Currency grandScroll = new Currency()
        {
            Id = 57,
            Name = "Grand Scroll",
            Description = "Grand Training Scroll",
            Nombre = "Pergamino Grande",
            Descripcion = "Pergamino de enseñanza grande",
            Experience = 600
        };
        // The books step by 500 (500, 1000, 1500). Apprentice's Book's 500 equals the Armor
        // pieces' Experience.
        Currency apprenticesBook = new Currency()
        {
            Id = 58,
            Name = "Apprentice's Book",
            Description = "Apprentice's teaching book",
            Nombre = "Libro del Aprendiz",
            Descripcion = "Libro de enseñanza del Aprendiz",
            Experience = 500
        };
        Currency magesBook = new Currency()
        {
            Id = 59,
            Name = "Mage's Book",
            Description = "Mage's teaching book",
            Nombre = "Libro del Mago",
            Descripcion = "Libro de enseñanza del Mago",
            Experience = 1000
        };
        // Id 60 is the last Currency, and its Experience of 1500 is the largest Experience value
        // in this method.
        Currency supremeSorcerersBook = new Currency()
        {
            Id = 60,
            Name = "Supreme Sorcerer's Book",
            Description = "Supreme Sorcerer's teaching book",
            Nombre = "Libro del Hechicero Supremo",
            Descripcion = "Libro de enseñanza del Hechicero Supremo",
            Experience = 1500
        };
        // Adds every currency in Id order from 0 to 60.
        currencyRoster.Add(gold);
        currencyRoster.Add(summonStone);
        currencyRoster.Add(powerDwarfOrb);
        currencyRoster.Add(powerLittleOrb);
        currencyRoster.Add(powerMediumOrb);
        currencyRoster.Add(powerGrandOrb);
        currencyRoster.Add(powerHugeOrb);
        currencyRoster.Add(abilityDwarfOrb);
        currencyRoster.Add(abilityLittleOrb);
        currencyRoster.Add(abilityMediumOrb);
        currencyRoster.Add(abilityGrandOrb);
        currencyRoster.Add(abilityHugeOrb);
        currencyRoster.Add(aimDwarfOrb);
        currencyRoster.Add(aimLittleOrb);
        currencyRoster.Add(aimMediumOrb);
        currencyRoster.Add(aimGrandOrb);
        currencyRoster.Add(aimHugeOrb);
        currencyRoster.Add(magicDwarfOrb);
        currencyRoster.Add(magicLittleOrb);
        currencyRoster.Add(magicMediumOrb);
        currencyRoster.Add(magicGrandOrb);
        currencyRoster.Add(magicHugeOrb);
        currencyRoster.Add(powerDwarfMedal);
        currencyRoster.Add(powerLittleMedal);
        currencyRoster.Add(powerMediumMedal);
        currencyRoster.Add(powerGrandMedal);
        currencyRoster.Add(powerHugeMedal);
        currencyRoster.Add(abilityDwarfMedal);
        currencyRoster.Add(abilityLittleMedal);
        currencyRoster.Add(abilityMediumMedal);
        currencyRoster.Add(abilityGrandMedal);
        currencyRoster.Add(abilityHugeMedal);
        currencyRoster.Add(aimDwarfMedal);
        currencyRoster.Add(aimLittleMedal);
        currencyRoster.Add(aimMediumMedal);
        currencyRoster.Add(aimGrandMedal);
        currencyRoster.Add(aimHugeMedal);
        currencyRoster.Add(magicDwarfMedal);
        currencyRoster.Add(magicLittleMedal);
        currencyRoster.Add(magicMediumMedal);
        currencyRoster.Add(magicGrandMedal);
        currencyRoster.Add(magicHugeMedal);
        // The ungrouped Goblin Medal goes in between the medal block and the training pieces,
        // keeping the Id order.
        currencyRoster.Add(goblinMedal);
        currencyRoster.Add(powerHelmet);
        currencyRoster.Add(powerArmor);
        currencyRoster.Add(powerWeapon);
        currencyRoster.Add(abilityHelmet);
        currencyRoster.Add(abilityArmor);
        currencyRoster.Add(abilityWeapon);
        currencyRoster.Add(aimHelmet);
        currencyRoster.Add(aimArmor);
        currencyRoster.Add(aimWeapon);
        currencyRoster.Add(magicHelmet);
        currencyRoster.Add(magicArmor);
        currencyRoster.Add(magicWeapon);
        currencyRoster.Add(smallScroll);
        currencyRoster.Add(mediumScroll);
        currencyRoster.Add(grandScroll);
        currencyRoster.Add(apprenticesBook);
        currencyRoster.Add(magesBook);
        currencyRoster.Add(supremeSorcerersBook);

        // Returns the local set, which Awake stores in the static currencyRoster.
        return currencyRoster;
    }
}
