/// <summary>
/// One bonus result: completion, reward amount and type, name, period and day.
/// </summary>
public class BonusResponse
{
    public bool completed;
    public int amount;
    public RewardType rewardType;
    public string name;
    public BonusType bonusType;
    public int day;
}
