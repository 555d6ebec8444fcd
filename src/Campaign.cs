/// <summary>
/// Campaign names; None is 0 and so the default value.
/// </summary>
public enum Campaign
{
    None,
    Forest,
    Desert,
    Mountains
}
