/// <summary>
/// Two bonus periods: daily, the default, and weekly.
/// </summary>
public enum BonusType
{
    Daily,
    Weekly
}
