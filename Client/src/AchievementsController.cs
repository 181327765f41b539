/*
 * Keeps a client-side map of achievement status per id, filled from realtime messages and read by
 * static queries. A full AchievementData snapshot replaces the map, while unlock and progress
 * messages patch single entries. Claiming bumps the local claim count and sends the claim to the
 * server. Every change raises the static OnChanged event so views can refresh. The map and event
 * are static, so they outlive the component, but the listeners exist only between Start and
 * OnDestroy.
 */
using static Ocean.Data.Achievement;
using Ocean.Proto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AchievementsController : MonoBehaviour
{
    /// <summary>
    /// Keyed by achievement id; Tier is the tier reached and Claimed the number of tier rewards
    /// claimed, filled from achieved_tier and rewards_claimed.
    /// </summary>
    private static Dictionary<uint, AchievementStatus> sm_achievements = new Dictionary<uint, AchievementStatus>();
    public delegate void ChangedAction();
    public static event ChangedAction OnChanged;

    private void Start()
    {
        RealtimeConnection.AddListener<AchievementData>(OnAchievementData);
        RealtimeConnection.AddListener<AchievementUnlocked>(OnAchievementUnlocked);
        RealtimeConnection.AddListener<AchievementProgress>(OnAchievementProgress);
    }

    private void OnDestroy()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    /// <summary>
    /// A miss inserts a default status, so even a read adds the id to the map, and the unclaimed
    /// checks will then visit it.
    /// </summary>
    public static AchievementStatus GetAchievementStatus(uint id)
    {
        AchievementStatus achievementStatus;
        if (sm_achievements.TryGetValue(id, out achievementStatus) == false)
        {
            achievementStatus = new AchievementStatus();
            sm_achievements[id] = achievementStatus;
        }
        return achievementStatus;
    }

    public static void ClaimAchievement(uint id)
    {
        AchievementStatus status = GetAchievementStatus(id);
        // The claim count rises before sending, and the new count is the tier sent, e.g. Claimed 1
        // becomes 2 and sends tier 2. The byte cast wraps 255 to 0.
        status.Claimed = (byte) (status.Claimed + 1);
        RealtimeConnection.Send(new ClaimAchievementReward { id = id, tier = status.Claimed });
        if (OnChanged != null)
        {
            OnChanged();
        }
    }

    public static bool HasUnclaimedAchievements()
    {
        var achievements = sm_achievements.GetEnumerator();
        while (achievements.MoveNext())
        {
            // Entries whose every reached tier is already claimed are skipped.
            if (achievements.Current.Value.Claimed >= achievements.Current.Value.Tier)
            {
                continue;
            }
            // Looks up the static row for the entry's current tier; First throws if no row matches
            // that id and tier.
            var data = StaticData.Achievements.Data.First(r =>
            {
                return r.ID == achievements.Current.Key
                    && r.Tier == achievements.Current.Value.Tier;
            });
            if (data.Status == AchievementRow.AchievementStatus.ENABLED)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same walk as the overload above, but only rows in the given group count.
    /// </summary>
    public static bool HasUnclaimedAchievements(Group group)
    {
        var achievements = sm_achievements.GetEnumerator();
        while (achievements.MoveNext())
        {
            if (achievements.Current.Value.Claimed >= achievements.Current.Value.Tier)
            {
                continue;
            }
            var data = StaticData.Achievements.Data.First(r =>
            {
                return r.ID == achievements.Current.Key
                    && r.Tier == achievements.Current.Value.Tier;
            });
            if (data.Group == group && data.Status == AchievementRow.AchievementStatus.ENABLED)
            {
                return true;
            }
        }
        return false;
    }

    private void OnAchievementData(AchievementData msg)
    {
        // A snapshot replaces everything, so ids missing from it are dropped.
        sm_achievements.Clear();
        for (int i = 0; i < msg.achievements.Count; i++)
        {
            Achievement achievement = msg.achievements[i];
            AchievementStatus status = new AchievementStatus();
            status.Tier = achievement.achieved_tier;
            status.Claimed = achievement.rewards_claimed;
            status.Progress = achievement.progress;
            sm_achievements[achievement.id] = status;
        }
        if (OnChanged != null)
        {
            OnChanged();
        }
    }

    private void OnAchievementUnlocked(AchievementUnlocked msg)
    {
        // Only Tier changes and Claimed stays, so the new tier counts as unclaimed until
        // ClaimAchievement raises Claimed.
        AchievementStatus status = GetAchievementStatus(msg.id);
        status.Tier = msg.tier;
        AchievementPopup.Show(msg.id, msg.tier);
        // With no SocialController the report is skipped, but the popup has already shown and the
        // event still fires.
        if (SocialController.Instance != null)
        {
            SocialController.Instance.ReportUnlocked(msg.id, msg.tier);
        }
        if (OnChanged != null)
        {
            OnChanged();
        }
    }

    private void OnAchievementProgress(AchievementProgress msg)
    {
        // For an id not yet known, the tier reported is that of a fresh default status.
        AchievementStatus status = GetAchievementStatus(msg.achievement_id);
        status.Progress = msg.progress;
        if (SocialController.Instance != null)
        {
            SocialController.Instance.ReportProgress(msg.achievement_id, status.Tier, msg.progress);
        }
        if (OnChanged != null)
        {
            OnChanged();
        }
    }
}
