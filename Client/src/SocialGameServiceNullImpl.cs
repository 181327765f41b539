/*
 * Stands in for the social game service when no platform is used. Sign-in always reports failure,
 * the UI calls do nothing, and the report methods answer success without sending anything
 * anywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;


public class SocialGameServiceNullImpl : ISocialGameService
{
	public bool IsAuthenticated
	{
		get;
		private set;
	}
	
	public SocialGameServiceNullImpl()
	{
		this.IsAuthenticated = false;
	}
	
	public void Authenticate(Action<bool> callback)
	{
		callback(false);
	}
	
	public void Logout()
	{
		this.IsAuthenticated = false;
	}
	
	public void ShowAchievementUI()
	{
	}
	
	public void ShowLeaderboardUI()
	{
	}
	
	public void ReportProgress(uint id, uint tier, ulong completedAmount, Action<bool> callback)
	{
		// Answers true only when an enabled row matches both id and tier; otherwise the callback
		// never runs.
		IEnumerable<AchievementRow> rows = StaticData.Achievements.Data.Where(r => r.ID == id && r.Tier == tier && r.Status == AchievementRow.AchievementStatus.ENABLED);
		if(rows != null && rows.Count() > 0)
		{
			AchievementRow row = rows.ElementAt(0);
			if(row != null)
			{
				if(callback != null)
				{
					callback(true);
				}
			}
		}
	}
	
	public void ReportUnlocked(uint achievementID, uint achievementTier, Action<bool> callback)
	{
		// Here, as in Authenticate and LoadAchievements, the callback is called without a null
		// check, so it must be non-null.
		callback(true);
	}
	
	public void LoadAchievements(Action<AchievementInfo[]> callback)
	{
		callback(new AchievementInfo[]{});
	}
	
	public void ResetAchievements()
	{
	}
	
	public void ReportScore(long score, string board, Action<bool> callback)
	{
		if(callback != null)
		{
			callback(true);
		}
	}
}
