/// <summary>
/// Global switches: VIP starts on, while screenshots and fake friends start off as default false.
/// </summary>
public static class GlobalSetup
{
    public static bool allowScreenShots;
    public static bool fakeFriends;
    public static bool vipEnabled = true;

    public static bool IsVipEnabled()
    {
        return vipEnabled;
    }
}
