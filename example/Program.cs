/*
 * Drives the GUI end to end: it hooks a language-change log, builds the scene, adds three lives,
 * spawns colored text and shows the progress bar, then steps five 0.1 s frames while raising
 * progress. Afterwards it opens the life popup, logs the camera, sizes, lives label and progress,
 * and closes the first popup found.
 */
using System;
using UnityEngine;

/// <summary>
/// Starts the GUI scene, steps a few frames and prints what the GUI ended with.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GuiBase.onLanguageChange += () => Debug.Log("Language: " + Localization.language);
        GuiBasePrefabs prefabs = GuiScene.Build();
        Wealth.Add(WealthType.LIVES, 3, "start");
        GuiBase.SpawnColoredText(new Vector3(0.1f, 0.2f), 25, 0xffcc00, 2);
        GuiBase.ShowProgress();
        for (int frame = 0; frame < 5; frame++)
        {
            Engine.Step(0.1f);
            // frame / 4f gives 0, 0.25, 0.5, 0.75 and 1, so progress ends full.
            GuiBase.SetProgress(frame / 4f);
        }
        GuiBase.ShowLifeAndVipPopup(() => Debug.Log("Life popup closed"));
        Debug.Log("GUI camera: " + GuiBase.GuiCamera.name + ", UI root at " + prefabs.uiRoot2D.transform.localPosition);
        Debug.Log("Resize koef: " + GuiBase.GetResizeKoef() + ", UI root " + GuiBase.GetUIRootWidth() + "x" + GuiBase.GetUIRootHeight());
        Debug.Log("Lives counter: " + ((ResourceCounter) UnityEngine.Object.FindObjectsOfType(typeof (ResourceCounter))[0]).GetComponent<UILabel>().text);
        Debug.Log("Progress: " + prefabs.smallProgressBar.value + ", popup shown: " + IngamePopup.PopupsShown());
        IngamePopup popup = (IngamePopup) UnityEngine.Object.FindObjectsOfType(typeof (IngamePopup))[0];
        Debug.Log("Closing " + popup.name);
        popup.Close();
    }
}
