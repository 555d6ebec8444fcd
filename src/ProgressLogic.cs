/// <summary>
/// Looks campaigns up in The.progress, which must be set first or each call throws; a campaign with
/// no entry yields null progress, counts as locked and so reports RequirementsNotMet.
/// </summary>
public static class ProgressLogic
{
    public static CampaignProgress GetCampaignProgress(Campaign campaign)
    {
        CampaignProgress progress;
        The.progress.campaigns.TryGetValue(campaign, out progress);
        return progress;
    }

    public static UnlockState GetCampaignUnlockState(Campaign campaign)
    {
        return IsCampaignUnlocked(campaign) ? UnlockState.Unlocked : UnlockState.RequirementsNotMet;
    }

    public static bool IsCampaignUnlocked(Campaign campaign)
    {
        CampaignProgress progress = GetCampaignProgress(campaign);
        return progress != null && progress.unlocked;
    }
}
