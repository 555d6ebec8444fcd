/// <summary>
/// Same order as WealthType, since casts between the two go by value.
/// </summary>
public enum ResourceType
{
    Gold,
    Ruby,
    Lives
}
