/*
 * Connects the social game service to Google Play Games. The constructor activates the platform.
 * Authenticate tries a silent sign-in first and falls back to an interactive one. On success it
 * stores a flag in PlayerPrefs, sets IsAuthenticated and requests a server auth code, which goes
 * to Bootstrap together with the player id. Achievement progress and unlocks map an internal id
 * and tier to a Google Play id through the enabled rows of StaticData.Achievements, while scores
 * and achievement loading go straight through Unity's Social API.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
using System.Linq;

using Proto.Serialize;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class AchievementServiceAndroidImpl : ISocialGameService
{
	/// <summary>
	/// PlayerPrefs key that this class sets to 1 after any successful sign-in and to 0 after a
	/// failed interactive one.
	/// </summary>
	public static string KeyShouldAuthOnStart = "GPGS.ShouldAuthOnStart";
	
	public bool IsAuthenticated
	{
		get;
		private set;
	}
	
	public AchievementServiceAndroidImpl()
	{
		// Activate makes Play Games the active Social platform, so the Social.LoadAchievements,
		// ReportProgress and ReportScore calls below reach Google Play Games.
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Activate();
		this.IsAuthenticated = false;
	}

	public void Authenticate(Action<bool> callback)
	{
		// Once signed in, the callback gets true at once without contacting the platform; only
		// Logout clears the flag.
		if (this.IsAuthenticated)
		{
			Debug.Log("AchievementServiceAndroidImpl: Authenticate: IsAuthenticated");
			callback(true);
			return;
		}

		// The second argument requests a silent sign-in, with no UI shown.
		PlayGamesPlatform.Instance.Authenticate(delegate(bool silentSuccess)
		{
			if (!silentSuccess)
			{
				Debug.Log("AchievementServiceAndroidImpl: Authenticate: !silentSuccess");
				// The silent attempt failed, so sign-in is retried interactively, and its result
				// decides both the stored flag and IsAuthenticated.
				PlayGamesPlatform.Instance.Authenticate(delegate(bool success)
				{
					Debug.Log("AchievementServiceAndroidImpl: authenticate again: success: " + success);
					PlayerPrefs.SetInt(KeyShouldAuthOnStart, success ? 1 : 0);
					this.IsAuthenticated = success;
					if (success)
					{
						GetGoogleAuth();
					}
					callback(success);
				}); 	
			}
			else
			{
				Debug.Log("AchievementServiceAndroidImpl: Authenticate: silentSuccess");
				PlayerPrefs.SetInt(KeyShouldAuthOnStart, 1);			
				this.IsAuthenticated = true;
				GetGoogleAuth();
				callback(true);
			}
		}, true);
	}	
	
	public void Logout()
	{
		PlayGamesPlatform.Instance.SignOut();
		this.IsAuthenticated = false;
	}

	private void GetGoogleAuth()
	{
		// The cast relies on Activate having made Play Games the Social platform. The user is
		// captured here, so the callback reads its id when the code arrives.
		PlayGamesLocalUser user = (PlayGamesLocalUser)Social.localUser;
		PlayGamesPlatform.Instance.GetServerAuthCode(
			(status, code) =>
			{
				// Bootstrap is told only when the status is Success and both the player id and the
				// code are non-empty; otherwise the failure is only logged.
				if (status == CommonStatusCodes.Success &&
				    !string.IsNullOrEmpty(user.id) &&
				    !string.IsNullOrEmpty(code))
				{
					Bootstrap.Instance.SetGPGIdentity(user.id, code);
				}
				else
				{
					Debug.Log("GPGS: GetServerAuthCode failed!");
				}
			});
	}

	public void AddIdMapping(string fromId, string toId)
	{
		PlayGamesPlatform.Instance.AddIdMapping(fromId, toId);
	}

	/// <summary>
	/// Completion handler for both UI calls; the returned status is ignored.
	/// </summary>
	void HandleAuthStateChange(UIStatus status)
	{
	}

	public void ShowAchievementUI()
	{
		PlayGamesPlatform.Instance.ShowAchievementsUI(HandleAuthStateChange);
	}
	
	public void ShowLeaderboardUI()
	{
		// A null leaderboard id asks Play Games for the list of all leaderboards rather than a
		// single board.
		PlayGamesPlatform.Instance.ShowLeaderboardUI(null, HandleAuthStateChange);
	}
	
	public void LoadAchievements(Action<AchievementInfo[]> callback)
	{
		Social.LoadAchievements((achievements) =>
		{
			// Each IAchievement's id, percentage and completed flag are copied in the same order;
			// an empty result yields an empty array.
			AchievementInfo[] outputInfos = new AchievementInfo[achievements.Length];
			for(int i = 0; i < achievements.Length; ++i)
				outputInfos[i] = new AchievementInfo(achievements[i].id, achievements[i].percentCompleted, achievements[i].completed);

			if(callback != null)
				callback(outputInfos);
		});
	}
	
	public void ResetAchievements()
	{
	}
	
	public void ReportProgress(uint id, uint tier, ulong completedAmount, Action<bool> callback)
	{
		// Only enabled rows matching both id and tier count, and the first one is used; with no
		// match nothing is reported and the callback never runs.
		IEnumerable<AchievementRow> rows = StaticData.Achievements.Data.Where(r => r.ID == id && r.Tier == tier && r.Status == AchievementRow.AchievementStatus.ENABLED);
		if(rows != null && rows.Count() > 0)
		{
			AchievementRow row = rows.ElementAt(0);
			string key = row.GooglePlayID;
			if (!string.IsNullOrEmpty(key))
			{
				// Done in double arithmetic: completedAmount 30 with Requirement 120 gives 25.0.
				// Results above 100 are not clamped, and a Requirement of 0 gives infinity (NaN
				// when completedAmount is also 0) rather than an exception.
				double percentage = 100.0 * completedAmount / row.Requirement;
				Social.ReportProgress(key, percentage, success =>
				{
					if(callback != null)
						callback(success);
				});
			}
		}
	}
	
	public void ReportUnlocked(uint id, uint tier, Action<bool> callback)
	{
		// Stays empty when no enabled row matches, so the check below skips the report.
		string googlePlayId = string.Empty;
		IEnumerable<AchievementRow> rows = StaticData.Achievements.Data.Where(r => r.ID == id && r.Status == AchievementRow.AchievementStatus.ENABLED);
		if(rows != null && rows.Count() > 0)
		{
			// With no enabled row for this tier nothing is reported; with several, the first is used.
			googlePlayId = rows.Where(r => r.Tier == tier).Select(r => r.GooglePlayID).FirstOrDefault();
		}
		if (!string.IsNullOrEmpty(googlePlayId))
		{
			// Reporting 100 percent marks the achievement as completed.
			Social.ReportProgress(googlePlayId, 100.0, success =>
			{
				if(callback != null)
					callback(success);
			});
		}
		
	}
	
	public void ReportScore(long score, string board, Action<bool> callback)
	{
		// Logs the result and forwards it only when a callback was given.
		Social.ReportScore(score, board, success => { Debug.Log("[AchievementServiceAndroidImpl.ReportScore] success=" + success + " board=" + board + " score" + score); if(callback != null) callback(success); 
		});
	}
}
