/// <summary>
/// Pairs a campaign with a level index in it.
/// </summary>
public class CampaignLevelIndex
{
    public Campaign campaign;
    public int levelIndex;
}
