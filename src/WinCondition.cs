/// <summary>
/// Win conditions; CampaignConfig parses these names from level text.
/// </summary>
public enum WinCondition
{
    Score,
    Moves,
    Time
}
