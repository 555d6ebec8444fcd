/// <summary>
/// One level's settings, filled by CampaignConfig from the levels file.
/// </summary>
public class LevelConfig
{
    public Campaign Campaign;
    public int Index;
    public WinCondition WinCondition;
    public int TimeLimit;
    public int MoveLimit;
}
