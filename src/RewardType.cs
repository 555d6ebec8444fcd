/// <summary>
/// Reward kinds a bonus pays: gold, ruby or lives.
/// </summary>
public enum RewardType
{
    Gold,
    Ruby,
    Lives
}
