/*
 * Holds a character's stats, spell slots, buff and debuff values and ascension level as plain
 * settable properties, plus a Spells list and a check on whether Hp is above zero. No code here
 * links the IdSpell, LevelSpell and Spells members, so callers must keep them consistent
 * themselves.
 */
using UnityEngine;
using System.Collections.Generic;

public class Character
{
 
    public int Id { get; set; }
    public int Level { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Class { get; set; }
    public int Tier { get; set; }
    public int IdSpell1 { get; set; }
    public int IdSpell2 { get; set; }
    public int IdSpell3 { get; set; }
    public int LevelSpell1 { get; set; }
    public int LevelSpell2 { get; set; }
    public int LevelSpell3 { get; set; }
    public int Hp { get; set; }
	public int MinDamage { get; set; }
	public int MaxDamage { get; set; }
	public int Dodge { get; set; }
	public int Armor{ get; set; }
	public int Accuracy { get; set; }
	public int Critical { get; set; }
	public int Initiative { get; set; }
    public int BuffArmor { get; set; }
    public int DebuffArmor { get; set; }
    public int BuffDmg { get; set; }
    public int DebuffDmg { get; set; }
    public int AscensionLvl { get; set; }
	public int Passive  { get; set; }
	public string PDescription { get; set; }
    public string PDescripcion { get; set; }
	public List<Spell> Spells { get; set; }

    /// <summary>
    /// Spells starts as an empty list rather than null, so callers can add to it right away unless
    /// a setter replaces it.
    /// </summary>
    public Character() { Spells = new List<Spell>(); }

    public bool IsAlive()
    {
        // Only a strictly positive Hp counts as alive: Hp 1 gives true, while 0 or -5 gives false.
        return this.Hp > 0 ? true : false;
    }
}
