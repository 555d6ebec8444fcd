using System.Collections.Generic;

/// <summary>
/// The player's amounts of each wealth type.
/// </summary>
public static class Wealth
{
    static Dictionary<WealthType, int> amounts = new Dictionary<WealthType, int>();
    // Premium comes only from a purchase, which nothing here makes.
    internal static bool premiumAccount;

    public static int Get(WealthType type)
    {
        int amount;
        amounts.TryGetValue(type, out amount);
        return amount;
    }

    public static void Add(WealthType type, int amount, string comment)
    {
        amounts[type] = Get(type) + amount;
        OnResourceUpdated((ResourceType) type, comment);
    }

    public static void OnResourceUpdated(ResourceType resourceType, string comment)
    {
        GuiBase.UpdateResourceListeners(resourceType, comment);
    }

    public static bool IsPremiumAccount()
    {
        return premiumAccount;
    }
}
