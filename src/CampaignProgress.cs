/// <summary>
/// One campaign's state: its highest unlocked level index and unlocked flag.
/// </summary>
public class CampaignProgress
{
    public int maxUnlockedLevelIndex;
    public bool unlocked;
}
