// Stand-in for the game engine's API (UnityEngine): only what the client calls.
// Rendering, audio, animation and physics components: plain holders of what is set on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's rendering, mesh, texture, audio, particle, animation and canvas
    /// classes as plain holders; nothing is drawn, decoded or played, and some results follow
    /// simpler rules than the engine's.
    /// </summary>
    public enum FilterMode { Bilinear = 1 }
    public enum RenderTextureFormat { Default = 7 }

    public class Camera : Behaviour
    {
        // The first enabled, active camera tagged "MainCamera".
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public RenderTexture targetTexture { get; set; }
        float Aspect => Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
        float TanHalf => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);

        // Perspective projection from the camera's transform, field of view and the screen size.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (Math.Abs(v.z) < 1e-6f) return new Vector3(0.5f, 0.5f, v.z);
            return new Vector3(v.x / (v.z * TanHalf * Aspect) * 0.5f + 0.5f, v.y / (v.z * TanHalf) * 0.5f + 0.5f, v.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position) =>
            new Vector3(Screen.width > 0 ? position.x / Screen.width : 0, Screen.height > 0 ? position.y / Screen.height : 0, position.z);
        public Ray ViewportPointToRay(Vector3 position)
        {
            var local = new Vector3((position.x * 2 - 1) * TanHalf * Aspect, (position.y * 2 - 1) * TanHalf, 1);
            Vector3 dir = transform.rotation * local;
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }
        internal Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));

        /// <summary>
        /// Draws nothing and fills no target texture, unlike Unity, which renders the camera's
        /// view.
        /// </summary>
        public void Render() { }
        public void SetReplacementShader(Shader shader, string replacementTag) { }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Bounds bounds
        {
            get
            {
                var mf = GetComponent<MeshFilter>();
                Bounds b = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.zero);
                // Scales the mesh bounds but ignores rotation, so a rotated object gets smaller
                // bounds than in Unity, which encloses the rotated box.
                return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, transform.lossyScale));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// Gives the shared mesh itself, unlike Unity, which makes the filter its own copy on first
        /// use; edits here change sharedMesh too.
        /// </summary>
        public Mesh mesh { get => sharedMesh ?? (sharedMesh = new Mesh()); set => sharedMesh = value; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];
        public Vector3[] vertices { get => (Vector3[])m_vertices.Clone(); set { m_vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); RecalculateBounds(); } }
        public Vector3[] normals { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        internal List<Vector2> m_uv = new List<Vector2>();
        internal List<Color32> m_colors = new List<Color32>();

        // Follows the vertices as they are set, unless set explicitly afterwards.
        Bounds m_bounds;
        public Bounds bounds { get => m_bounds; set => m_bounds = value; }
        void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { m_bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
            var b = new Bounds(m_vertices[0], Vector3.zero);
            foreach (var v in m_vertices) b.Encapsulate(new Bounds(v, Vector3.zero));
            m_bounds = b;
        }

        public void Clear() { m_vertices = new Vector3[0]; m_bounds = default(Bounds); normals = new Vector3[0]; triangles = new int[0]; m_uv.Clear(); m_colors.Clear(); }
        public void MarkDynamic() { }
        public void SetVertices(List<Vector3> inVertices) { m_vertices = inVertices.ToArray(); RecalculateBounds(); }
        /// <summary>
        /// The submesh index is ignored: each call replaces the one triangle array, unlike Unity,
        /// which keeps one list per submesh.
        /// </summary>
        public void SetTriangles(List<int> inTriangles, int submesh) => triangles = inTriangles.ToArray();
        /// <summary>
        /// The channel is ignored, so every call replaces the single UV list, unlike Unity's
        /// separate channels.
        /// </summary>
        public void SetUVs(int channel, List<Vector2> uvs) => m_uv = new List<Vector2>(uvs);
        public void SetColors(List<Color32> inColors) => m_colors = new List<Color32>(inColors);

        // Vertex normals as the normalised sum of the face normals around each vertex.
        public void RecalculateNormals()
        {
            var n = new Vector3[m_vertices.Length];
            var t = triangles;
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                Vector3 a = m_vertices[t[i]], b = m_vertices[t[i + 1]], c = m_vertices[t[i + 2]];
                Vector3 f = Vector3.Cross(b - a, c - a);
                n[t[i]] += f; n[t[i + 1]] += f; n[t[i + 2]] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals = n;
        }
    }

    public class Shader : Object
    {
        internal static readonly Dictionary<string, float> s_globalFloats = new Dictionary<string, float>();
        public static void SetGlobalFloat(string name, float value) => s_globalFloats[name] = value;
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        readonly Shader m_shader;
        public Material(Shader shader) { m_shader = shader; }
        public void SetColor(string name, Color color) => m_props[name] = color;
        public void SetFloat(string name, float value) => m_props[name] = value;
        public void SetTexture(string name, Texture value) => m_props[name] = value;
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public sealed class Texture2D : Texture
    {
        byte[] m_encoded;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public bool LoadImage(byte[] data) => LoadImage(data, false);
        // Keeps the encoded bytes; a PNG's size is read from its header.
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0) return false;
            m_encoded = (byte[])data.Clone();
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            return true;
        }
        /// <summary>
        /// Returns the loaded bytes unchanged, whatever their format, unlike Unity, which encodes
        /// the texture's pixels.
        /// </summary>
        public byte[] EncodeToPNG() => m_encoded != null ? (byte[])m_encoded.Clone() : new byte[0];
    }

    public sealed class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; this.format = format; }
        public RenderTextureFormat format { get; set; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Allocates a new texture on every call, and release does nothing, unlike Unity's pool of
        /// reused textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) => new RenderTexture(width, height, depthBuffer, format);
        public static void ReleaseTemporary(RenderTexture temp) { }
        public void DiscardContents() { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; set; }
        public Vector2 pivot { get; set; }
        public Texture2D texture { get; set; }
    }

    public sealed class Font : Object { }

    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_playStart = float.NaN;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        // Playing for the clip's length after Play().
        public bool isPlaying => clip != null && !float.IsNaN(m_playStart) && Time.time - m_playStart < clip.length;
        public void Play() => m_playStart = Time.time;
    }

    public sealed class ParticleSystem : Component
    {
        bool m_playing = true;
        public void Play(bool withChildren) { m_playing = true; if (withChildren) foreach (var p in Children()) p.m_playing = true; }
        public void Stop(bool withChildren) { m_playing = false; if (withChildren) foreach (var p in Children()) p.m_playing = false; }
        public void Clear(bool withChildren) { }
        /// <summary>
        /// Depends only on the play flag, unlike Unity, where a stopped system stays alive while
        /// its particles remain.
        /// </summary>
        public bool IsAlive(bool withChildren) => m_playing || (withChildren && Children().Any(p => p.m_playing));
        IEnumerable<ParticleSystem> Children() => GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this);
    }

    public sealed class RuntimeAnimatorController : Object { }

    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
    }

    // Keeps parameters; the current state runs for one second from when the animator was added or last played.
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        readonly Dictionary<int, float> m_hashed = new Dictionary<int, float>();
        float m_stateStart = Time.time;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool logWarnings { get; set; } = true;
        public static int StringToHash(string name) { unchecked { int h = 17; foreach (char c in name ?? "") h = h * 31 + c; return h; } }
        /// <summary>
        /// Triggers and bools are only stored; unlike Unity, they never move the animator to
        /// another state.
        /// </summary>
        public void SetTrigger(string name) => m_params[name] = true;
        public void SetBool(string name, bool value) => m_params[name] = value;
        public void SetFloat(int id, float value) => m_hashed[id] = value;
        public void Play(string stateName, int layer, float normalizedTime) => m_stateStart = Time.time - normalizedTime;
        public void Stop() { }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { normalizedTime = Math.Max(0, Time.time - m_stateStart), length = 1f };
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    // ---- canvas ----

    public sealed class Canvas : Behaviour
    {
        public float scaleFactor { get; set; } = 1f;
        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public Camera worldCamera { get; set; }
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
        public static void ForceUpdateCanvases() { }
    }

    public sealed class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
        public bool interactable { get; set; } = true;
    }

    public sealed class CanvasRenderer : Component
    {
        internal float m_alpha = 1f;
        public void SetAlpha(float alpha) => m_alpha = alpha;
    }

    public static class RectTransformUtility
    {
        // Screen point onto the rectangle's plane; with no camera the screen is the world (overlay canvas).
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            Ray ray = cam == null ? new Ray(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - 10000f), Vector3.forward) : cam.ScreenPointToRay(screenPoint);
            var plane = new Plane(rect.rotation * new Vector3(0, 0, -1), rect.position);
            if (!plane.Raycast(ray, out float enter)) return false;
            worldPoint = ray.origin + ray.direction * enter;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
