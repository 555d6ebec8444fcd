/*
 * Checks the static GUI helpers of GuiBase against a scene that SceneTest rebuilds before each
 * test. The areas covered are registration of camera and prefabs, language-change notification,
 * screen scaling, UIRoot creation, floating texts and their pool, point conversion, the progress
 * bar, screenshots and the saved shortcuts setting. Each test starts at 1280x720, so the expected
 * scale values are ratios to a 1280 width; for example, 1920 / 1280 = 1.5.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GuiTests : SceneTest
{
    [Fact]
    public void StartRegistersTheSceneAndSearchesItAfterOnDestroy()
    {
        // The counter is set before Build so that the one notification expected while the scene
        // starts up can be counted; assigning with = drops any earlier subscriber.
        int told = 0;
        GuiBase.onLanguageChange = () => told++;
        // This builds the scene again over the one the constructor made, and the asserts show that
        // the newest build takes over the static camera, prefabs and preload prefab.
        prefabs = GuiScene.Build();
        Assert.Same(prefabs.GuiCamera, GuiBase.GuiCamera);
        Assert.Same(prefabs, GuiBase.GuiPrefabs);
        Assert.Equal(10000f, prefabs.uiRoot2D.transform.localPosition.x);
        Assert.Same(prefabs.preloadScreenPrefab, PreloadScreen.prefab);
        Assert.Equal(1, told);

        // A second prefabs component becomes the registered one; once it is destroyed,
        // registration falls back to the remaining first build.
        GuiBasePrefabs second = new GameObject("GUI 2").AddComponent<GuiBasePrefabs>();
        Assert.Same(second, GuiBase.GuiPrefabs);
        UnityEngine.Object.Destroy(second.gameObject);
        Assert.Same(prefabs, GuiBase.GuiPrefabs);
    }

    [Fact]
    public void LanguageChangeTellsSubscribersAndLocalizes()
    {
        string seen = null;
        // The handler is added with += so that it reads the localized text at notification time,
        // after the switch has taken effect.
        GuiBase.onLanguageChange += () => seen = Localization.Get("AlreadyVip");
        LanguageUtils.SetLanguage("Russian");
        Assert.Equal("Вы уже VIP", seen);
    }

    [Fact]
    public void ScalingFollowsScreenAndRoot()
    {
        // At 1920x1080 the GUI matrix scales both axes by 1920 / 1280 = 1.5, while the UI root
        // still reports a width of 1280.
        Screen.SetResolution(1920, 1080, false);
        GuiBase.ResizeScreen();
        GuiBase.SetGuiMatrix();
        Assert.Equal(1.5f, GUI.matrix.m00);
        Assert.Equal(1.5f, GUI.matrix.m11);
        Assert.Equal(1280f, GuiBase.GetUIRootWidth());
        // 1080 / 1280 = 0.84375, which is checked to two decimals, and no ResizeScreen call is
        // made before reading it.
        Screen.SetResolution(1080, 1080, false);
        Assert.Equal(0.84f, GuiBase.GetResizeKoef(), 2);
        // An odd width of 1081 is expected to give 541, which is the half rounded up rather than
        // 540.
        Screen.SetResolution(1081, 720, false);
        Assert.Equal(541, GuiBase.ScreenWidthDiv2);
    }

    [Fact]
    public void UIRootIsAddedOnlyWhenTheSceneHasNone()
    {
        // The built scene already has a root, so this call must not add a second one.
        GuiBase.CheckOrAddUIRoot();
        Assert.Same(prefabs.uiRoot2D, Assert.Single(Find<UIRoot>()));
        UnityEngine.Object.Destroy(prefabs.uiRoot2D.gameObject);
        // After the root is destroyed, two calls must still leave exactly one root, and it is
        // named !UIRoot.
        GuiBase.CheckOrAddUIRoot();
        GuiBase.CheckOrAddUIRoot();
        Assert.Equal("!UIRoot", Assert.Single(Find<UIRoot>()).name);
    }

    [Fact]
    public void ColoredTextShowsAndBigTextFinishesAfterItsDuration()
    {
        // 0xff0000 gives a red component of 1, and a multiplier of 3 is appended after the amount
        // as a tinted x3 tag.
        TextAnimation colored = GuiBase.SpawnColoredText(new Vector3(1f, 2f), 25, 0xff0000, 3);
        Assert.Equal("25 [ffffffaa]x3[-]", colored.GetComponent<UILabel>().text);
        Assert.Equal(1f, colored.GetComponent<UILabel>().color.r);
        bool finished = false;
        TextAnimation big = GuiBase.SpawnBigText("GO", () => finished = true);
        // The big text has not finished after 0.6 s but has after 1.2 s, and by then its object is
        // inactive.
        Engine.Step(0.6f);
        Assert.False(finished);
        Engine.Step(0.6f);
        Assert.True(finished);
        Assert.False(big.gameObject.active);
    }

    [Fact]
    public void FloatingTextPoolReusesTheOldest()
    {
        // Twenty-four spawns give distinct objects and the twenty-fifth hands back the first, so
        // the pool holds 24 texts.
        TextAnimation oldest = GuiBase.SpawnColoredText(Vector3.zero, 1, 0);
        for (int i = 1; i < 24; i++)
        {
            Assert.NotSame(oldest, GuiBase.SpawnColoredText(Vector3.zero, 1, 0));
        }
        Assert.Same(oldest, GuiBase.SpawnColoredText(Vector3.zero, 1, 0));
    }

    [Fact]
    public void PointsPassBothCamerasAndRaysHitGuiColliders()
    {
        // SetPosition followed by FromUIPositionToWorld must return the same world point to within
        // two decimals.
        Vector2 world = GuiBase.FromUIPositionToWorld(GuiBase.SetPosition(new Vector2(2f, 1f)));
        Assert.Equal(2f, world.x, 2);
        Assert.Equal(1f, world.y, 2);
        Assert.Equal(360f, GuiBase.GetUIPositionFromCameraWorldPosition(new Vector2(0f, 5f)).y, 3);
        // The screen centre (640, 360) lands on a GUI element, while x = 100 on the same row does
        // not.
        Assert.True(GuiBase.IsOnGuiElement(new Vector3(640f, 360f)));
        Assert.False(GuiBase.IsOnGuiElement(new Vector3(100f, 360f)));
    }

    [Fact]
    public void ProgressBarIsMadeOnceFadesInAndHides()
    {
        // The first SetProgress creates the small bar stored on the prefabs, and after 0.1 s its
        // alpha fade is a third of the way in.
        GuiBase.SetProgress(0.5f);
        UIProgressBar bar = prefabs.smallProgressBar;
        Assert.Equal(0.5f, bar.value);
        Engine.Step(0.1f);
        Assert.Equal(1f / 3f, bar.GetComponent<TweenAlpha>().value, 3);
        // While the bar is hidden, SetProgress keeps the value at 0.5; ShowProgress then reuses
        // the same single bar and restarts its fade from 0.
        GuiBase.HideProgress();
        Assert.False(bar.gameObject.active);
        GuiBase.SetProgress(0.8f);
        Assert.Equal(0.5f, bar.value);
        GuiBase.ShowProgress();
        Assert.Same(bar, Assert.Single(Find<UIProgressBar>()));
        Assert.Equal(0f, bar.GetComponent<TweenAlpha>().value);
    }

    [Fact]
    public void ScrollLockTakesAScreenshotOnlyWhenAllowed()
    {
        // Earlier screenshots are deleted so that the counts only see files made here; the first
        // press must create none because SceneTest turns screenshots off.
        Array.ForEach(Directory.GetFiles(".", "Screenshot_*.png"), File.Delete);
        Engine.Press(KeyCode.ScrollLock);
        Engine.Step(0.1f);
        Assert.Empty(Directory.GetFiles(".", "Screenshot_*.png"));
        GlobalSetup.allowScreenShots = true;
        Engine.Press(KeyCode.ScrollLock);
        Engine.Step(0.1f);
        Assert.Single(Directory.GetFiles(".", "Screenshot_*.png"));
    }

    [Fact]
    public void ShortcutsSettingIsSaved()
    {
        // The setting defaults to true and is written to PlayerPrefs.txt beside the test binaries;
        // setting it back to true keeps later tests on the default.
        Assert.True(GuiBase.ShowShortcuts);
        GuiBase.ShowShortcuts = false;
        Assert.False(GuiBase.ShowShortcuts);
        Assert.Contains("ShowShortcuts=0", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt")));
        GuiBase.ShowShortcuts = true;
    }
}
