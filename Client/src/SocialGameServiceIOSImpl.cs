/*
 * Reports achievements and scores to Game Center through Unity's Social API and reads achievement
 * state back. Achievement calls take the game's own id and tier, find the matching enabled row in
 * StaticData.Achievements.Data, and turn it into that row's Game Center id and a percentage before
 * reporting. Results of the reporting and loading calls arrive through lambdas, which pass a
 * success flag or data on to the caller's callback. IsAuthenticated is the only state the methods
 * share: it starts false, Authenticate sets it, and later Authenticate calls use it to answer at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

/// <summary>
/// Plain holder for one achievement's state, built by LoadAchievements from each platform entry.
/// </summary>
public class AchievementInfo
{
    public AchievementInfo(string id, double progress, bool completed)
    {
        Id = id;
        PercentCompleted = progress;
        Completed = completed;
    }

    public string Id { get; set; }
    public double PercentCompleted { get; set; }
    public bool Completed { get; set; }
}

// This implementation of the ISocialGameService interface leverages Unity's internal interface that wraps iOS' Game Center.
public class SocialGameServiceIOSImpl : ISocialGameService
{
    static Action<bool> sCallback;

    public SocialGameServiceIOSImpl()
    {
        // iOS automatically shows a banner when an achievement is unlocked, so we don't need our own
        GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
        IsAuthenticated = false;
    }

    public bool IsAuthenticated { get; private set; }

    public void Authenticate(Action<bool> callback)
    {
        // After an earlier success, the callback runs at once without contacting Game Center. A
        // failed attempt leaves the flag false, so the next call tries again.
        if (IsAuthenticated)
        {
            callback(true);
            return;
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                Debug.Log("[SocialGameServiceIOSImpl.Authenticate] success=" + success);
                IsAuthenticated = success;
                callback(success);
            });
        }
    }

    public void Logout()
    {
    }

    public void ShowAchievementUI()
    {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboardUI()
    {
        Social.ShowLeaderboardUI();
    }

    public void ReportProgress(uint id, uint tier, ulong completedAmount, Action<bool> callback)
    {
        IEnumerable<AchievementRow> filteredAchievements = from r in StaticData.Achievements.Data
                                                           where r.ID == id && r.Tier == tier && r.Status == AchievementRow.AchievementStatus.ENABLED
                                                           select r;

        // If no enabled row matches both id and tier, or the first match has no Game Center id,
        // nothing is reported and the callback is never called.
        if (filteredAchievements != null && filteredAchievements.Count() > 0)
        {
            AchievementRow row = filteredAchievements.ElementAt(0);
            string achievementID = row.GameCenterID;

            if (!string.IsNullOrEmpty(achievementID))
            {
                // Multiplying by the double 100.0 first keeps the division in floating point. For
                // example, 30 done out of a requirement of 120 gives 25.0 instead of a truncated
                // integer.
                double percentCompleted = 100.0 * completedAmount / row.Requirement;
                Social.ReportProgress(achievementID, percentCompleted, (bool success) =>
                {
                    if (callback != null) callback(success);
                });
            }
        }
    }

    public void ReportUnlocked(uint id, uint tier, Action< bool > callback)
    {
        string achievementID = string.Empty;

        IEnumerable< AchievementRow > filteredAchievements = from r in StaticData.Achievements.Data
                                                            where r.ID == id && r.Status == AchievementRow.AchievementStatus.ENABLED
                                                            select r;

        if (filteredAchievements != null && filteredAchievements.Count() > 0)
        {
            // When several rows have this tier, the first is used.
            achievementID = filteredAchievements.Where(r => r.Tier == tier).Select(r => r.GameCenterID).FirstOrDefault();
        }

        // This holds no id, so nothing is reported, when no enabled row has this id and tier or the
        // row has no Game Center id.
        if (!string.IsNullOrEmpty(achievementID))
        {
            // An unlock is sent as 100 percent progress, so one platform call serves both progress
            // and unlocking.
            Social.ReportProgress(achievementID, 100.0, (bool success) =>
            {
                //this is async so don't show it as an error if the achievement doesnt exist in game center
                Debug.Log("[SocialGameServiceIOSImpl.ReportUnlocked] success=" + success + " gamecenter id=" + achievementID);
                if (callback != null)
                {
                    callback(success);
                }
            });
        }
    }

    public void LoadAchievements(Action< AchievementInfo[] > callback)
    {
        Social.LoadAchievements((IAchievement[] achievements) =>
        {
            // The result keeps Game Center's order and length, and an empty array still reaches
            // the callback.
            AchievementInfo[] loaded = new AchievementInfo[achievements.Length];

            for (int i = 0; i < achievements.Length; ++i)
            {
                loaded[i] = new AchievementInfo(achievements[i].id, achievements[i].percentCompleted, achievements[i].completed);
            }

            if (callback != null)
            {
                callback(loaded);
            }
        });
    }

    public void ResetAchievements()
    {
        // The outcome is only logged, and callers receive no notification.
        GameCenterPlatform.ResetAllAchievements((bool success) =>
        {
            Debug.Log("[SocialGameServiceIOSImpl.ResetAchievements] success=" + success);
        });
    }

    public void ReportScore(long score, string board, Action< bool > callback)
    {
        // board is passed straight through as the Game Center leaderboard id.
        Social.ReportScore(score, board, (bool success) =>
        {
            Debug.Log("[SocialGameServiceIOSImpl.ReportScore] success=" + success + " board=" + board + " score=" + score);
            if (callback != null)
            {
                callback(success);
            }
        });
    }
}
