using System.Collections.Generic;

/// <summary>
/// The game's side of the platform's payment and social service; the platform is not rebuilt.
/// </summary>
public class PaymentService
{
    public List<FriendInfo> friends = new List<FriendInfo>();

    public void SyncFriends(string friendsString)
    {
        friends = new List<FriendInfo>();
        foreach (string entry in friendsString.Split(';'))
        {
            string[] fields = entry.Split(':');
            friends.Add(new FriendInfo { uid = fields[0], name = fields[1] });
        }
    }
}
