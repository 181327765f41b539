// Stand-in for the game engine's API (UnityEngine): only what the client calls.
// The frame loop, the message dispatch by reflection and the host's entry points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly HashSet<Object> s_pendingDestroy = new HashSet<Object>();
        internal static readonly Dictionary<string, Func<Object>> s_resourceFactories = new Dictionary<string, Func<Object>>();
        internal static readonly Dictionary<string, Object> s_resourceCache = new Dictionary<string, Object>();
        internal static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        internal static readonly List<string> s_sceneOrder = new List<string>();   // build index = registration order
        internal static int s_assetDepth;
        internal static string s_pendingScene;
        internal static readonly List<AsyncOperation> s_sceneLoads = new List<AsyncOperation>();

        public static bool QuitRequested { get; internal set; }

        // Runs one frame: time, Starts, FixedUpdate, Update, coroutines, LateUpdate, end-of-frame
        // coroutines, then deferred Destroys and a pending scene load.
        public static void Step(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);
            RunStarts();
            // Here FixedUpdate runs exactly once per Step, and Time.deltaTime and Time.time still
            // give the frame's values inside it. Unity runs FixedUpdate zero or more times per
            // frame on a fixed timestep and reports fixedDeltaTime and fixedTime there.
            ForEachRunning("FixedUpdate");
            RunStarts();
            ForEachRunning("Update");
            Coroutines.Run(false);
            ForEachRunning("LateUpdate");
            // End-of-frame coroutines resume right after LateUpdate because nothing is rendered
            // here, whereas in Unity they resume after the frame has been rendered.
            Coroutines.Run(true);
            FlushDestroys();
            if (s_pendingScene != null) LoadPendingScene();
            Input.EndFrame();
        }

        public static void RegisterResource(string path, Func<Object> factory)
        {
            s_resourceFactories[path] = factory;
            s_resourceCache.Remove(path);
        }

        public static void RegisterScene(string name, Action build)
        {
            if (!s_scenes.ContainsKey(name)) s_sceneOrder.Add(name);
            s_scenes[name] = build;
        }

        // Runs build with every object it creates kept out of the scene (like a prefab asset):
        // such objects get no messages and are not found; Instantiate makes live copies.
        public static T CreateAsset<T>(Func<T> build)
        {
            s_assetDepth++;
            try { return build(); } finally { s_assetDepth--; }
        }

        public static void ApplicationQuit()
        {
            // Quitting here only sends OnApplicationQuit and saves PlayerPrefs, and every object
            // stays alive. In Unity, disabling and destruction follow the message, so OnDisable
            // and OnDestroy also run.
            Broadcast("OnApplicationQuit", null);
            PlayerPrefs.Save();
        }
        public static void ApplicationFocus(bool focus) => Broadcast("OnApplicationFocus", new object[] { focus });
        public static void ApplicationPause(bool pause) => Broadcast("OnApplicationPause", new object[] { pause });

        // Destroys everything at once and forgets registrations and time (for tests).
        public static void Reset()
        {
            foreach (var go in s_objects.ToArray()) if (!go.m_destroyed && go.transform.m_parent == null) DestroyNow(go);
            s_objects.Clear(); s_behaviours.Clear(); s_pendingDestroy.Clear();
            Coroutines.s_all.Clear();
            s_resourceFactories.Clear(); s_resourceCache.Clear(); s_scenes.Clear(); s_sceneOrder.Clear();
            s_pendingScene = null; s_assetDepth = 0; s_sceneLoads.Clear();
            SceneManager.s_active = new Scene("");
            QuitRequested = false;
            PlayerPrefs.Forget();
            Social.Active = null;
            Time.ResetAll();
            Input.ResetAll();
        }

        // ---- message dispatch ----

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_messageCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        // The most derived instance method of that name taking the message's arguments (none, or one bool).
        static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            if (!s_messageCache.TryGetValue(type, out var map)) s_messageCache[type] = map = new Dictionary<string, MethodInfo>();
            if (map.TryGetValue(name, out var mi)) return mi;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                      .FirstOrDefault(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argCount
                                           && (argCount == 0 || m.GetParameters()[0].ParameterType == typeof(bool)));
                if (mi != null) break;
            }
            return map[name] = mi;
        }

        internal static object Send(MonoBehaviour mb, string name, object[] args = null)
        {
            var mi = FindMessage(mb.GetType(), name, args?.Length ?? 0);
            if (mi == null) return null;
            try { return mi.Invoke(mb, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        static void Broadcast(string name, object[] args)
        {
            foreach (var mb in s_behaviours.ToArray())
                if (!mb.m_destroyed && mb.isActiveAndEnabled) Send(mb, name, args);
        }

        static void ForEachRunning(string message)
        {
            // Behaviours get each message in the order they were registered, while Unity
            // guarantees no order beyond its script execution order settings.
            foreach (var mb in s_behaviours.ToArray())
                if (mb.m_started && !mb.m_destroyed && mb.m_enabled && mb.m_gameObject.m_activeState) Send(mb, message);
        }

        static void RunStarts()
        {
            for (int guard = 0; guard < 100; guard++)
            {
                var pending = s_behaviours.Where(mb => !mb.m_started && mb.m_awoken && !mb.m_destroyed && mb.m_enabled && mb.m_gameObject.m_activeState).ToArray();
                if (pending.Length == 0) return;
                foreach (var mb in pending)
                {
                    if (mb.m_started || mb.m_destroyed || !mb.m_enabled || !mb.m_gameObject.m_activeState) continue;
                    mb.m_started = true;
                    if (Send(mb, "Start") is IEnumerator e) mb.StartCoroutine(e);
                }
            }
        }

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Send(mb, "Awake");
            }
            if (mb.m_enabled && !mb.m_enabledCalled && !mb.m_destroyed && mb.m_gameObject.m_activeState)
            {
                mb.m_enabledCalled = true;
                Send(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_enabledCalled) return;
            mb.m_enabledCalled = false;
            Send(mb, "OnDisable");
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.m_destroyed || mb.m_isAsset || mb.m_gameObject == null || !mb.m_gameObject.m_activeState) return;
            if (mb.m_enabled) AwakeAndEnable(mb); else Disable(mb);
        }

        // Announces to the behaviours of go and its children a change of their active-in-hierarchy state.
        internal static void RefreshActivation(GameObject go)
        {
            if (go.m_isAsset || go.m_destroyed) return;
            bool now = go.activeInHierarchy;
            if (now != go.m_activeState)
            {
                go.m_activeState = now;
                foreach (var c in go.m_components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                    if (now) AwakeAndEnable(mb);
                    else { Disable(mb); Coroutines.Stop(mb, _ => true); }
                    if (go.m_activeState != now) return;   // a message changed it again
                }
            }
            foreach (var ch in go.m_transform.m_children.ToArray()) RefreshActivation(ch.m_gameObject);
        }

        internal static void SendParentChanged(Transform t)
        {
            if (t.m_gameObject == null || t.m_isAsset) return;
            foreach (var c in t.m_gameObject.m_components.ToArray())
                if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed) Send(mb, "OnTransformParentChanged");
        }

        // ---- destruction ----

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            switch (obj)
            {
                case GameObject go:
                    var all = new List<GameObject>();
                    Gather(go, all);
                    foreach (var g in all)
                        foreach (var c in g.m_components.ToArray()) if (c is MonoBehaviour mb) Disable(mb);
                    foreach (var g in all)
                    {
                        foreach (var c in g.m_components.ToArray()) if (c is MonoBehaviour mb) DestroyBehaviour(mb);
                        foreach (var c in g.m_components) c.m_destroyed = true;
                        g.m_destroyed = true;
                        g.m_activeState = false;
                        s_objects.Remove(g);
                    }
                    go.m_transform.m_parent?.m_children.Remove(go.m_transform);
                    go.m_transform.m_parent = null;
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    break;
                case Component comp:
                    if (comp is MonoBehaviour b) { Disable(b); DestroyBehaviour(b); }
                    comp.m_destroyed = true;
                    comp.m_gameObject?.m_components.Remove(comp);
                    break;
                default:
                    obj.m_destroyed = true;
                    break;
            }
        }

        static void Gather(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (var ch in go.m_transform.m_children) Gather(ch.m_gameObject, all);
        }

        static void DestroyBehaviour(MonoBehaviour mb)
        {
            Coroutines.Stop(mb, _ => true);
            if (mb.m_awoken && !mb.m_destroyed && !mb.m_isAsset) Send(mb, "OnDestroy");
            mb.m_destroyed = true;
            s_behaviours.Remove(mb);
        }

        static void FlushDestroys()
        {
            while (s_pendingDestroy.Count > 0)
            {
                var batch = s_pendingDestroy.ToArray();
                s_pendingDestroy.Clear();
                foreach (var o in batch) DestroyNow(o);
            }
        }

        // ---- scenes ----

        static void LoadPendingScene()
        {
            string name = s_pendingScene;
            s_pendingScene = null;
            foreach (var go in s_objects.ToArray())
                if (!go.m_destroyed && go.transform.m_parent == null && !go.m_dontDestroy) DestroyNow(go);
            SceneManager.s_active = new Scene(name);
            Time.LevelLoaded();
            if (s_scenes.TryGetValue(name, out var build)) build();
            else Debug.LogWarning("Scene '" + name + "' has no builder registered.");
            foreach (var op in s_sceneLoads) op.m_done = true;
            s_sceneLoads.Clear();
        }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();
        static float s_levelStart;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// This counts from when the Time class is first used in the process, not from the start of
        /// the player as in Unity.
        /// </summary>
        public static float realtimeSinceStartup => (float)s_clock.Elapsed.TotalSeconds;
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float timeSinceLevelLoad => time - s_levelStart;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            // No cap is applied here, while Unity limits deltaTime to Time.maximumDeltaTime after
            // a long frame.
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void LevelLoaded() => s_levelStart = time;
        internal static void ResetAll()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0;
            frameCount = 0; timeScale = 1; s_levelStart = 0;
        }
    }

    // ---- coroutines ----

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Unlike Unity, where this class implements IEnumerator and its MoveNext returns keepWaiting,
    /// here it has only keepWaiting, which the coroutine runner reads directly.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal string m_methodName;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal object m_wait;
        internal float m_resumeAt;
        internal int m_readyFrame;
        internal bool m_endOfFrame;
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> s_all = new List<Coroutine>();
        static bool s_inEndOfFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.m_destroyed || owner.m_gameObject == null || !owner.m_gameObject.activeInHierarchy || owner.m_isAsset)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_owner = owner, m_root = routine, m_methodName = methodName };
            c.m_stack.Push(routine);
            s_all.Add(c);
            Advance(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in s_all.ToArray())
                if (c.m_owner == (object)owner && which(c)) { c.m_done = true; s_all.Remove(c); }
        }

        // Resumes c until its next wait (or its end).
        static void Advance(Coroutine c)
        {
            while (!c.m_done)
            {
                if (c.m_stack.Count == 0) { Finish(c); return; }
                var e = c.m_stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); Finish(c); return; }
                if (c.m_done) return;
                if (!more) { c.m_stack.Pop(); continue; }
                object y = e.Current;
                c.m_wait = y;
                c.m_endOfFrame = false;
                c.m_readyFrame = Time.frameCount + 1;
                switch (y)
                {
                    case WaitForSeconds w: c.m_resumeAt = Time.time + w.m_seconds; return;
                    case WaitForEndOfFrame _:
                        c.m_endOfFrame = true;
                        c.m_readyFrame = s_inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
                        return;
                    case Coroutine other: if (other.m_done) continue; return;
                    case CustomYieldInstruction cy: if (!cy.keepWaiting) continue; return;
                    case AsyncOperation op: return;
                    case IEnumerator nested: c.m_stack.Push(nested); c.m_wait = null; continue;
                    default: return;
                }
            }
        }

        // A coroutine waiting for this one goes on at once, as in the engine.
        static void Finish(Coroutine c)
        {
            c.m_done = true;
            s_all.Remove(c);
            foreach (var w in s_all.ToArray())
                if (!w.m_done && w.m_wait == c && !w.m_owner.m_destroyed) Advance(w);
        }

        static bool Ready(Coroutine c)
        {
            if (Time.frameCount < c.m_readyFrame) return false;
            switch (c.m_wait)
            {
                case WaitForSeconds _: return Time.time >= c.m_resumeAt;
                case Coroutine other: return other.m_done;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        internal static void Run(bool endOfFrame)
        {
            s_inEndOfFrame = endOfFrame;
            try
            {
                foreach (var c in s_all.ToArray())
                {
                    if (c.m_done || c.m_endOfFrame != endOfFrame) continue;
                    if (c.m_owner.m_destroyed) { Finish(c); continue; }
                    if (Ready(c)) Advance(c);
                }
            }
            finally { s_inEndOfFrame = false; }
        }
    }

    // ---- cloning for Instantiate ----

    internal static class Cloner
    {
        static readonly Assembly s_engine = typeof(Object).Assembly;

        internal static T Instantiate<T>(T original, Transform parent, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.m_gameObject;
            if (srcGo == null)
            {
                var copy = (Object)CloneFields(original, new Dictionary<object, object>(), true);
                copy.m_destroyed = false; copy.m_isAsset = EngineHost.s_assetDepth > 0;
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }
            bool asAsset = EngineHost.s_assetDepth > 0;
            var map = new Dictionary<object, object>();
            var gos = new List<GameObject>();
            Map(srcGo, map, gos);
            foreach (var src in gos)
            {
                var dst = (GameObject)map[src];
                Copy(src, dst, map);
                dst.m_destroyed = false; dst.m_isAsset = asAsset; dst.m_dontDestroy = false; dst.m_activeState = false;
                foreach (var sc in src.m_components) Copy(sc, map[sc], map);
            }
            var root = (GameObject)map[srcGo];
            root.m_name = srcGo.m_name + "(Clone)";
            root.m_transform.m_parent = null;
            foreach (var dst in gos.Select(g => (GameObject)map[g]))
            {
                if (!asAsset) EngineHost.s_objects.Add(dst);
                foreach (var c in dst.m_components)
                {
                    c.m_destroyed = false; c.m_isAsset = asAsset;
                    if (c is MonoBehaviour mb)
                    {
                        mb.m_awoken = mb.m_started = mb.m_enabledCalled = false;
                        if (!asAsset) EngineHost.s_behaviours.Add(mb);
                    }
                }
            }
            if (parent != null) root.m_transform.SetParent(parent, false);
            if (position.HasValue) root.m_transform.position = position.Value;
            if (rotation.HasValue) root.m_transform.rotation = rotation.Value;
            if (!asAsset)
            {
                root.m_activeState = false;
                EngineHost.RefreshActivation(root);
            }
            return (T)map[original];
        }

        // Creates the empty counterparts of a hierarchy (constructors run, as the engine does).
        static void Map(GameObject go, Dictionary<object, object> map, List<GameObject> gos)
        {
            gos.Add(go);
            map[go] = new GameObject(false);
            foreach (var c in go.m_components) map[c] = Activator.CreateInstance(c.GetType(), true);
            foreach (var ch in go.m_transform.m_children) Map(ch.m_gameObject, map, gos);
        }

        static void Copy(object src, object dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t.Assembly != s_engine && !Serialized(f)) continue;
                    f.SetValue(dst, CloneValue(f.GetValue(src), map, 0));
                }
        }

        // The fields the engine would save with a prefab: public or [SerializeField], not delegates or dictionaries.
        static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || f.IsLiteral) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            var ft = f.FieldType;
            return !typeof(Delegate).IsAssignableFrom(ft) && !typeof(IDictionary).IsAssignableFrom(ft);
        }

        static object CloneFields(object src, Dictionary<object, object> map, bool all)
        {
            var dst = Activator.CreateInstance(src.GetType(), true);
            for (var t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (all || t.Assembly == s_engine || Serialized(f)) f.SetValue(dst, CloneValue(f.GetValue(src), map, 1));
            return dst;
        }

        static object CloneValue(object v, Dictionary<object, object> map, int depth)
        {
            // A null field stays null in the clone, while Unity's serializer gives a field of a
            // [Serializable] class a new default instance instead.
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is string || v.GetType().IsValueType || depth > 6) return v;
            // Every listener is carried over to the copy, including those added by AddListener.
            // Unity's Instantiate copies only the persistent listeners saved with the event, so
            // runtime listeners are not on the clone.
            if (v is Events.UnityEventBase ev) return ev.CloneEvent(t => t is Object to && map.TryGetValue(to, out var mt) ? mt : t);
            if (v is Array a)
            {
                var b = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) b.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                return b;
            }
            var vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v; var dst = (IList)Activator.CreateInstance(vt);
                foreach (var e in src) dst.Add(CloneValue(e, map, depth + 1));
                return dst;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) && vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                var dst = Activator.CreateInstance(vt, true);
                for (var t = vt; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (Serialized(f)) f.SetValue(dst, CloneValue(f.GetValue(v), map, depth + 1));
                return dst;
            }
            // Any other reference, such as an object of a class without [Serializable], is shared
            // with the original. Unity's serializer does not copy such a field, so there the clone
            // keeps what its own initializer set.
            return v;
        }
    }
}
