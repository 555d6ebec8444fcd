/*
 * Checks the random test-data generators and the callback handlers of GuiTestUtils. Range checks
 * are sampled 100 times and the gift pick 300 times, so a rare out-of-range value or an
 * unreachable entry would show up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class TestDataTests : SceneTest
{
    [Fact]
    public void GeneratorsStayInTheirRanges()
    {
        // Generated monster lists never contain Wall, spell lists never contain None, and daily
        // bonus days stay within 0 to 6.
        for (int i = 0; i < 100; i++)
        {
            Assert.DoesNotContain(MonsterKind.Wall, GuiTestUtils.GetRandomMonsterList());
            Assert.DoesNotContain(SpellKind.None, GuiTestUtils.GetRandomSpellList());
            Assert.InRange(GuiTestUtils.GetRandomBonus(BonusType.Daily).day, 0, 6);
        }
        // The campaign keys match the enum names in declaration order, the dev level has index 12,
        // and each serial is one more than the one before.
        Assert.Equal(Enum.GetNames(typeof (Campaign)), GuiTestUtils.GetRandomCampaigns().Keys);
        Assert.Equal(12, GuiTestUtils.GetDevLevel().Index);
        Assert.Contains(" ", GuiTestUtils.GenerateRandomFullName());
        int serial = GuiTestUtils.GenerateTestArtifactSerial();
        Assert.Equal(serial + 1, GuiTestUtils.GenerateTestArtifactSerial());
    }

    [Fact]
    public void RandomGiftCanBeTheLast()
    {
        List<GiftResponse> gifts = GuiTestUtils.GetRandomGifts();
        // At least one of 300 picks must be the gift at index 9.
        Assert.Contains(Enumerable.Range(0, 300).Select(i => GuiTestUtils.GetRandomGiftResonse(gifts)), gift => gift == gifts[9]);
    }

    [Fact]
    public void GeneratedGameLogicDoesNotRegister()
    {
        // Clearing the static first shows that generating a game logic does not store it there.
        The.gameLogic = null;
        Assert.InRange(GuiTestUtils.GenerateRandomGameLogic().score, 0, 999999);
        Assert.Null(The.gameLogic);
    }

    [Fact]
    public void CallbacksLogAndHandOnFakeFriendsOnlyWhenSet()
    {
        // The failure callbacks log their name and argument, and only OnProgressReady with the
        // flag on adds fake friends: three of them, the first with uid fake0.
        The.paymentService.friends.Clear();
        Assert.Contains("OnConnectionFailed:down", Log(() => GuiTestUtils.OnConnectionFailed("down")));
        Assert.Contains("OnLoginFailed:no", Log(() => GuiTestUtils.OnLoginFailed("no")));
        Assert.Empty(The.paymentService.friends);
        GlobalSetup.fakeFriends = true;
        GuiTestUtils.OnProgressReady();
        Assert.Equal(3, The.paymentService.friends.Count);
        Assert.Equal("fake0", The.paymentService.friends[0].uid);
    }
}
