using System;
using UnityEngine;

/// <summary>
/// Base of every popup. A popup shows from its prefab in Resources "ui/popups/" + its class name.
/// </summary>
public class IngamePopup : MonoBehaviour
{
    public Action onClose;

    public static bool PopupsShown()
    {
        return UnityEngine.Object.FindObjectsOfType(typeof (IngamePopup)).Length > 0;
    }

    protected static GameObject LoadPrefab(Type popupType)
    {
        return Resources.Load("ui/popups/" + popupType.Name) as GameObject;
    }

    /// <summary>
    /// What the close button calls: hides the popup, runs onClose, then lets the popup queue go on.
    /// </summary>
    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
        if (onClose != null)
        {
            onClose();
        }
        GuiBase.RunPopupQueue();
    }
}
