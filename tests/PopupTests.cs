/*
 * Checks popup flow through GuiBase: queuing, opening by PopupKind with a close callback, choosing
 * between the life and VIP popups, one gift popup per gift type, and how resource counters follow
 * wealth changes. SceneTest clears the shown-gift list and the resource listeners and sets lives
 * to 0 before each test, and the counts and texts here rely on that.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PopupTests : SceneTest
{
    [Fact]
    public void QueuedPopupWaitsUntilTheShownOneCloses()
    {
        // The second queued popup is held back until the one shown first is closed.
        GuiBase.AddPopupQueue(() => RateGamePopup.ShowPopup());
        GuiBase.AddPopupQueue(() => NoAdsPopup.ShowPopup());
        Assert.Empty(Find<NoAdsPopup>());
        Assert.Single(Find<RateGamePopup>()).Close();
        Assert.Empty(Find<RateGamePopup>());
        Assert.Single(Find<NoAdsPopup>());
    }

    [Fact]
    public void PopupByKindShowsAndRunsOnCloseWhenClosed()
    {
        bool closed = false;
        IntegrationCallbacks.ShowPopup(PopupKind.VipPopup, () => closed = true);
        Assert.Single(Find<VipPopup>()).Close();
        Assert.True(closed);
        // An undefined kind is only written to the console; no exception escapes.
        Assert.Contains("Unknown popup 99", Log(() => GuiBase.ShowPopup((PopupKind) 99)));
    }

    [Fact]
    public void LifeAndVipPopupFollowsWealthAndSetup()
    {
        // Each call runs under changed conditions: a VIP gets a small note, a non-VIP gets the
        // combined popup, disabling VIP gives the life popup, and full lives give the VIP popup.
        Wealth.premiumAccount = true;
        GuiBase.ShowLifeAndVipPopup();
        Assert.Equal("You are already a VIP", Assert.Single(Find<SmallItemPopup>()).text);
        Wealth.premiumAccount = false;
        GuiBase.ShowLifeAndVipPopup();
        Assert.Single(Find<LifeAndPremiumPopup>());
        GlobalSetup.vipEnabled = false;
        GuiBase.ShowLifeAndVipPopup();
        Assert.Single(Find<LifePopup>());
        Wealth.Add(WealthType.LIVES, RubySetup.MaxLives, "full");
        GuiBase.ShowLifeAndVipPopup();
        Assert.Single(Find<VipPopup>());
    }

    [Fact]
    public void GiftPopupsShowOnceForEachType()
    {
        List<GiftResponse> gifts = GuiTestUtils.GetRandomGifts();
        // LIFE comes twice, but the repeat adds no popup, so each asserted popup type appears
        // exactly once.
        foreach (GiftType type in new[] { GiftType.LIFE, GiftType.GIFT, GiftType.MESSAGE, GiftType.LIFE })
        {
            GuiBase.GiftResponsePopups(new GiftResponse { type = type, data = "Hi" }, gifts, null);
        }
        Assert.Same(gifts, Assert.Single(Find<ReceivedGiftPopup>()).gifts);
        Assert.Single(Find<RequestGiftPopup>());
        Assert.Equal("Hi", Assert.Single(Find<ConfirmPopup>()).text);
    }

    [Fact]
    public void ResourceCounterShowsTheNewAmount()
    {
        // Lives start at 0, so adding 3 shows 3 on the scene's only counter.
        Wealth.Add(WealthType.LIVES, 3, "bought");
        Assert.Equal("3", Assert.Single(Find<ResourceCounter>()).GetComponent<UILabel>().text);
    }

    [Fact]
    public void OnlyEnabledListenersOfTheChangedKindUpdate()
    {
        ResourceCounter lives = Assert.Single(Find<ResourceCounter>());
        GameObject goldObject = new GameObject("Gold");
        UILabel gold = goldObject.AddComponent<UILabel>();
        goldObject.AddComponent<ResourceCounter>().resourceType = ResourceType.Gold;
        // A lives change leaves the gold counter's label empty, and the disabled lives counter
        // keeps 2; UpdateAllResourceListeners then refreshes gold to its current amount.
        Wealth.Add(WealthType.LIVES, 2, "gift");
        Assert.Equal("", gold.text);
        lives.gameObject.SetActive(false);
        Wealth.Add(WealthType.LIVES, 1, "gift");
        Assert.Equal("2", lives.GetComponent<UILabel>().text);
        GuiBase.UpdateAllResourceListeners();
        Assert.Equal(Wealth.Get(WealthType.GOLD).ToString(), gold.text);
    }

    [Fact]
    public void MessagePopupLogsItsNote()
    {
        // Here MessagePopup only writes a note to the console.
        Assert.Contains("Here will be popup", Log(() => GuiBase.MessagePopup(new FriendInfo())));
    }
}
