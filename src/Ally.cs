using UnityEngine;

/// <summary>
/// A combatant of the player's roster: a Character that also stores the Experience gained towards
/// its next level.
/// </summary>
public class Ally : Character
{
    public int Experience { get; set; }

    public Ally() : base () { }
}
