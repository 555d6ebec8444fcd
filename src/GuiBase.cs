/*
 * Shared static GUI layer. It finds the scene's GuiBasePrefabs component, or takes the one that
 * registers itself, and gets the GUI camera and the 2D UIRoot from it. A resize factor compares
 * the screen with that root's manual size, and it drives the conversions between main-camera and
 * UI coordinates and the IMGUI matrix. On top of this sit popup routing (campaign/difficulty,
 * lives and VIP, gifts, a one-at-a-time popup queue), a capped pool of floating texts, a lazily
 * created small progress bar and a listener list refreshed on resource changes. The static
 * constructor hooks the language and popup callbacks of other modules to this class on first use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuiBase {
    private static Camera guiCamera;
    /// <summary>
    /// Ratio of screen size to the UIRoot manual size, kept by UpdateResizeKoef. It starts at 1, so
    /// conversions and the IMGUI matrix are unscaled until it is first computed.
    /// </summary>
    private static float resizeKoef = 1f;
    internal bool pauseOnNGui = true;
    internal static float mainCameraHeight = 1f;
    public static ScreenManager screenManager;
    /// <summary>
    /// Pending popup actions. The head runs first and is removed only after it has been invoked, so
    /// something must call RunPopupQueue again to show the next entry.
    /// </summary>
    static List<Action> PopupQueue = new List<Action>();

    /// <summary>
    /// Runs once before the first use of any GuiBase member, so the LanguageUtils and
    /// IntegrationCallbacks hooks point here only after GuiBase has been touched.
    /// </summary>
    static GuiBase()
    {
        LanguageUtils.UpdateLanguageCallback = UpdateLanguage;
        IntegrationCallbacks.ShowPopup = ShowPopup;
    }

    private static GuiBasePrefabs guiPrefabs;
    internal static string duelFriendUid;
    internal static string duelInvitationFriendUid;

    public static Camera GuiCamera
    {
        // Lazy: with no camera stored yet, ManualAwake on the prefabs component assigns it through
        // the setter. If that component has no camera set, ManualAwake returns early and null
        // comes back.
        get
        {
            if (guiCamera == null && GuiPrefabs != null)
            {
                GuiPrefabs.ManualAwake();
            }

            return guiCamera;
        }
        set { guiCamera = value; }
    }

    protected internal static UIRoot UIRoot2D
    {
        // Null when no GuiBasePrefabs can be found, which makes GetPopupParent return null as
        // well.
        get { return GuiPrefabs != null ? GuiPrefabs.uiRoot2D : null;}
    }


    internal static bool ShowShortcuts
    {
        // A missing key defaults to 1, so shortcuts are on until turned off. The setter saves at
        // once, so the choice is written to storage immediately.
        get { return PlayerPrefs.GetInt("ShowShortcuts", 1) != 0; }
        set
        {
            PlayerPrefs.SetInt("ShowShortcuts", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    internal static int ScreenWidthDiv2
    {
        // Rounds up for odd sizes: a width of 1081 gives 541, while ScreenWidthDiv2Float gives
        // 540.5.
        get { return (int) Mathf.Ceil(Screen.width*1f/2f); }
    }

    internal static int ScreenHeightDiv2
    {
        get { return (int)Mathf.Ceil(Screen.height * 1f / 2f); }
    }

    internal static float ScreenWidthDiv2Float
    {
        get { return Screen.width*1f/2f; }
    }

    internal static float ScreenHeightDiv2Float
    {
        get { return Screen.height*1f/2f; }
    }

    public delegate void OnLanguageChange();
    public static OnLanguageChange onLanguageChange;
    internal static DifficultySelectorPopup DifficultySelectorPopup;
    internal static BuyScreenNew paymentWindow;

    /// <summary>
    /// Forwards to the prefabs component, which raises onLanguageChange for its subscribers.
    /// </summary>
    public static void UpdateLanguage()
    {

        GuiPrefabs.UpdateLanguage();
    }

    /// <summary>
    /// Makes sure the scene has a UIRoot. If none is found, the ui/UIRoot prefab is loaded from
    /// Resources and instantiated at the scene root as "!UIRoot". If one or more exist, the scene
    /// is left untouched.
    /// </summary>
    public static void CheckOrAddUIRoot()
    {
        List<UIRoot> uiRoots = new List<UIRoot>();
        foreach (UIRoot uiRoot in UnityEngine.Object.FindObjectsOfType(typeof (UIRoot)))
        {
            uiRoots.Add(uiRoot);
        }
        if (uiRoots.Count == 0)
        {

            GameObject uiRootPrefab = Resources.Load("ui/UIRoot") as GameObject;
            Transform UIRootGo = NGUITools.AddChild(null, uiRootPrefab).transform;
            UIRootGo.name = "!UIRoot";
        }
        else
        {
            //Все, все хорошо
        }

    }

    internal static GuiBasePrefabs GuiPrefabs
    {
        get
        {
            // Searches the scene only while the cached reference is null. The loop assigns every
            // match, so with several components the last one returned wins, and with none the
            // result stays null.
            if (guiPrefabs == null)
            {
                //не нашли через static, пробуем найти в сцене
                // ReSharper disable LoopCanBeConvertedToQuery
                foreach (GuiBasePrefabs guiBasePrefabs in UnityEngine.Object.FindObjectsOfType(typeof (GuiBasePrefabs)))
                // ReSharper restore LoopCanBeConvertedToQuery
                {
                    GuiPrefabs = guiBasePrefabs;
                }
            }
            return guiPrefabs;
        }
        set { guiPrefabs = value; }
    }

    void Awake()
    {
        ResizeScreen();


    }

    public static void ResizeScreen()
    {
        // An assigned ScreenManager takes over resizing; otherwise only the factor is recomputed.
        if (screenManager != null)
        {
            screenManager.ResizeScreen();
        }
        else
        {
            UpdateResizeKoef();
        }
    }

    internal static void UpdateResizeKoef()
    {
        float minimumWidth = GetMinimalWidth();
        float minimumHeight = GetMinimalHeight();

        // Takes the smaller ratio so the whole manual-size layout fits. A 1920×1080 screen with a
        // 1024×768 root gives min(1.875, 1.406) = 1.406.
        resizeKoef = Math.Min(Screen.width/minimumWidth, Screen.height/minimumHeight);
    }

    internal static float GetResizeKoef()
    {
        // Recomputes on every call, so the result follows the current screen size rather than the
        // cached value.
        UpdateResizeKoef();
        return resizeKoef;
    }

    public static void AddPopupQueue(Action showPopupAction)
    {
        if (showPopupAction != null)
        {
            PopupQueue.Add(showPopupAction);
        }
        // Count == 1 means the queue was empty before this add. So only the first queued action
        // starts at once, and only when no IngamePopup is showing. A null action still re-checks a
        // lone pending entry.
        if (PopupQueue != null && PopupQueue.Count == 1 &&
            !IngamePopup.PopupsShown()) //очередь попапчиков пустая, можно добавить первого
        {
            RunPopupQueue();
        }
    }

    public static void RunPopupQueue()
    {
        if (PopupQueue != null && PopupQueue.Count > 0)
        {

            // Invokes before removing, so the queue still counts the running action. An
            // AddPopupQueue call from inside it sees a Count of at least 2 and starts nothing.
            PopupQueue[0].Invoke();
            PopupQueue.RemoveAt(0);
        }
    }


    public static void SetGuiMatrix()
    {
        // Scales IMGUI drawing equally in x and y by the cached factor, so it reflects the screen
        // only as of the last ResizeScreen or GetResizeKoef.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeKoef, resizeKoef, 1f));
    }

    public static void TakeScreenshot()
    {
        guiPrefabs.TakeScreenshot();
    }

    /// <summary>
    /// Without loaded progress, the menu scene is loaded instead. Otherwise the campaign's unlock
    /// state chooses between the difficulty selector, an unlock popup or a plain locked message.
    /// afterShowPopup runs only when one of those was actually shown.
    /// </summary>
    public static void ShowDifficultySelectorOrLoadLevel(LevelConfig currentLevelConfig, Action afterShowPopup = null)
    {
        bool popupShow = false;
        // A null level config leaves the target as Campaign.None, and that campaign's unlock state
        // then decides the branch.
        Campaign targetCampaign = Campaign.None;
        if (currentLevelConfig != null)
        {
            targetCampaign = currentLevelConfig.Campaign;
        }

        if (The.progress == null)
        {
            ScenesLogic.LoadMenu();
        }
        else
        {
            UnlockState campaignUnlockState = ProgressLogic.GetCampaignUnlockState(targetCampaign);
            if (campaignUnlockState == UnlockState.Unlocked)
            {
                if (DifficultySelectorPopup.ShowPopup(currentLevelConfig))
                {
                    popupShow = true;
                }
            }
            else
            {
                if (campaignUnlockState == UnlockState.RequirementsNotMet)
                {
                    string requirement = string.Empty;
                    CampaignProgress progress = ProgressLogic.GetCampaignProgress(targetCampaign);
                    if (progress != null)
                    {
                        requirement = "Max level index: " + progress.maxUnlockedLevelIndex;
                    }
                    else
                    {
                        requirement = "No progress for campaign";
                    }

                    if (CampaignUnlockPopup.PopupExists())
                    {
                        CampaignUnlockPopup.ShowPopup(
                            targetCampaign,
                            delegate()
                            {
                                // Re-enters only if the campaign is unlocked by the time the
                                // unlock popup calls back. The retry passes no afterShowPopup, so
                                // that callback comes at most once, from the first call.
                                if (ProgressLogic.IsCampaignUnlocked(targetCampaign))
                                {
                                    ShowDifficultySelectorOrLoadLevel(currentLevelConfig);
                                }
                            });
                        popupShow = true;
                    }
                    else
                    {
                        // Used when no unlock popup exists. The message gives the highest unlocked
                        // level index, or says the campaign has no progress record.
                        ConfirmPopup.ShowPopup("Campaign " + targetCampaign + " is locked: " + requirement,
                                               string.Empty,
                                               null);
                        popupShow = true;
                    }
                }
                else
                {
                    // Any unlock state other than Unlocked or RequirementsNotMet shows nothing, so
                    // afterShowPopup is skipped.
                    Debug.LogError("Could not process campaign unlock state: " + campaignUnlockState);
                }
            }
        }

        if (popupShow && afterShowPopup != null)
        {
            afterShowPopup();
        }
    }


    public static void ShowLifeAndVipPopup(Action onClose = null)
    {
        // Checks run in order. Premium players get the already-VIP notice. Others below
        // RubySetup.MaxLives get the life offer, combined with VIP when VIP is enabled and that
        // popup exists. Others with full lives get the VIP offer.
        if (Wealth.IsPremiumAccount())
        {
            SmallItemPopup.ShowPopup("premiumaccount-icon", Localization.Get("AlreadyVip"));
        }
        else if (RubySetup.MaxLives > Wealth.Get(WealthType.LIVES))
        {
            if (GlobalSetup.IsVipEnabled() && LifeAndPremiumPopup.PopupExists())
            {
                LifeAndPremiumPopup.ShowPopup(onClose);
            }
            else
            {
                LifePopup.ShowPopup(onClose);
            }
        }
        else
        {
            VipPopup.ShowPopup(onClose);
        }
    }

    #region IResourseListener functionality (Gold, Ruby, Lives)

    /// <summary>
    /// There is no duplicate check: a listener added twice is updated twice per change, and needs
    /// removing twice.
    /// </summary>
    public static List<IResourcesListener> ResourceListeners = new List<IResourcesListener>();

    public static void AddResourceListener(IResourcesListener resourcesListener)
    {
        ResourceListeners.Add(resourcesListener);
    }

    public static void RemoveResourceListener(IResourcesListener resourcesListener)
    {
        ResourceListeners.Remove(resourcesListener);
    }

    /// <summary>
    ///  Вызывается при получении Wealth.OnResourceUpdated
    /// </summary>
    public static void UpdateResourceListeners(ResourceType resourceType, string comment)
    {
        // Iterates over a copy, so a listener that adds or removes listeners inside
        // UpdateResources does not break the enumeration, which would throw
        // InvalidOperationException.
        List<IResourcesListener> resourcesListeners = new List<IResourcesListener>(ResourceListeners);
        foreach (IResourcesListener resourcesListener in resourcesListeners)
        {
            // Only listeners that report the changed resource type refresh.
            if (resourcesListener.GetResourceType() == resourceType)
            {
                resourcesListener.UpdateResources();
            }
        }

    }


    /// <summary>
    ///  Вызывается при получении Wealth.OnResourceUpdated
    /// </summary>
    public static void UpdateAllResourceListeners()
    {
        List<IResourcesListener> resourcesListeners = new List<IResourcesListener>(ResourceListeners);
        foreach (IResourcesListener resourcesListener in resourcesListeners)
        {
            resourcesListener.UpdateResources();
        }
    }


    #endregion

    #region TextAnimations

    public static TextAnimation SpawnBigText(string text, Action startGame = null)
    {
        // Not pooled: each call adds a new red-prefab instance under the popup parent. It is
        // centred, runs for one second and gets startGame as its onFinished.
        TextAnimation txtAni = NGUITools.AddChild(GetPopupParent(), guiPrefabs.floatingTextRedPrefab.gameObject).GetComponent<TextAnimation>();
        txtAni.transform.localPosition = Vector3.zero;
        txtAni.StartAnimation(true);
        txtAni.animDuration = 1f;
        txtAni.SetText(text);
        txtAni.onFinished = startGame;

        return txtAni;
    }


    public static TextAnimation SpawnColoredText(Vector3 spawnPosition, int resources, int color, int multiplier = 1)
    {
        TextAnimation txtAni = GetFloatingText();
        txtAni.SetPosition(spawnPosition);
        txtAni.SetColor(color);
        txtAni.StartAnimation();

        // A multiplier of 1 or less shows the bare number. Resources 25 with multiplier 3 gives
        // "25 [ffffffaa]x3[-]": NGUI markup colours only "x3", and [-] restores the previous
        // colour.
        if (multiplier <= 1)
        {
            txtAni.SetText(resources.ToString());
        }
        else
        {
            txtAni.SetText(resources + " [ffffffaa]x" + multiplier + "[-]");
        }
        return txtAni;
    }


    /// <summary>
    /// Pool of floating texts shared across calls and capped in GetFloatingText.
    /// ResetFloatingTextList swaps in an empty list without destroying the old objects.
    /// </summary>
    static List<TextAnimation> floatingTextList = new List<TextAnimation>();

    #endregion

    /// <summary>
    /// Creates a new text while the pool holds fewer than 24. Once full, it recycles the oldest
    /// (index 0), moves it to the end and resets it, so the 25th request reuses the first text
    /// created.
    /// </summary>
    static TextAnimation GetFloatingText()
    {
        int animationMaxInGame = 24;
        if (floatingTextList.Count < animationMaxInGame)
        {
            TextAnimation txtAni = NGUITools.AddChild(GetPopupParent(), guiPrefabs.floatingTextPrefab.gameObject).GetComponent<TextAnimation>();
            floatingTextList.Add(txtAni);
            return txtAni;
        }
        else
        {
            TextAnimation txtAni = floatingTextList[0];
            floatingTextList.Remove(txtAni);
            floatingTextList.Add(txtAni);
            txtAni.Reset();
            return txtAni;
        }
    }


    /// <summary>
    /// Without progress, only level index 0 gets the dev level's difficulty selector. Other
    /// indexes, and levels missing from a loaded campaign, fall back to the campaign selection
    /// screen, which receives afterShowPopup itself.
    /// </summary>
    public static void ShowReplayThisLevelPopup(CampaignLevelIndex index, Action afterShowPopup = null)
    {
        if (The.progress != null)
        {
            LevelConfig selectedLevelConfig =
                CampaignConfig.GetCampaign(index.campaign).GetLevelByIndex(index.levelIndex);
            if (selectedLevelConfig != null)
            {
                ShowDifficultySelectorOrLoadLevel(selectedLevelConfig, afterShowPopup);
            }
            else
            {
                CampaignSelectionScreen.ShowPopup(true, afterShowPopup);
            }
        }
        else
        {
            if (index.levelIndex == 0) //Once dev level is always available
            {
                // afterShowPopup runs only when the selector reports that it was shown.
                if (DifficultySelectorPopup.ShowPopup(The.gameLogic.DevLevel) && afterShowPopup != null)
                {
                    afterShowPopup();
                }
            }
            else
            {
                CampaignSelectionScreen.ShowPopup(true, afterShowPopup);
            }
        }
    }

    public static bool IsOnGuiElement(Vector3 position)
    {
        // Any collider hit by the ray from the GUI camera counts, since no layer mask or distance
        // limit is given.
        Ray screenRay = GuiCamera.ScreenPointToRay(position);

        RaycastHit hitInfo;
        if (Physics.Raycast(screenRay, out hitInfo))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Target of IntegrationCallbacks.ShowPopup, set in the static constructor. It maps each
    /// PopupKind to its popup; unlisted kinds are logged as errors and show nothing.
    /// </summary>
    public static void ShowPopup(PopupKind kind, Action onClose = null)
    {
        switch (kind)
        {
            case PopupKind.RateGamePopup:
                RateGamePopup.ShowPopup(onClose);
                break;
            case PopupKind.PaymentErrorPopup:
                PaymentErrorPopup.ShowPopup(onClose);
                break;
            case PopupKind.BuyScreenNew:
                BuyScreenNew.ShowPopup(onClose);
                break;
            case PopupKind.VipPopup:
                VipPopup.ShowPopup(onClose);
                break;
            case PopupKind.NoAdsPopup:
                NoAdsPopup.ShowPopup(onClose);
                break;
            default:
                Debug.LogError("Unknown popup " + kind);
                break;
        }
    }

    internal static List<GiftType> shownGiftPopupsList = new List<GiftType>();

    /// <summary>
    /// Shows at most one popup per GiftType until shownGiftPopupsList is cleared. A new type is
    /// dispatched and recorded, a repeated type is only logged, and a null response is ignored.
    /// ACCEPT, REJECT and UNLOCK are only logged but still recorded, so later ones of those types
    /// are suppressed too.
    /// </summary>
    public static void GiftResponsePopups(GiftResponse giftResponse, List<GiftResponse> currentGifts, Action onClose)
    {
        if (giftResponse != null)
        {
            if (!shownGiftPopupsList.Contains(giftResponse.type))
            {
                switch (giftResponse.type)
                {
                    case GiftType.LIFE:
                        ReceivedGiftPopup.ShowPopup(giftResponse, currentGifts, onClose);
                        break;

                    case GiftType.GIFT:
                        RequestGiftPopup.ShowPopup(giftResponse, currentGifts, onClose);
                        break;

                    case GiftType.ACCEPT:
                        {
                            Debug.LogError("Got gift responce: ACCEPT" + giftResponse);
                            break;
                        }

                    case GiftType.REJECT:
                        {
                            Debug.LogError("Got gift responce: REJECT" + giftResponse);
                            break;
                        }

                    case GiftType.UNLOCK:
                        {
                            Debug.LogError("Got gift responce: UNLOCK" + giftResponse);
                            break;
                        }

                    case GiftType.MESSAGE:
                        {
                            Debug.LogError("Got gift responce: MESSAGE");
                            Debug.Log(giftResponse);
                            // MESSAGE responses show their data text in a confirm popup with no
                            // callback.
                            ConfirmPopup.ShowPopup(giftResponse.data, string.Empty, null);
                            break;
                        }
                }
                Debug.Log("Adding to shown gift type id:" + giftResponse.type);
                shownGiftPopupsList.Add(giftResponse.type);
            }
            else
            {
                Debug.Log("Not showing gift request of type (Already shown):" + giftResponse.type);
            }

        }


    }

    public static void MessagePopup(FriendInfo friendInfo)
    {
        Debug.Log("Here will be popup with textarea and send button :)");
        
    }

    public static float GetUIRootWidth()
    {
        // UIRoot size in its own units: 1920 px wide at factor 1.406 gives about 1365.
        return Screen.width / resizeKoef;
    }

    public static float GetUIRootHeight()
    {
        return Screen.height / resizeKoef;
    }

    public static float ScreenSizeKoef()
    {
        // The cast avoids integer division: 1920/1080 gives 1.78 rather than 1.
        return (float) Screen.width / Screen.height;
    }

    /// <summary>
    /// Resets floating text array
    /// </summary>
    public static void ResetFloatingTextList()
    {
        // Only drops the references. Old texts stay in the scene, and the next GetFloatingText
        // calls create fresh ones from an empty pool.
        floatingTextList = new List<TextAnimation>();
    }

    public static GameObject GetPopupParent()
    {
        return UIRoot2D != null ? UIRoot2D.gameObject : null; 
    }


    /// <summary>
    /// Возвращает минимальную ширину экрана в пикселях, в которой должен быть отображен весь интерфейс без потерь
    /// </summary>
    /// <returns></returns>
    public static float GetMinimalWidth()
    {
        // Both minimal sizes read the UIRoot manual size, so they need UIRoot2D to be found. They
        // are the divisors in UpdateResizeKoef.
        return UIRoot2D.manualWidth;
    }


    /// <summary>
    /// Возвращает минимальную высоту экрана в пикселях, в которой должен быть отображен весь интерфейс без потерь
    /// </summary>
    /// <returns></returns>
    public static float GetMinimalHeight()
    {
        return UIRoot2D.manualHeight;
    }

    public static Vector2 SetPosition(Vector2 globalPosition)
    {
        // Maps a main-camera world point into the GUI camera's world space through the shared
        // viewport position; FromUIPositionToWorld does the reverse.
        return GuiCamera.ViewportToWorldPoint(Camera.main.WorldToViewportPoint(globalPosition));
    }

    public static Vector2 FromUIPositionToWorld(Vector2 uiWorldPosition)
    {
        return Camera.main.ViewportToWorldPoint(GuiCamera.WorldToViewportPoint(uiWorldPosition));
    }

    public static Vector2 GetUIPositionFromCameraWorldPosition(Vector2 globalPosition)
    {
        // Returns an offset from screen centre in UIRoot units: the viewport point is centred,
        // divided by the factor and scaled by the GUI camera's pixel size. For example, x = 0.75
        // on a 1920-wide screen at factor 1.5 gives 0.25 / 1.5 × 1920 = 320, a quarter of the
        // 1280-wide root.
        Vector3 coord = Camera.main.WorldToViewportPoint(globalPosition) - new Vector3(0.5f, 0.5f);
        coord /= resizeKoef;
        return GuiCamera.ViewportToScreenPoint(coord);
    }

    public static Vector3 GetRelativeToRootPosition(Transform transform)
    {
        // Same conversion for a transform already in GUI space, using the GUI camera for both
        // steps.
        Vector3 coord = GuiCamera.WorldToViewportPoint(transform.position) - new Vector3(0.5f, 0.5f);
        coord /= resizeKoef;
        return GuiCamera.ViewportToScreenPoint(coord);
    }

    /// <summary>
    /// Creates the bar from its prefab on first use and keeps it. The fade from alpha 0 to 1 over
    /// 0.3 s plays only when the bar was hidden, while every call resets the value to 0.
    /// </summary>
    public static void ShowProgress()
    {
        //проставляем на GuiPrefabs smallProgressBarShown = true
        if (GuiPrefabs != null)
        {
            if (GuiPrefabs.smallProgressBar == null && GuiPrefabs.smallProgressBarPrefab != null)
            {
                GuiPrefabs.smallProgressBar =
                    NGUITools.AddChild(GetPopupParent(), GuiPrefabs.smallProgressBarPrefab.gameObject).GetComponent
                                                                                                      <UIProgressBar>();
            }
            if (GuiPrefabs.smallProgressBar != null)
            {
                if (!GuiPrefabs.smallProgressBarShown)
                {
                    GuiPrefabs.smallProgressBarShown = true;
                    NGUITools.SetActive(GuiPrefabs.smallProgressBar.gameObject, true);
                    TweenAlpha tweenAlpha = TweenAlpha.Begin(GuiPrefabs.smallProgressBar.gameObject, 0.3f, 1f);
                    // Sets from to 0 before sampling at 0, so no frame flashes at full alpha.
                    tweenAlpha.from = 0f;
                    tweenAlpha.Sample(0, false);
                }
                SetProgress(0f);
            }
        }
    }

    public static void SetProgress(float progress)
    {
        if (GuiPrefabs != null && GuiPrefabs.smallProgressBar != null)
        {
            // Values are written only while the bar is shown; a hidden existing bar ignores them.
            if (GuiPrefabs.smallProgressBarShown)
            {
                GuiPrefabs.smallProgressBar.value = progress;
            }
        }
        else if (GuiPrefabs != null && GuiPrefabs.smallProgressBar == null && GuiPrefabs.smallProgressBarPrefab != null
                 && !GuiPrefabs.smallProgressBarShown)
        {
            // The bar was never created but its prefab exists, so the first value creates and
            // shows it. The recursive call then stores the value through the branch above, since
            // the bar now exists.
            Debug.Log("Showing gui progress on value:" + progress);
            ShowProgress();
            SetProgress(progress);
        }
    }

    public static void HideProgress()
    {
        // Only deactivates the bar. The instance is kept, so the next ShowProgress reuses it and
        // replays the fade.
        if (GuiPrefabs != null && GuiPrefabs.smallProgressBar != null && GuiPrefabs.smallProgressBarShown)
        {
            NGUITools.SetActive(GuiPrefabs.smallProgressBar.gameObject, false);
            GuiPrefabs.smallProgressBarShown = false;
        }
    }
}
