/// <summary>
/// Wealth kinds in ResourceType's order, so value casts pair GOLD with Gold.
/// </summary>
public enum WealthType
{
    GOLD,
    RUBY,
    LIVES
}
