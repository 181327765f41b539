// Stand-in for the Facebook SDK for Unity: only what the client calls; reports a signed-out user.
// Init completes at once (IsInitialized true); a login answers with an error and no token, unless
// a test called FB.TestSignIn(userId, token) first, in which case it signs in as that user.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        private static readonly object s_lock = new object();
        private static bool s_initialized;
        private static AccessToken s_testAccount;

        public static bool IsInitialized
        {
            get { return s_initialized; }
        }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            s_initialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            LoginResult result;
            AccessToken account;
            lock (s_lock) { account = s_testAccount; }

            if (!s_initialized)
            {
                result = LoginResult.Failed("FB.Init has not completed");
            }
            else if (account == null)
            {
                result = LoginResult.Failed("Facebook login is not available in this build");
            }
            else
            {
                AccessToken.CurrentAccessToken = account;
                result = LoginResult.SignedIn(account);
            }

            if (callback != null) callback(result);
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        /// <summary>
        /// Test hook: from now on a login succeeds as this user (IsLoggedIn becomes true at the next
        /// LogInWithReadPermissions). LogOut signs the user out but keeps the account available.
        /// </summary>
        public static void TestSignIn(string userId, string token)
        {
            lock (s_lock) { s_testAccount = new AccessToken(token, userId); }
        }

        /// <summary>Test hook: not initialized, signed out, no account available.</summary>
        public static void TestReset()
        {
            lock (s_lock) { s_testAccount = null; }
            s_initialized = false;
            AccessToken.CurrentAccessToken = null;
        }
    }

    public class AccessToken
    {
        private static volatile AccessToken s_current;

        public AccessToken(string tokenString, string userId)
        {
            TokenString = tokenString;
            UserId = userId;
        }

        /// <summary>The signed-in user's token; null while signed out.</summary>
        public static AccessToken CurrentAccessToken
        {
            get { return s_current; }
            internal set { s_current = value; }
        }

        public string UserId { get; private set; }

        public string TokenString { get; private set; }
    }

    /// <summary>The raw outcome of an SDK call before it is turned into a result object.</summary>
    internal class ResultContainer
    {
        public ResultContainer(string rawResult, IDictionary<string, object> resultDictionary)
        {
            RawResult = rawResult;
            ResultDictionary = resultDictionary;
        }

        public string RawResult { get; private set; }

        public IDictionary<string, object> ResultDictionary { get; private set; }
    }

    internal interface IFacebookCallbackHandler
    {
    }

    internal interface IFacebookResultHandler
    {
    }

    internal class LoginResult : ILoginResult
    {
        private readonly ResultContainer m_container;

        private LoginResult(ResultContainer container, string error, AccessToken token)
        {
            m_container = container;
            Error = error;
            AccessToken = token;
        }

        internal static LoginResult Failed(string error)
        {
            var dict = new Dictionary<string, object> { { "error", error } };
            return new LoginResult(new ResultContainer(Newtonsoft.Json.JsonConvert.SerializeObject(dict), dict), error, null);
        }

        internal static LoginResult SignedIn(AccessToken token)
        {
            var dict = new Dictionary<string, object> { { "user_id", token.UserId } };
            return new LoginResult(new ResultContainer(Newtonsoft.Json.JsonConvert.SerializeObject(dict), dict), null, token);
        }

        public AccessToken AccessToken { get; private set; }

        public string Error { get; private set; }

        public IDictionary<string, object> ResultDictionary
        {
            get { return m_container.ResultDictionary; }
        }

        public string RawResult
        {
            get { return m_container.RawResult; }
        }

        public bool Cancelled
        {
            get { return false; }
        }
    }
}
