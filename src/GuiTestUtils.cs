/*
 * Builds random placeholder data for exercising GUI screens: monster and spell collections,
 * bonuses, campaign values, a fixed-shape level, an inactive game logic object and gift lists. The
 * remaining methods are logging stubs for login, friends and payment callbacks. Two of them also
 * sync a generated friend list when GlobalSetup.fakeFriends is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GuiTestUtils
{
    public static List<MonsterKind> GetRandomMonsterList()
    {
        return new List<MonsterKind>(GetRandomMonsterDictionary().Keys);
    }

    public static List<SpellKind> GetRandomSpellList()
    {
        return new List<SpellKind>(GetRandomSpellDictionary().Keys);
    }

    public static SpellKind GetRandomSpellKind()
    {
        List<SpellKind> spells = GetRandomSpellList();
        // Int Range excludes its maximum, so every drawn index is valid. If no spells were drawn,
        // Range(0, 0) returns 0 and indexing the empty list throws ArgumentOutOfRangeException.
        return spells[UnityEngine.Random.Range(0, spells.Count)];
    }
    
    public static Dictionary<MonsterKind, int> GetRandomMonsterDictionary()
    {
        Dictionary<MonsterKind, int> monsterKinds = new Dictionary<MonsterKind, int>();
        int numberOfMonsters = UnityEngine.Random.Range(0, 18);
        // The drawn count is replaced by five draws. Repeated kinds and Wall are skipped rather
        // than redrawn, so the result holds at most five kinds, each with a count of 1–49.
        numberOfMonsters = 5;
        for (int i = 0; i < numberOfMonsters; i++)
        {
            MonsterKind monsterKind = Utils.GetRandomEnum<MonsterKind>();
            if (!monsterKinds.ContainsKey(monsterKind) && monsterKind != MonsterKind.Wall)
            {
                monsterKinds.Add(monsterKind, UnityEngine.Random.Range(1, 50));
            }
        }

        return monsterKinds;
    }

    public static Dictionary<SpellKind, int> GetRandomSpellDictionary()
    {
        Dictionary<SpellKind, int> spellKinds = new Dictionary<SpellKind, int>();
        int numberOfSpells = UnityEngine.Random.Range(0, 18);
        // Makes 0 to 17 draws, skipping None and repeats, so the dictionary may be empty.
        for (int i = 0; i < numberOfSpells; i++)
        {
            SpellKind spell = Utils.GetRandomEnum<SpellKind>();
            if (!spellKinds.ContainsKey(spell) && spell != SpellKind.None)
            {
                spellKinds.Add(spell, UnityEngine.Random.Range(1, 50));
            }
        }

        return spellKinds;
    }

    private static int testArtifactSerialGenerator = 0;

    public static int GenerateTestArtifactSerial()
    {
        // Pre-increment: the first serial is 1, and each call adds one for the life of the
        // process.
        return ++testArtifactSerialGenerator;
    }

    public static BonusResponse GetRandomBonus(BonusType bonusType)
    {
        // Amount falls in 0–9999 and day in 0–6, since the int maximum is exclusive. Every bonus
        // is marked completed.
        return new BonusResponse()
               {
                   completed = true,
                   amount = UnityEngine.Random.Range(0, 10000),
                   rewardType = Utils.GetRandomEnum<RewardType>(),
                   name = "HydraulicServoAmplifier",
                   bonusType = bonusType,
                   day = UnityEngine.Random.Range(0, 7)
               };
    }

    public static Dictionary<string, int> GetRandomCampaigns()
    {
        Dictionary<string, int> dictionary = new Dictionary<string, int>();
        foreach (Campaign campaign in Enum.GetValues(typeof(Campaign)))
        {
            // Every Campaign value, None included, maps by name to 0, 1 or 2.
            dictionary.Add(campaign.ToString(), UnityEngine.Random.Range(0, 3));
        }
        return dictionary;
    }

    public static string GenerateRandomFullName()
    {
        return FriendsTest.GenerateRandomName() + " " + FriendsTest.GenerateRandomLastName();
    }

    public static LevelConfig GetDevLevel()
    {
        return new LevelConfig
               {
                   Campaign = Utils.GetRandomEnum<Campaign>(),
                   Index = 12,
                   WinCondition = Utils.GetRandomEnum<WinCondition>(),
                   TimeLimit = 42,
                   MoveLimit = 51
               };
    }

    public static GameLogic GenerateRandomGameLogic()
    {
        GameObject obj = new GameObject();

        // The object is deactivated before the component is added, so GameLogic's Awake waits
        // until the object is activated.
        obj.active = false;
        GameLogic gameLogic = obj.AddComponent<GameLogic>();
        gameLogic.score = UnityEngine.Random.Range(0, 1000000);
        return gameLogic;
    }

    public static GiftResponse GetRandomGiftResonse(List<GiftResponse> gifts)
    {
        // An empty list throws, as Range(0, 0) yields index 0.
        return gifts[UnityEngine.Random.Range(0, gifts.Count)];
    }

    public static List<GiftResponse> GetRandomGifts()
    {
        List<GiftResponse> giftResponses = new List<GiftResponse>();
        for (int i = 0; i < 10; i++)
        {
            // Ten gifts with ids and senders a0–a9. Uids come from only seven values, so several
            // gifts share one.
            giftResponses.Add(new GiftResponse()
                              {
                                  id = "a" + i,
                                  sender = "a" + i,
                                  data = "Privet, obormot!",
                                  uid = "uid" + UnityEngine.Random.Range(0, 7)
                              });
        }

        return giftResponses;
    }

    public static void OnLoginFailed(String s)
    {
        Debug.Log("OnLoginFailed:" + s);
    }

    public static void OnLoadFromBackup()
    {
        Debug.Log("OnLoadFromBackup");
    }

    public static void OnFriendsReceived()
    {
        Debug.Log("OnFriendsReceived");
    }

    public static void OnPaymentSystemInit()
    {
        Debug.Log("OnPaymentSystemInit");
    }

    public static void SyncAllLoginButtons()
    {
        Debug.Log("SyncAllLoginButtons");
    }

    public static void ShowGiftsAndBonusesPopup()
    {
        Debug.Log("ShowGiftsAndBonusesPopup");

    }

    public static void OnConnectionFailed(string errorMessage)
    {
        Debug.Log("OnConnectionFailed:" + errorMessage);

        // With fake friends enabled, a connection failure and ready progress both sync the
        // generated friend list.
        if (GlobalSetup.fakeFriends)
        {
            The.paymentService.SyncFriends(FriendsTest.GetSyncFriendsString());
        }
    }

    public static void OnProgressReady()
    {
        Debug.Log("OnProgressReady");
        if (GlobalSetup.fakeFriends)
        {
            The.paymentService.SyncFriends(FriendsTest.GetSyncFriendsString());
        }
    }
}
