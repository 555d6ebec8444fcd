/*
 * Gives each test a fresh GUI scene and default static settings, because xUnit constructs the
 * class anew for every test and so runs this constructor before each one. The assembly attribute
 * stops tests from running in parallel over that shared static state. Find queries the scene for
 * components, and Log captures console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Resets the static state that the tests set, then loads the GUI scene as example/ does.
/// </summary>
public abstract class SceneTest
{
    protected GuiBasePrefabs prefabs;

    protected SceneTest()
    {
        The.progress = null;
        Wealth.premiumAccount = false;
        GlobalSetup.allowScreenShots = GlobalSetup.fakeFriends = false;
        GlobalSetup.vipEnabled = true;
        GuiBase.shownGiftPopupsList.Clear();
        GuiBase.ResourceListeners.Clear();
        GuiBase.onLanguageChange = null;
        // Adding the negative of the current count brings lives to 0 through the normal wealth
        // path.
        Wealth.Add(WealthType.LIVES, -Wealth.Get(WealthType.LIVES), "reset");
        Screen.SetResolution(1280, 720, false);
        Localization.language = "English";
        // Resolution and language are set before Build, so the scene starts at 1280x720 in
        // English.
        prefabs = GuiScene.Build();
        GuiBase.ResizeScreen();
    }

    protected static T[] Find<T>()
    {
        return UnityEngine.Object.FindObjectsOfType(typeof (T)).Cast<T>().ToArray();
    }

    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            // The console is restored in finally, so an action that throws does not leave later
            // output captured.
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
