using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Pathfinding.Serialization.JsonFx;
using UnityEngine;

/// <summary>
/// Persistent root of the first scene. Runs the login pipeline: the SDK session, the game login,
/// the static data and texts, then the realtime connection. LoadingBar and LoadingErrorDialog show
/// its Status and Progress.
/// </summary>
public class Bootstrap : SingletonPersistentBehaviour<Bootstrap>
{
    public enum State
    {
        ACCOUNT_SELECTION,
        LOADING_DATA,
        LOGGING_HATCH,
        LOGGING_GAME,
        CONNECTING_REALTIME,
        DONE,
        ERROR,
        ERROR_TOO_OLD,
        ERROR_MAINTENANCE,
        ERROR_BANNED,
        ERROR_SUSPENDED,
    }

    const string AccountIDKey = "OCEAN_ACCOUNT_ID";
    const string SelectedAccountKey = "SELECTED_ACCOUNT";
    const string FaceBookUserKey = "FACE_BOOK_USER";
    const string GooglePlayUserKey = "GOOGLE_PLAY_GAMES_USER";

    public static string AccountGUID { get; private set; }
    public static bool NewVersionAvailable { get; set; }
    public static bool IsForumLinkEnabled { get { return !string.IsNullOrEmpty(ForumURL); } }

    static string ForumURL
    {
        get
        {
            ConfigRow row = StaticData.Config == null ? null : StaticData.Config.Data.Find(r => r.Key == "FORUM_URL");
            return row == null ? null : row.StringVal;
        }
    }

    public State Status { get; private set; }
    public float Progress { get; private set; }
    public string LoginErrorMessage { get; private set; }
    public List<AccountEntry> Accounts { get; private set; }
    public Ralriro.Session Session { get; private set; }
    /// <summary>
    /// The SDK's services (analytics) for as long as this root lives.
    /// </summary>
    public Ralriro.ServiceManager ServiceManager { get; private set; }
    public LoginInfo LoginInfo { get; private set; }

    /// <summary>
    /// A Google Play Games identity that came before the login was done, posted once it is.
    /// </summary>
    string m_gpgUserId;
    string m_gpgAuthCode;

