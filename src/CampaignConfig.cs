/*
 * Builds a campaign's level list by reading every line of the levels text resource and parsing
 * only those whose first field is the campaign's name; GetLevelByIndex searches that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A campaign's levels, read from Resources "levels": campaign,index,win condition,time,moves.
/// </summary>
public class CampaignConfig
{
    public List<LevelConfig> levels = new List<LevelConfig>();

    public static CampaignConfig GetCampaign(Campaign campaign)
    {
        CampaignConfig config = new CampaignConfig();
        foreach (string line in ((TextAsset) Resources.Load("levels")).text.Split('\n'))
        {
            string[] fields = line.Trim().Split(',');
            // Trim removes a CRLF line's \r; an empty line yields a single empty field that
            // matches no name and is skipped.
            if (fields[0] == campaign.ToString())
            {
                config.levels.Add(new LevelConfig
                                  {
                                      Campaign = campaign,
                                      Index = int.Parse(fields[1]),
                                      WinCondition = (WinCondition) Enum.Parse(typeof (WinCondition), fields[2]),
                                      TimeLimit = int.Parse(fields[3]),
                                      MoveLimit = int.Parse(fields[4])
                                  });
            }
        }
        return config;
    }

    public LevelConfig GetLevelByIndex(int index)
    {
        // Null when no level has the index; with duplicates the first parsed wins.
        return levels.Find(level => level.Index == index);
    }
}
