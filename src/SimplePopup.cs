/*
 * Show copies T's prefab from ui/popups/ plus T's name under GuiBase's popup parent and stores
 * onClose on the copy; PopupExists checks first that the prefab loads.
 */
using System;
using UnityEngine;

/// <summary>
/// Popup that takes nothing but onClose.
/// </summary>
public abstract class SimplePopup<T> : IngamePopup where T : SimplePopup<T>
{
    public static bool PopupExists()
    {
        return LoadPrefab(typeof (T)) != null;
    }

    public static void ShowPopup(Action onClose = null)
    {
        Show(onClose);
    }

    protected static T Show(Action onClose)
    {
        T popup = NGUITools.AddChild(GuiBase.GetPopupParent(), LoadPrefab(typeof (T))).GetComponent<T>();
        popup.onClose = onClose;
        return popup;
    }
}
