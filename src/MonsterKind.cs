/// <summary>
/// Five monster kinds, with Slime as the default value 0.
/// </summary>
public enum MonsterKind
{
    Slime,
    Goblin,
    Orc,
    Troll,
    Wall
}
