/*
 * Checks how ShowDifficultySelectorOrLoadLevel and ShowReplayThisLevelPopup choose between the
 * difficulty selector, loading the menu, the campaign unlock popup, a confirm message and the
 * campaign selection screen. The choice depends on the Forest campaign's progress. SetProgress
 * installs fresh progress whose highest unlocked index is 2.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests : SceneTest
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this flag starts false each time; the
    /// callbacks set it to show whether the after-show action ran.
    /// </summary>
    bool afterShow;

    static LevelConfig Level(int index)
    {
        return CampaignConfig.GetCampaign(Campaign.Forest).GetLevelByIndex(index);
    }

    static void SetProgress(bool unlocked)
    {
        // A new Progress replaces the null that the constructor leaves, and only its Forest entry
        // is filled.
        The.progress = new Progress();
        The.progress.campaigns[Campaign.Forest] = new CampaignProgress { maxUnlockedLevelIndex = 2, unlocked = unlocked };
    }

    [Fact]
    public void UnlockedCampaignOpensTheSelectorOnThatLevel()
    {
        SetProgress(true);
        // With the campaign unlocked, the selector opens on the requested level and the callback
        // runs.
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(1), () => afterShow = true);
        Assert.Equal(WinCondition.Moves, Assert.Single(Find<DifficultySelectorPopup>()).level.WinCondition);
        Assert.True(afterShow);
    }

    [Fact]
    public void NoProgressLoadsTheMenuWithTheLoadingScreen()
    {
        // SceneTest leaves progress null, so no selector opens: the menu scene loads behind a
        // loading screen and the callback is not run.
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(0), () => afterShow = true);
        Assert.Single(Find<PreloadScreen>());
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.False(afterShow);
    }

    [Fact]
    public void UnlockPopupReopensTheLevelOnlyOnceTheCampaignIsUnlocked()
    {
        SetProgress(false);
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(0));
        // Closing the unlock popup while the campaign is still locked opens nothing; in the second
        // attempt the campaign is unlocked before closing, so the close opens the selector.
        Assert.Single(Find<CampaignUnlockPopup>()).Close();
        Assert.Empty(Find<DifficultySelectorPopup>());
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(0));
        The.progress.campaigns[Campaign.Forest].unlocked = true;
        Assert.Single(Find<CampaignUnlockPopup>()).Close();
        Assert.Single(Find<DifficultySelectorPopup>());
    }

    [Fact]
    public void LockedCampaignWithoutUnlockPopupIsConfirmed()
    {
        // Without the unlock popup prefab, the lock is reported in a confirm popup whose text
        // carries the reason.
        Resources.prefabs.Remove("ui/popups/CampaignUnlockPopup");
        SetProgress(false);
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(0));
        Assert.Equal("Campaign Forest is locked: Max level index: 2", Assert.Single(Find<ConfirmPopup>()).text);
        // With no Forest entry the reason changes; Contains is used because the first confirm
        // popup is still in the scene.
        The.progress.campaigns.Clear();
        GuiBase.ShowDifficultySelectorOrLoadLevel(Level(0));
        Assert.Contains(Find<ConfirmPopup>(), popup => popup.text == "Campaign Forest is locked: No progress for campaign");
    }

    [Fact]
    public void ReplayOpensTheLevelOrCampaignSelection()
    {
        SetProgress(true);
        // Index 2 is within the unlocked range and opens the selector, while index 9 lies beyond
        // it and shows the campaign selection screen, and the callback still runs.
        GuiBase.ShowReplayThisLevelPopup(new CampaignLevelIndex { campaign = Campaign.Forest, levelIndex = 2 });
        Assert.Equal(2, Assert.Single(Find<DifficultySelectorPopup>()).level.Index);
        GuiBase.ShowReplayThisLevelPopup(new CampaignLevelIndex { campaign = Campaign.Forest, levelIndex = 9 }, () => afterShow = true);
        Assert.Single(Find<CampaignSelectionScreen>());
        Assert.True(afterShow);

        // With progress null and a GameLogic in the scene, index 0 opens a selector on level index
        // 12, and index 3 opens a second selection screen beside the first.
        The.progress = null;
        new GameObject("Game").AddComponent<GameLogic>();
        afterShow = false;
        GuiBase.ShowReplayThisLevelPopup(new CampaignLevelIndex { levelIndex = 0 }, () => afterShow = true);
        Assert.Contains(Find<DifficultySelectorPopup>(), popup => popup.level.Index == 12);
        Assert.True(afterShow);
        GuiBase.ShowReplayThisLevelPopup(new CampaignLevelIndex { levelIndex = 3 });
        Assert.Equal(2, Find<CampaignSelectionScreen>().Length);
    }
}
