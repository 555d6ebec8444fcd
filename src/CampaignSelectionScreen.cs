/*
 * Opens the popup without onClose, sets its flag, then calls afterShowPopup at once if given.
 */
using System;

public class CampaignSelectionScreen : SimplePopup<CampaignSelectionScreen>
{
    public bool flag;

    public static void ShowPopup(bool flag, Action afterShowPopup)
    {
        Show(null).flag = flag;
        if (afterShowPopup != null)
        {
            afterShowPopup();
        }
    }
}
