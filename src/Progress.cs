/*
 * Holds one CampaignProgress per campaign; a campaign without an entry has none.
 */
using System.Collections.Generic;

public class Progress
{
    public Dictionary<Campaign, CampaignProgress> campaigns = new Dictionary<Campaign, CampaignProgress>();
}
