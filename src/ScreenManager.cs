/*
 * Registers with GuiBase on Awake; ResizeScreen makes GuiBase recompute its resize factor.
 */
using UnityEngine;

public class ScreenManager : MonoBehaviour
{
    void Awake()
    {
        GuiBase.screenManager = this;
    }

    public void ResizeScreen()
    {
        GuiBase.UpdateResizeKoef();
    }
}
