using System;

namespace GooglePlayGames {
    internal interface IClientImpl {
        // Create a platform configuration given the input.  The implementing class will finish
        // filling out the configuration with information it has available to it.
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        // Create a token client that may reset the stored account name.
        TokenClient CreateTokenClient(bool reset);
    }

    /// <summary>
    /// Takes a string ID and a double progress, unlike ISocialGameService.ReportProgress.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    // Implements access to Google Play Game token APIs.
    internal interface TokenClient {
        /// <summary>
        /// The email and the access token are returned directly, while the ID token arrives through
        /// a callback.
        /// </summary>
        string GetEmail();

        string GetAccessToken();

        /// <summary>
        /// The token is delivered to idTokenCallback rather than returned.
        /// </summary>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
