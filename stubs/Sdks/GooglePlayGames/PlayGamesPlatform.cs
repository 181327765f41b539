// Stand-in for the Google Play Games plug-in for Unity: only what the client calls. Nobody is
// signed in: Authenticate calls back false and the server auth code is refused, unless a test
// called PlayGamesPlatform.TestSignIn(userId, serverAuthCode) first. No UI is ever shown.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static readonly object s_lock = new object();
        private static PlayGamesPlatform s_instance;
        private static string s_testUserId;
        private static string s_testAuthCode;

        private readonly PlayGamesLocalUser m_localUser;
        private readonly Dictionary<string, string> m_idMap = new Dictionary<string, string>();

        private PlayGamesPlatform()
        {
            m_localUser = new PlayGamesLocalUser(this);
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                lock (s_lock)
                {
                    if (s_instance == null) s_instance = new PlayGamesPlatform();
                    return s_instance;
                }
            }
        }

        /// <summary>Makes this platform the one behind Social.* and returns it.</summary>
        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = Instance;
            Social.Active = platform;
            return platform;
        }

        /// <summary>
        /// Test hook: from now on Authenticate succeeds as this user, and GetServerAuthCode answers
        /// Success with serverAuthCode.
        /// </summary>
        public static void TestSignIn(string userId, string serverAuthCode)
        {
            if (userId == null) throw new ArgumentNullException("userId");
            lock (s_lock)
            {
                s_testUserId = userId;
                s_testAuthCode = serverAuthCode;
            }
        }

        /// <summary>Test hook: signed out, no account available.</summary>
        public static void TestReset()
        {
            lock (s_lock)
            {
                s_testUserId = null;
                s_testAuthCode = null;
            }
            Instance.SignOut();
        }

        internal bool IsSignedIn
        {
            get { return m_localUser.authenticated; }
        }

        public ILocalUser localUser
        {
            get { return m_localUser; }
        }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            string userId;
            lock (s_lock) { userId = s_testUserId; }
            m_localUser.SetSignedIn(userId);
            if (callback != null) callback(userId != null);
        }

        public void Authenticate(Action<bool> callback)
        {
            Authenticate(callback, false);
        }

        public void SignOut()
        {
            m_localUser.SetSignedIn(null);
        }

        public void GetServerAuthCode(Action<CommonStatusCodes, string> callback)
        {
            if (callback == null) return;
            string code;
            lock (s_lock) { code = s_testAuthCode; }
            if (IsSignedIn && code != null)
                callback(CommonStatusCodes.Success, code);
            else
                callback(CommonStatusCodes.SignInRequired, null);
        }

        public void AddIdMapping(string fromId, string toId)
        {
            lock (m_idMap) { m_idMap[fromId] = toId; }
        }

        public void ShowAchievementsUI(Action<UIStatus> callback)
        {
            if (callback != null) callback(IsSignedIn ? UIStatus.UserClosedUI : UIStatus.NotAuthorized);
        }

        public void ShowLeaderboardUI(string leaderboardId, Action<UIStatus> callback)
        {
            if (callback != null) callback(IsSignedIn ? UIStatus.UserClosedUI : UIStatus.NotAuthorized);
        }

        // ---- UnityEngine.SocialPlatforms.ISocialPlatform (Social.* goes here once activated) ----
        // Achievements and scores are not kept by this stand-in: reports answer false (nothing was
        // recorded) and loads return nothing.

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (callback != null) callback(false);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            if (callback != null) callback(new IAchievement[0]);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (callback != null) callback(false);
        }

        public void ShowAchievementsUI()
        {
        }

        public void ShowLeaderboardUI()
        {
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        private readonly PlayGamesPlatform m_platform;
        private volatile string m_userId;

        internal PlayGamesLocalUser(PlayGamesPlatform platform)
        {
            m_platform = platform;
        }

        internal void SetSignedIn(string userId)
        {
            m_userId = userId;
        }

        /// <summary>The signed-in player's id; empty while signed out.</summary>
        public string id
        {
            get { return m_userId ?? string.Empty; }
        }

        public string userName
        {
            get { return m_userId == null ? string.Empty : "Player " + m_userId; }
        }

        public bool authenticated
        {
            get { return m_userId != null; }
        }

        public void Authenticate(Action<bool> callback)
        {
            m_platform.Authenticate(callback, false);
        }
    }
}
