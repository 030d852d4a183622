/*
 * Builds a fixed roster of eleven level-1 skeleton and goblin enemy definitions and exposes it
 * through static fields, so other scripts can read it without a reference to this component. Awake
 * fills the roster and raises two static flags, and Update does no work.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyManager : MonoBehaviour {

    /// <summary>
    /// Four-slot static array whose slots start null; EnemiesList does not fill it, because its
    /// local set named enemies hides this field.
    /// </summary>
    public static Enemy[] enemies = new Enemy[4];

    /// <summary>
    /// Null until Awake runs; each Awake replaces it with a newly built set, so anyone holding the
    /// earlier set keeps the old Enemy objects.
    /// </summary>
    public static HashSet<Enemy> enemyRoster;

    /// <summary>
    /// Both start false and are set true together in Awake.
    /// </summary>
    public static bool flag;
    public static bool flag2;

    private void Awake() {
        enemyRoster = EnemiesList();
        flag = flag2 = true;
    }

    private void Update () {

	}

    /// <summary>
    /// Creates one Enemy per Id from 1 to 11, with Name in English and Nombre in Spanish. The STR
    /// giants are the toughest, with 42 and 45 Hp and 40 Armor, and every entry has Critical and
    /// Accuracy 0.
    /// </summary>
    private HashSet<Enemy> EnemiesList() {

        HashSet<Enemy> enemies = new HashSet<Enemy>();
        Enemy sBrute = new Enemy() { Id = 1, Name = "Brute Skeleton", Nombre = "Esqueleto Bruto", Class = "STR", Level = 1, Hp = 15, Initiative = 1, MinDamage = 3, MaxDamage = 5, Critical = 0, Accuracy = 0, Dodge = 0, Armor = 25 };
        Enemy sGoalkeeper = new Enemy() { Id = 2, Name = "Goalkeeper Skeleton", Nombre = "Esqueleto Arquero", Class = "RNG", Level = 1, Hp = 15, Initiative = 5, MinDamage = 3, MaxDamage = 7, Critical = 0, Accuracy = 0, Dodge = 5, Armor = 0 };
        Enemy sLight = new Enemy() { Id = 3, Name = "Light Skeleton", Nombre = "Esqueleto Ligero", Class = "DEX", Level = 1, Hp = 10, Initiative = 8, MinDamage = 3, MaxDamage = 8, Critical = 0, Accuracy = 0, Dodge = 12, Armor = 15 };

        Enemy gBrute = new Enemy() { Id = 4, Name = "Brute Goblin", Nombre = "Goblin Bruto", Class = "STR", Level = 1, Hp = 21, Initiative = 3, MinDamage = 3, MaxDamage = 7, Critical = 0, Accuracy = 0, Dodge = 0, Armor = 15 };
        Enemy gThrower = new Enemy() { Id = 5, Name = "Thrower Goblin", Nombre = "Goblin Lanzador", Class = "RNG", Level = 1, Hp = 12, Initiative = 8, MinDamage = 3, MaxDamage = 8, Critical = 0, Accuracy = 0, Dodge = 12, Armor = 0 };
        Enemy gWizard = new Enemy() { Id = 6, Name = "Conjurer Goblin", Nombre = "Goblin Mago", Class = "WIS", Level = 1, Hp = 15, Initiative = 7, MinDamage = 3, MaxDamage = 6, Critical = 0, Accuracy = 0, Dodge = 0, Armor = 0 };
        Enemy gLight = new Enemy() { Id = 7, Name = "Light Goblin", Nombre = "Goblin Ligero", Class = "DEX", Level = 1, Hp = 15, Initiative = 5, MinDamage = 4, MaxDamage = 8, Critical = 0, Accuracy = 0, Dodge = 3, Armor = 15 };
        Enemy gGreenGiant = new Enemy() { Id = 8, Name = "Green Giant Goblin", Nombre = "Goblin Verde Gigante", Class = "STR", Level = 1, Hp = 42, Initiative = 6, MinDamage = 5, MaxDamage = 11, Critical = 0, Accuracy = 0, Dodge = 13, Armor = 40 };
        Enemy gBrownGiant = new Enemy() { Id = 9, Name = "Brown Giant Goblin", Nombre = "Goblin Marrón Gigante", Class = "STR", Level = 1, Hp = 45, Initiative = 5, MinDamage = 5, MaxDamage = 11, Critical = 0, Accuracy = 0, Dodge = 12, Armor = 40 };
        Enemy gGreen = new Enemy() { Id = 10, Name = "Green Goblin", Nombre = "Goblin Verde", Class = "DEX", Level = 1, Hp = 12, Initiative = 3, MinDamage = 3, MaxDamage = 8, Critical = 0, Accuracy = 0, Dodge = 12, Armor = 0 };
        Enemy gBrown = new Enemy() { Id = 11, Name = "Brown Goblin", Nombre = "Goblin Marrón", Class = "DEX", Level = 1, Hp = 12, Initiative = 3, MinDamage = 3, MaxDamage = 8, Critical = 0, Accuracy = 0, Dodge = 12, Armor = 0 };

        // A HashSet keeps no promised enumeration order, so the order of these adds tells readers
        // of the roster nothing.
        enemies.Add(sBrute);
        enemies.Add(sLight);
        enemies.Add(sGoalkeeper);
        enemies.Add(gBrute);
        enemies.Add(gLight);
        enemies.Add(gThrower);
        enemies.Add(gWizard);
        enemies.Add(gGreenGiant);
        enemies.Add(gBrownGiant);
        enemies.Add(gGreen);
        enemies.Add(gBrown);

        return enemies;
    }
}