    /// <summary>
    /// Kept in PlayerPrefs, because choosing an account reboots and destroys this object.
    /// </summary>
    public string SelectedAccount
    {
        set { PlayerPrefs.SetString(SelectedAccountKey, value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// The downloaded data files, kept across starts under the persistent data path, with the
    /// index of the entries they came with (sent at login, so that only changed files are fetched).
    /// </summary>
    static string AssetsFolder
    {
        get { return Path.Combine(Application.persistentDataPath, "assets"); }
    }

    static string AssetsIndexFile
    {
        get { return Path.Combine(AssetsFolder, "index.json"); }
    }

    void Awake()
    {
        if (!AwakeBase())
            return;
        Accounts = new List<AccountEntry>();
        ServiceManager = new Ralriro.ServiceManager(new Ralriro.IdentitySessionParameters());
        OptionsMigration.MigrateOptions();
    }

    IEnumerator Start()
    {
        AppController.Instance.OnLoadMapReceived.AddListener(OnLoadMap);

        Status = State.LOGGING_HATCH;
        Session = new Ralriro.Session();
        HatchData hatchData = Session.GetHatchData();
        AssetEntry[] held = File.Exists(AssetsIndexFile) ? ReadJson<AssetEntry[]>(File.ReadAllText(AssetsIndexFile)) : new AssetEntry[0];
        // The texts the build ships show the login's states and errors until the downloaded ones
        // load.
        Singleton<Localization>.Instance.Load(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "localization.csv")));
        Progress = 0.1f;

        LoginResponse response = null;
        while (response == null)
        {
            Status = State.LOGGING_GAME;
            LoginRequest request = MakeLoginRequest(hatchData, held);
            yield return StartCoroutine(Post(ServerEnvironment.LoginServerURL, request, r => response = ReadJson<LoginResponse>(r)));
            if (response == null)
            {
                Status = State.ERROR;
                yield break;
            }
            // A redirect names the server to log in to instead; without one it is an error below.
            if ((LoginStatus)response.Status == LoginStatus.Redirect && !string.IsNullOrEmpty(response.RedirectedURI))
            {
                Debug.Log("Login redirected to " + response.RedirectedURI);
                ServerEnvironment.ServerURL = response.RedirectedURI;
                response = null;
            }
        }
        Progress = 0.3f;

        switch ((LoginStatus)response.Status)
        {
            case LoginStatus.Success:
            case LoginStatus.AssetsMissing:
                break;
            case LoginStatus.SuccessVersionMismatch:
                NewVersionAvailable = response.NewVersionAvailable = true;
                break;
            case LoginStatus.MultipleAccounts:
            case LoginStatus.InvalidAccountSelection:
                Accounts.AddRange(response.Accounts ?? (response.LoginInfo != null ? response.LoginInfo.Accounts : null) ?? new AccountEntry[0]);
                Status = State.ACCOUNT_SELECTION;
                yield break;
            case LoginStatus.ClientTooOld:
                Fail(State.ERROR_TOO_OLD, response);
                yield break;
            case LoginStatus.Banned:
                Fail(State.ERROR_BANNED, response);
                yield break;
            case LoginStatus.Suspended:
                Fail(State.ERROR_SUSPENDED, response);
                yield break;
            case LoginStatus.ServerMaintenance:
                Fail(State.ERROR_MAINTENANCE, response);
                yield break;
            default:
                Fail(State.ERROR, response);
                yield break;
        }

        LoginInfo = response.LoginInfo;
        AccountGUID = LoginInfo.AccountID;
        PlayerPrefs.SetString(AccountIDKey, LoginInfo.AccountID);
        PlayerPrefs.DeleteKey(SelectedAccountKey);
        PlayerPrefs.Save();

        Status = State.LOADING_DATA;
        Assets assets = new Assets();
        List<AssetEntry> kept = new List<AssetEntry>();
        List<AssetEntry> missing = new List<AssetEntry>();
        foreach (AssetEntry entry in response.AssetsInfo != null ? response.AssetsInfo.AssetsIndex : held)
        {
            // A file held with the same hash is read from the cache; the others are fetched from
            // the assets server.
            if (Array.Exists(held, h => h.Name == entry.Name && h.Hash == entry.Hash))
            {
                kept.Add(entry);
                continue;
            }
            if (!entry.URI.Contains("://"))
                entry.URI = ServerEnvironment.AssetsServerURL + "/" + entry.URI;
            missing.Add(entry);
        }
        Directory.CreateDirectory(AssetsFolder);
        yield return StartCoroutine(Downloader.Download(missing.ToArray(), (entry, data) =>
        {
            File.WriteAllText(Path.Combine(AssetsFolder, entry.Name), data);
            kept.Add(entry);
        }));
        File.WriteAllText(AssetsIndexFile, ToJson(kept.ToArray()));
        Progress = 0.7f;
        try
        {
            foreach (AssetEntry entry in kept)
                assets.Add(entry, File.ReadAllText(Path.Combine(AssetsFolder, entry.Name)));
            StaticData.Load(assets);
            Singleton<Localization>.Instance.Load(assets.GetData("localization", true));
        }
        catch (Exception e)
        {
            Debug.LogError("Loading data failed: " + e.Message);
            Status = State.ERROR;
            yield break;
        }
        Progress = 0.9f;

        Status = State.CONNECTING_REALTIME;
        SingletonPersistentBehaviour<RealtimeConnection>.Instance.Connect(LoginInfo.SessionID,
            Convert.FromBase64String(LoginInfo.ClientSecret), Convert.FromBase64String(LoginInfo.ServerSecret),
            new IPEndPoint(Dns.GetHostAddresses(LoginInfo.Host)[0], LoginInfo.Port), true);
        Progress = 1.0f;
    }

    protected override void OnDestroy()
    {
        if (AppController.Instance != null)
            AppController.Instance.OnLoadMapReceived.RemoveListener(OnLoadMap);
        if (ServiceManager != null)
            ServiceManager.Dispose();
        base.OnDestroy();
    }

    /// <summary>
    /// Login is done once the server sends the first map.
    /// </summary>
    void OnLoadMap(Ocean.Proto.LoadMap msg)
    {
        if (Status == State.CONNECTING_REALTIME)
        {
            Status = State.DONE;
            if (m_gpgUserId != null)
                SetGPGIdentity(m_gpgUserId, m_gpgAuthCode);
        }
    }

    void Fail(State state, LoginResponse response)
    {
        Debug.LogWarning("Login failed: " + (LoginStatus)response.Status + " " + response.Error);
        LoginErrorMessage = response.Error;
        Status = state;
    }

    LoginRequest MakeLoginRequest(HatchData hatchData, AssetEntry[] held)
    {
        return new LoginRequest
        {
            Version = BuildInfo.Version,
            AssetsIndex = held,
            HatchData = hatchData,
            OceanAccountID = PlayerPrefs.GetString(AccountIDKey, null),
            SelectedAccount = PlayerPrefs.GetString(SelectedAccountKey, null),
            FaceBookUser = PlayerPrefs.GetString(FaceBookUserKey, null),
            FaceBookToken = PlayerPrefs.GetString(ServerEnvironment.GetKey("FACE_BOOK_TOKEN"), null),
            GooglePlayUser = PlayerPrefs.GetString(GooglePlayUserKey, null),
            GooglePlayToken = PlayerPrefs.GetString(ServerEnvironment.GetKey("GOOGLE_PLAY_GAMES_TOKEN"), null),
        };
    }

    static T ReadJson<T>(string text)
    {
        return string.IsNullOrEmpty(text) ? default(T) : new JsonReader(text).Deserialize<T>();
    }

    static string ToJson(object value)
    {
        StringBuilder json = new StringBuilder();
        new JsonWriter(json).Write(value);
        return json.ToString();
    }

    /// <summary>
    /// Posts value as JSON and hands the answer's text to onDone (null on a transport error).
    /// </summary>
    IEnumerator Post(string url, object value, Action<string> onDone)
    {
        Dictionary<string, string> headers = new Dictionary<string, string> { { "Content-Type", "application/json" } };
        using (WWW www = new WWW(url, Encoding.UTF8.GetBytes(ToJson(value)), headers))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError("Request to " + url + " failed: " + www.error);
                onDone(null);
            }
            else
            {
                onDone(www.text);
            }
        }
    }

    /// <summary>
    /// Links a Facebook account to this game account; the server's token is kept for later logins.
    /// </summary>
    public IEnumerator RegisterFaceBook(string userId, string token)
    {
        FaceBookResponse response = null;
        yield return StartCoroutine(Post(ServerEnvironment.ServerURL + "/facebook", new FaceBookInfo { UserID = userId, AccessToken = token },
            r => response = ReadJson<FaceBookResponse>(r)));
        if (response != null && ((FaceBookStatus)response.Status == FaceBookStatus.Success || (FaceBookStatus)response.Status == FaceBookStatus.SuccessHaveOldAccount))
        {
            PlayerPrefs.SetString(FaceBookUserKey, userId);
            PlayerPrefs.SetString(ServerEnvironment.GetKey("FACE_BOOK_TOKEN"), response.Token);
            PlayerPrefs.Save();
        }
        else
        {
            Debug.LogWarning("Facebook link refused: " + (response == null ? "no answer" : ((FaceBookStatus)response.Status).ToString()));
        }
    }

    /// <summary>
    /// Links a Google Play Games identity to this game account; before the login is done there is
    /// no account to link to yet, so the identity is kept until then.
    /// </summary>
    public void SetGPGIdentity(string userId, string serverAuthCode)
    {
        if (Status != State.DONE)
        {
            m_gpgUserId = userId;
            m_gpgAuthCode = serverAuthCode;
            return;
        }
        StartCoroutine(CoSetGPGIdentity(userId, serverAuthCode));
    }

    IEnumerator CoSetGPGIdentity(string userId, string serverAuthCode)
    {
        GooglePlayResponse response = null;
        yield return StartCoroutine(Post(ServerEnvironment.ServerURL + "/googleplay", new GooglePlayInfo { UserID = userId, SingleUseToken = serverAuthCode },
            r => response = ReadJson<GooglePlayResponse>(r)));
        if (response != null && ((GooglePlayStatus)response.Status == GooglePlayStatus.Success || (GooglePlayStatus)response.Status == GooglePlayStatus.SuccessHaveOldAccount))
        {
            PlayerPrefs.SetString(GooglePlayUserKey, userId);
            PlayerPrefs.SetString(ServerEnvironment.GetKey("GOOGLE_PLAY_GAMES_TOKEN"), response.Token);
            PlayerPrefs.Save();
        }
    }

    public void LogAnalytics(string eventName, Dictionary<string, string> parameters)
    {
        using (Ralriro.ServiceAnalytics analytics = ServiceManager.GetServiceAnalytics())
            analytics.LogEvent(eventName, parameters);
    }

    public void OpenForumLink()
    {
        if (IsForumLinkEnabled)
            Application.OpenURL(ForumURL);
    }

    /// <summary>
    /// Destroys the inactive objects left by the scene before a map change.
    /// </summary>
    public void ClearDisabledObjects()
    {
        foreach (GameObject go in Resources.FindObjectsOfTypeAll<GameObject>())
        {
            if (go != null && !go.activeInHierarchy && go.transform.parent == null)
                Destroy(go);
        }
    }
}
