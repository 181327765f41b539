// Stand-in for the RCS SDK's signed-in session (identity tokens and the encoded app environment).
// A session made with the parameterless constructor carries no tokens: nobody is signed in.
using System;
using System.Text;

namespace Ralriro
{
    public class Session : IDisposable
    {
        private readonly string m_accessToken;
        private readonly string m_refreshToken;
        private readonly string m_encodedAppEnv;

        /// <summary>A session without tokens (not signed in), with this device's app environment.</summary>
        public Session() : this(string.Empty, string.Empty, null)
        {
        }

        /// <summary>
        /// A session with the given tokens. encodedAppEnv is Base64 of UTF-8 JSON with the app
        /// environment's fields; null builds one that describes this machine.
        /// </summary>
        public Session(string accessToken, string refreshToken, string encodedAppEnv = null)
        {
            m_accessToken = accessToken ?? string.Empty;
            m_refreshToken = refreshToken ?? string.Empty;
            m_encodedAppEnv = encodedAppEnv ?? BuildAppEnv();
        }

        public string GetEncodedAppEnv()
        {
            return m_encodedAppEnv;
        }

        public string GetRefreshToken()
        {
            return m_refreshToken;
        }

        public string GetAccessTokenString()
        {
            return m_accessToken;
        }

        public void Dispose()
        {
        }

        private static readonly string s_installationId = Guid.NewGuid().ToString();

        private static string BuildAppEnv()
        {
            var env = new Newtonsoft.Json.Linq.JObject
            {
                ["buildId"] = "standin",
                ["clientVersion"] = "standin",
                ["deviceType"] = "PC",
                ["distChannel"] = "standin",
                ["installationId"] = s_installationId,
                ["locale"] = System.Globalization.CultureInfo.CurrentCulture.Name,
                ["os"] = Environment.OSVersion.Platform.ToString(),
                ["osVersion"] = Environment.OSVersion.VersionString,
                ["utcOffsetInSeconds"] = ((int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalSeconds).ToString(System.Globalization.CultureInfo.InvariantCulture)
            };
            string json = env.ToString(Newtonsoft.Json.Formatting.None);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }
    }
}
