/*
 * Shows a preload screen copy under the popup parent, then loads Menu.
 */
using UnityEngine;

public static class ScenesLogic
{
    public static void LoadMenu()
    {
        NGUITools.AddChild(GuiBase.GetPopupParent(), PreloadScreen.prefab.gameObject);
        Application.LoadLevel("Menu");
    }
}
