/// <summary>
/// Spell ids of InitManager.spellRoster, read as (int)SpellsList.x.
/// </summary>
public enum SpellsList
{
    golpeSeco = 20,
    furia = 21,
    golpeMagico = 22,
    cura = 23,
    sanMult = 24,
    medit = 25,
    anul = 26
}

/// <summary>
/// The cases of AllyBehaviour.ManageTexts.
/// </summary>
public enum TypeAction
{
    clear = -1,
    attack = 0,
    heal = 1,
    buff = 11,
    buffArmor = 14
}

/// <summary>
/// Entries of AllyBehaviour.effectAnimations, as the other spells of each kind use them.
/// </summary>
public enum TypeEffect
{
    slash = 0,
    buffArmor = 3,
    magic = 13
}
