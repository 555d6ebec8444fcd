/*
 * Creates the GUI's scene objects while Engine is loading, so none of them gets Awake before
 * Engine.Awake at the end: a tagged main camera, a UI root holding a GUI camera, a button collider
 * and a lives counter, and a ScreenManager. Popup prefabs are registered in Resources.prefabs by
 * path. A GuiBasePrefabs holder is then filled with the scene objects and new prefabs and
 * returned.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part: builds the GUI scene with blank placeholder prefabs and runs its Awake.
/// </summary>
public static class GuiScene
{
    public static GuiBasePrefabs Build()
    {
        Engine.NewScene();
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        UIRoot uiRoot = new GameObject("UI Root").AddComponent<UIRoot>();
        Camera guiCamera = Child(uiRoot, "GUI Camera").AddComponent<Camera>();
        // Camera height is 2 × orthographicSize, so 2 world units; at the 1280x720 default screen
        // the width is 2 × 1280 / 720 ≈ 3.56.
        guiCamera.orthographicSize = 1f;
        Child(uiRoot, "Button").AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1f);
        GameObject lives = Child(uiRoot, "Lives");
        lives.AddComponent<UILabel>();
        lives.AddComponent<ResourceCounter>().resourceType = ResourceType.Lives;
        new GameObject("Screen").AddComponent<ScreenManager>();

        Resources.prefabs["ui/UIRoot"] = Engine.Prefab("UIRoot", typeof (UIRoot));
        // Keys are ui/popups/ plus the class name, the path IngamePopup.LoadPrefab loads from.
        foreach (Type popup in typeof (IngamePopup).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof (IngamePopup)) && !type.IsAbstract))
        {
            Resources.prefabs["ui/popups/" + popup.Name] = Engine.Prefab(popup.Name, popup);
        }

        GuiBasePrefabs prefabs = new GameObject("GUI").AddComponent<GuiBasePrefabs>();
        prefabs.GuiCamera = guiCamera;
        prefabs.uiRoot2D = uiRoot;
        prefabs.screenShotPopupPrefab = Engine.Prefab("Screenshot", typeof (Screenshot)).GetComponent<Screenshot>();
        prefabs.preloadScreenPrefab = Engine.Prefab("PreloadScreen", typeof (PreloadScreen)).GetComponent<PreloadScreen>();
        prefabs.floatingTextRedPrefab = Engine.Prefab("FloatingTextRed", typeof (UILabel), typeof (TextAnimation)).GetComponent<TextAnimation>();
        prefabs.floatingTextPrefab = Engine.Prefab("FloatingText", typeof (UILabel), typeof (TextAnimation)).GetComponent<TextAnimation>();
        prefabs.smallProgressBarPrefab = Engine.Prefab("SmallProgressBar", typeof (UIProgressBar)).GetComponent<UIProgressBar>();
        // Only now do the woken components see every reference assigned above.
        Engine.Awake();
        return prefabs;
    }

    static GameObject Child(UIRoot uiRoot, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = uiRoot.transform;
        return child;
    }
}
