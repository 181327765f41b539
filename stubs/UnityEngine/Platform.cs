// Stand-in for the game engine's API (UnityEngine): only what the client calls.
// Console logging, saved preferences, screen/device/application facts, input state, resources and web requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(Format(message));
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + Format(message));
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + Format(message));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
        /// <summary>
        /// Draws nothing in this stub, whereas Unity draws the line in the Scene view (and, with
        /// gizmos on, the Game view).
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        static string Format(object message) => message == null ? "Null" : message.ToString();
    }

    // Kept in a plain text file (one "type<TAB>key<TAB>value" line per entry), written by Save().
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_path;

        // Where the preferences live; default: PlayerPrefs.txt under Application.persistentDataPath.
        public static string FilePath
        {
            get => s_path ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
            set { s_path = value; s_values = null; }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_values != null) return s_values;
                s_values = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return s_values;
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]), v = Unescape(p[2]);
                    switch (p[0])
                    {
                        case "i": s_values[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
                        case "f": s_values[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
                        default: s_values[key] = v; break;
                    }
                }
                return s_values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);

        /// <summary>
        /// Only this call writes the preference file. Unity also writes PlayerPrefs to disk on its
        /// own when the application quits, but nothing here does that, so values set after the last
        /// Save are not kept.
        /// </summary>
        public static void Save()
        {
            if (s_values == null) return;
            var sb = new StringBuilder();
            foreach (var kv in s_values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, sb.ToString());
        }

        internal static void Forget() => s_values = null;
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public static class Application
    {
        static string s_persistent, s_streaming;

        /// <summary>
        /// These are fixed in this stub and do not reflect the environment, unlike Unity, where
        /// they depend on the editor, play mode and target device.
        /// </summary>
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isMobilePlatform => false;
        public static RuntimePlatform platform =>
            Environment.OSVersion.Platform == PlatformID.Win32NT ? RuntimePlatform.WindowsPlayer
            : Environment.OSVersion.Platform == PlatformID.MacOSX ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        // Settable by the host; default a folder under the system temp directory. Like the
        // engine's, the folder exists once asked for.
        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(s_persistent ?? Path.Combine(Path.GetTempPath(), "OceanClient")).FullName;
            // Unity's persistentDataPath is read-only. Setting it here also drops the loaded
            // preferences, so they are read again from the file under the new folder, and any
            // changes not yet saved are lost.
            set { s_persistent = value; PlayerPrefs.Forget(); }
        }
        public static string streamingAssetsPath
        {
            get => s_streaming ?? Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            set => s_streaming = value;
        }

        public static string loadedLevelName => SceneManagement.SceneManager.GetActiveScene().name;
        public static bool isLoadingLevel => EngineHost.s_pendingScene != null;

        public static SystemLanguage systemLanguage
        {
            get
            {
                var c = CultureInfo.CurrentUICulture;
                if (c.TwoLetterISOLanguageName == "zh") return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                string n = c.IsNeutralCulture || c.Parent == null ? c.EnglishName : c.Parent.EnglishName;
                n = n.Split(' ', '(')[0];
                if (c.Equals(CultureInfo.InvariantCulture) || string.IsNullOrEmpty(n)) return SystemLanguage.English;
                return Enum.TryParse(n, out SystemLanguage l) ? l : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// Only prints the URL to the console, whereas Unity opens it with the system's default
        /// handler.
        /// </summary>
        public static void OpenURL(string url) => Console.Out.WriteLine("OpenURL: " + url);
        /// <summary>
        /// Only sets a flag on EngineHost instead of closing the player the way Unity does.
        /// </summary>
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class Screen
    {
        /// <summary>
        /// These are settable values with fixed defaults in this stub, whereas in Unity width and
        /// height are read-only and come from the actual window or display.
        /// </summary>
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static float dpi { get; set; } = 96;
        public static int sleepTimeout { get; set; } = -2;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// These are constant values in this stub, whereas Unity reports the real device.
        /// </summary>
        public static string deviceModel => "Desktop";
        public static string graphicsDeviceName => "Null Device";
        public static int systemMemorySize => 8192;
    }

    public static class QualitySettings
    {
        public static int masterTextureLimit { get; set; }
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get; set; } = Quaternion.identity;
    }

    // Plain state set by the host; the Down/Up events last for the next frame only.
    public static class Input
    {
        static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
        static readonly HashSet<int> s_buttonsUp = new HashSet<int>();
        static Touch[] s_touches = new Touch[0];

        public static Gyroscope gyro { get; } = new Gyroscope();
        public static bool GetKeyDown(KeyCode key) => s_keysDown.Contains(key);
        public static bool GetMouseButtonUp(int button) => s_buttonsUp.Contains(button);
        public static int touchCount => s_touches.Length;
        public static Touch GetTouch(int index) => s_touches[index];

        public static void SimulateKeyDown(KeyCode key) => s_keysDown.Add(key);
        public static void SimulateMouseButtonUp(int button) => s_buttonsUp.Add(button);
        public static void SetTouches(params Touch[] touches) => s_touches = touches ?? new Touch[0];

        internal static void EndFrame() { s_keysDown.Clear(); s_buttonsUp.Clear(); }
        internal static void ResetAll() { EndFrame(); s_touches = new Touch[0]; }
    }

    // ---- resources, asynchronous operations, web requests ----

    public static class Resources
    {
        public static Object Load(string path) => Load<Object>(path);
        // Objects come from the factory the host registered for the path; the first result is kept.
        public static T Load<T>(string path) where T : Object
        {
            if (path == null) return null;
            if (!EngineHost.s_resourceCache.TryGetValue(path, out var o) || o == null)
            {
                if (!EngineHost.s_resourceFactories.TryGetValue(path, out var f)) return null;
                o = EngineHost.CreateAsset(f);
                EngineHost.s_resourceCache[path] = o;
            }
            return o as T;
        }
        /// <summary>
        /// The returned request is already done and the asset is loaded synchronously, whereas
        /// Unity's ResourceRequest may finish several frames later.
        /// </summary>
        public static ResourceRequest LoadAsync(string path) => new ResourceRequest(Load<Object>(path));
        public static T GetBuiltinResource<T>(string path) where T : Object => Load<T>(path);
        // Every live scene object of the type, inactive ones included (assets are not listed here).
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in EngineHost.s_objects.ToArray())
            {
                if (go.m_destroyed) continue;
                if (go is T g) found.Add(g);
                foreach (var c in go.m_components.ToArray()) if (c is T t && !c.m_destroyed) found.Add(t);
            }
            return found.ToArray();
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_done;
        public bool isDone => m_done;
        /// <summary>
        /// Progress jumps straight from 0 to 1, whereas Unity reports intermediate values while
        /// loading.
        /// </summary>
        public float progress => m_done ? 1f : 0f;
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; m_done = true; }
        public Object asset { get; }
    }

    // Holds the bytes it was made from; there is no asset decoder here, so mainAsset is null.
    public sealed class AssetBundle : Object
    {
        internal byte[] m_bytes;
        public Object mainAsset => null;
        public static AssetBundle LoadFromMemory(byte[] binary) => new AssetBundle { m_bytes = binary };
        public void Unload(bool unloadAllLoadedObjects) { m_bytes = null; }
    }

    // An HTTP(S) request (or a file:// read) that runs in the background: GET, or POST when there are bytes to send.
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_http = new HttpClient();
        readonly Task<(byte[] bytes, string error)> m_task;

        public WWW(string url)
        {
            m_task = Fetch(url, null, null);
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_task = Fetch(url, postData, headers);
        }

        static async Task<(byte[], string)> Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile && postData == null) return (File.ReadAllBytes(uri.LocalPath), null);
                var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (var h in headers)
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                using (req)
                using (var resp = await s_http.SendAsync(req).ConfigureAwait(false))
                {
                    var body = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!resp.IsSuccessStatusCode) return (body, (int)resp.StatusCode + " " + resp.ReasonPhrase);
                    return (body, null);
                }
            }
            catch (Exception e) { return (new byte[0], e.GetBaseException().Message); }
        }

        public bool isDone => m_task.IsCompleted;
        public override bool keepWaiting => !isDone;
        public byte[] bytes => isDone ? m_task.Result.bytes : new byte[0];
        public string text => isDone ? Encoding.UTF8.GetString(bytes) : "";
        public string error => isDone ? m_task.Result.error : null;
        public AssetBundle assetBundle => AssetBundle.LoadFromMemory(bytes);
        public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes, false);
        public void Dispose() { }
    }

    // ---- platform services with nothing behind them ----

    public static class Social
    {
        static SocialPlatforms.ISocialPlatform s_active;
        // The backend behind the Social calls; by default a signed-out local platform.
        public static SocialPlatforms.ISocialPlatform Active
        {
            get => s_active ?? (s_active = new SocialPlatforms.Local());
            set => s_active = value;
        }
        public static SocialPlatforms.ILocalUser localUser => Active.localUser;
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void LoadAchievements(Action<SocialPlatforms.IAchievement[]> callback) => Active.LoadAchievements(callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }

    // Java bridge of the mobile platform: inert here. Calls return default values (an inert object for AndroidJavaObject).
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => Inert<ReturnType>();
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => Inert<ReturnType>();
        public FieldType GetStatic<FieldType>(string fieldName) => Inert<FieldType>();
        static T Inert<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default(T);
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public struct NavMeshTriangulation
    {
        public Vector3[] vertices;
        public int[] indices;
        public int[] areas;
    }

    public static class NavMesh
    {
        // Stands in for the loaded scene's baked nav mesh: the host (or a test) that builds a
        // scene sets it; none by default.
        public static NavMeshTriangulation Baked = new NavMeshTriangulation { vertices = new Vector3[0], indices = new int[0], areas = new int[0] };

        public static NavMeshTriangulation CalculateTriangulation() => Baked;
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    // No physics world here: rays hit nothing.
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public static class GUI
    {
        /// <summary>
        /// Draws nothing and always returns false in this stub, whereas Unity draws the button and
        /// returns true in the frame it is clicked.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
    }

    // The system clipboard: the text last copied.
    public static class GUIUtility
    {
        /// <summary>
        /// Only a value held in memory here; unlike Unity, it never reads from or writes to the
        /// operating system clipboard, and it starts as null.
        /// </summary>
        public static string systemCopyBuffer { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    // Scenes are what the host registered (build index = order of registration). A load takes effect at the end of the frame.
    public static class SceneManager
    {
        internal static Scene s_active = new Scene("");
        public static Scene GetActiveScene() => s_active;
        public static void LoadScene(string sceneName) => EngineHost.s_pendingScene = sceneName;
        // Done once the scene has been loaded at the end of the frame.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            var op = new AsyncOperation();
            EngineHost.s_sceneLoads.Add(op);
            return op;
        }
        public static void LoadScene(int sceneBuildIndex)
        {
            var names = EngineHost.s_sceneOrder;
            if (sceneBuildIndex < 0 || sceneBuildIndex >= names.Count) { Debug.LogError("Scene with build index " + sceneBuildIndex + " is not registered."); return; }
            EngineHost.s_pendingScene = names[sceneBuildIndex];
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    // Signed-out platform: sign-in fails and reports are not accepted.
    internal sealed class Local : ISocialPlatform, ILocalUser
    {
        public ILocalUser localUser => this;
        public string userName => "";
        public string id => "0";
        public bool authenticated => false;
        public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
        public void ReportScore(long score, string board, Action<bool> callback) => callback?.Invoke(false);
        public void LoadAchievements(Action<IAchievement[]> callback) => callback?.Invoke(new IAchievement[0]);
        public void ShowAchievementsUI() { }
        public void ShowLeaderboardUI() { }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public static class GameCenterPlatform
    {
        public static void ShowDefaultAchievementCompletionBanner(bool value) { }
        public static void ResetAllAchievements(Action<bool> callback) => callback?.Invoke(false);
    }
}
