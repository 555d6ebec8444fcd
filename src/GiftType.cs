/// <summary>
/// Six gift kinds a GiftResponse can carry, LIFE as default.
/// </summary>
public enum GiftType
{
    LIFE,
    GIFT,
    ACCEPT,
    REJECT,
    UNLOCK,
    MESSAGE
}
