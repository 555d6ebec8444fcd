/*
 * Scene component holding the GUI prefabs and references that GuiBase reads statically. It
 * registers itself on Awake and clears the registration on destroy, after which GuiBase searches
 * the scene again.
 */
using UnityEngine;

public class GuiBasePrefabs : MonoBehaviour {
    public Camera GuiCamera;
    public UIRoot uiRoot2D;
    public Screenshot screenShotPopupPrefab;
    public PreloadScreen preloadScreenPrefab;
    private Screenshot screenShotPopup;
    public TextAnimation floatingTextRedPrefab;
    public TextAnimation floatingTextPrefab;

    public UIProgressBar smallProgressBarPrefab;
    internal UIProgressBar smallProgressBar;
    internal bool smallProgressBarShown;

    void OnDestroy() {
        GuiBase.GuiPrefabs = null;
    }

    /// <summary>
    /// Also called lazily from the GuiBase.GuiCamera getter. Without a camera assigned it does
    /// nothing, leaving GuiBase's camera null.
    /// </summary>
    internal void ManualAwake() {
        if (GuiCamera == null) {
            return;
        }
        uiRoot2D.transform.localPosition = new Vector3(10000, 10000, 10000);
        // Для того, чтобы текст исчезал при пропадении попапа
        GuiBase.ResetFloatingTextList();
        // Для того, чтоыб особый вариант загрузочного экрана не ждал шрифтов
        PreloadScreen.prefab = preloadScreenPrefab;

        GuiBase.GuiCamera = GuiCamera;

        UpdateLanguage();
    }

    void Awake() {
        GuiBase.GuiPrefabs = this;
        ManualAwake();
    }

	// Update is called once per frame
	void Update () {
	    // ScrollLock requests a screenshot, subject to the allowScreenShots check in
	    // TakeScreenshot.
	    if (Utils.GetKeyDown(KeyCode.ScrollLock))
	    {
	        TakeScreenshot();
	    }

	}

    internal void TakeScreenshot()
    {
        if (GlobalSetup.allowScreenShots)
        {

        // The popup is created once under the popup parent and reused for later screenshots.
        if (screenShotPopup == null)
        {
            screenShotPopup =
                NGUITools.AddChild(GuiBase.GetPopupParent(), screenShotPopupPrefab.gameObject).GetComponent
                                                                                               <Screenshot>();
        }
        screenShotPopup.StartScreenshot();

    }
    }

    public void ManualUpdate() {
        
    }

    public void UpdateLanguage()
    {
        // Raising is skipped when nothing has subscribed.
        if (GuiBase.onLanguageChange != null)
        {
            GuiBase.onLanguageChange();
        }
    }
}
