/*
 * Opens the popup with onClose and records which campaign it is for.
 */
using System;

public class CampaignUnlockPopup : SimplePopup<CampaignUnlockPopup>
{
    public Campaign campaign;

    public static void ShowPopup(Campaign campaign, Action onClose)
    {
        Show(onClose).campaign = campaign;
    }
}
