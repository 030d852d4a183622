/*
 * Character subtype with no added members; the base constructor gives it an empty Spells list.
 */
using UnityEngine;

public class Enemy : Character
{
    public Enemy() : base () { }
}
