/// <summary>
/// One friend: uid and display name, as SyncFriends parses them.
/// </summary>
public class FriendInfo
{
    public string uid;
    public string name;
}
