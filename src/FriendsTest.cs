using System.Collections.Generic;

/// <summary>
/// Fake friends for tests and for GlobalSetup.fakeFriends.
/// </summary>
public static class FriendsTest
{
    static string[] names = { "Ivan", "Anna", "Oleg", "Maria", "Pavel" };
    static string[] lastNames = { "Petrov", "Sokolova", "Smirnov", "Orlova" };

    public static string GenerateRandomName()
    {
        return names[UnityEngine.Random.Range(0, names.Length)];
    }

    public static string GenerateRandomLastName()
    {
        return lastNames[UnityEngine.Random.Range(0, lastNames.Length)];
    }

    /// <summary>
    /// Friends as PaymentService.SyncFriends reads them: "uid:name" entries joined by ';'.
    /// </summary>
    public static string GetSyncFriendsString()
    {
        List<string> friends = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            friends.Add("fake" + i + ":" + GuiTestUtils.GenerateRandomFullName());
        }
        return string.Join(";", friends.ToArray());
    }
}
