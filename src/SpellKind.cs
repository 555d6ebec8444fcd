/// <summary>
/// Spell kinds, with None as the default value 0.
/// </summary>
public enum SpellKind
{
    None,
    Fireball,
    Freeze,
    Lightning,
    Heal
}
