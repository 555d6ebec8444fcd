/// <summary>
/// Lives cap, five unless changed, kept as a writable static.
/// </summary>
public static class RubySetup
{
    public static int MaxLives = 5;
}
