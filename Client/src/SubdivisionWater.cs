/*
 * Builds a flat square grid mesh that follows a parent transform and animates its heights with
 * simplex noise on a worker thread, and answers height, normal and above-water queries with the
 * same noise function. Each Update records the time, snaps the grid position to the grid step and
 * signals the worker. The worker rewrites heights and normals in the shared arrays and signals
 * done, and OnWillRenderObject waits for that signal before uploading the arrays to the mesh.
 * OnEnable runs Generate, which sets up the arrays and steps, before it starts the thread, and
 * OnDisable stops and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ocean;
using UnityEngine;

[ExecuteInEditMode]
public class SubdivisionWater : SingletonBehaviour<SubdivisionWater> {

    /// <summary>
    /// Vertices per side: 100 gives 10,000 vertices and 99×99×2 triangles, and the minimum of 2
    /// keeps the step divisor in Generate above zero.
    /// </summary>
    [Range(2, 255)]
    public int m_resolution = 100;

    public Transform m_parent;

    public float m_sizeX = 200;
    public float m_sizeZ = 200;
    /// <summary>
    /// Border-ring vertices are pushed out by this factor, so with size 200 and factor 3 the outer
    /// edge sits at ±300 instead of ±100.
    /// </summary>
    public float m_borderExtentFactor = 3;

    /// <summary>
    /// The Vector3 on the right converts implicitly to a Vector2, dropping z.
    /// </summary>
    public Vector2 m_waveScale = new Vector3(1.0f, 1.0f);

    public Vector2 m_waveVelocity = new Vector2(1.0f, 1.0f);

    public float m_maxScale = 1.1f;

    /// <summary>
    /// Wave amplitude is the amplitude-map sample times m_waveAmpMult plus m_waveAmpShift.
    /// </summary>
    private float m_waveAmpShift;
    private float m_waveAmpMult = 1.0f;

    private Mesh m_mesh;

    private SimplexNoise2D m_noise;

    /// <summary>
    /// Written by the worker and read by OnWillRenderObject and GetPositions with no lock; only the
    /// start and done events order those accesses.
    /// </summary>
    private Vector3[] m_positions;
    private Vector3[] m_normals;

    private AmplitudeMap m_amplitudeMap;

    private float m_stepX;
    private float m_stepZ;

    private float m_currentTime;

    /// <summary>
    /// The snapped world offset of the grid, written in Update and added to each vertex by the
    /// worker.
    /// </summary>
    private Vector3 m_position;

    private bool m_updateWater = true;
    private bool m_uploadWater = true;

    private Thread m_thread;
    private volatile bool m_threadRunning;

    /// <summary>
    /// Update sets this to Int32.MaxValue so the first render of a frame blocks until the worker
    /// finishes; after that it is 0, so later render calls in the same frame only poll.
    /// </summary>
    private int m_waitTime = 0;
    /// <summary>
    /// Both are auto-reset events, so each Set releases one wait and then clears.
    /// </summary>
    private EventWaitHandle m_startProcessing = new EventWaitHandle(false, EventResetMode.AutoReset);
    private EventWaitHandle m_processingDone = new EventWaitHandle(false, EventResetMode.AutoReset);

    public static bool AnimateInEditor = false;

    [HideInInspector]
    public static bool DisableServerWater = false;

    /// <summary>
    /// In the editor, time is counted from the moment this static field is first set.
    /// </summary>
    static DateTime m_initialTime = DateTime.UtcNow;

    /// <summary>
    /// With no map the sample is 1, so mult 2 and shift 0.1 give 2.1; a map sample of 0.5 gives
    /// 1.1.
    /// </summary>
    float SampleAmplitude(float x, float z) {
        float a = ReferenceEquals(m_amplitudeMap, null) ? 1.0f : m_amplitudeMap.Sample(x, z);
        return a * m_waveAmpMult + m_waveAmpShift;
    }

    void Start()
    {
        DebugMenu.AddToggle(this, "Update water", true, (bool enable) => m_updateWater = enable);
        DebugMenu.AddToggle(this, "Upload water", true, (bool enable) => m_uploadWater = enable);
        DebugMenu.AddToggle(this, "Render water", true, (bool enable) => GetComponent<Renderer>().enabled = enable);

        // Unity's overloaded == can call a missing component null while the reference is not null,
        // so a real null is stored here for the ReferenceEquals checks in SampleAmplitude and
        // updateForTime.
        m_amplitudeMap = GetComponent<AmplitudeMap>();
        if (m_amplitudeMap == null) {
            m_amplitudeMap = null;
        }

        // updateForTime adds only m_position to the local vertex x and z, so the sampled world
        // points match the drawn vertices only while the object stays unrotated.
        transform.rotation = Quaternion.identity;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        DebugMenu.Remove(this);

        if (m_mesh != null) {
            GameObject.DestroyImmediate(m_mesh);
        }
    }

    void OnValidate() {
        Generate();
    }

    void OnEnable() {

        // Wave settings from InstanceController replace the inspector values only in play mode and
        // only when DisableServerWater is false.
        if (!DisableServerWater && Application.isPlaying) {
            m_waveScale = InstanceController.WaveScale;
            m_waveVelocity = InstanceController.WaveSpeed;
            m_waveAmpShift = InstanceController.WaveAmpShift;
            m_waveAmpMult = InstanceController.WaveAmpMult;
        }

        // Generate has to run before the thread starts, because the worker reads m_positions and
        // m_normals.
        Generate();
        m_threadRunning = true;
        m_thread = new Thread(WorkerThreadProc);
        m_thread.Start();
    }

    void OnDisable() {
        m_threadRunning = false;
        // Wakes the worker so it sees the cleared flag and leaves its loop, and Join then blocks
        // until it has.
        m_startProcessing.Set();
        m_processingDone.Set();
        m_thread.Join();
    }

    void Update() {
        m_currentTime = CurrentTime();

        // The grid center goes ahead of the parent along its flat forward direction, half the size
        // less 5 units, so a forward of (1,0) with size 200 moves it 95.
        m_position = new Vector3(m_parent.position.x, 0.0f, m_parent.position.z);
        Vector3 forwardOffset = new Vector3(m_parent.forward.x, 0.0f, m_parent.forward.z).normalized;
        forwardOffset.x *= m_sizeX / 2 - 5;
        forwardOffset.z *= m_sizeZ / 2 - 5;
        m_position += forwardOffset;
        // Snaps to a multiple of the step, truncating toward zero, so vertices keep the same world
        // spots as the grid moves; with step 200/99≈2.02, x=10.5 gives 5×2.02≈10.1.
        m_position.x = (int)(m_position.x / m_stepX) * m_stepX;
        m_position.z = (int)(m_position.z / m_stepZ) * m_stepZ;

        transform.position = m_position;

        m_waitTime = Int32.MaxValue;
        m_startProcessing.Set();
    }

    void WorkerThreadProc()
    {
        while (m_threadRunning)
        {
            // The recheck lets the wake-up sent by OnDisable end the loop without updating the
            // water.
            if (m_startProcessing.WaitOne() && m_threadRunning)
            {
                try
                {
                    UpdateWater();
                }
                catch (Exception)
                {
                }

                // This is reached even when UpdateWater throws, since the catch is empty, so a
                // render waiting on the signal is still released.
                m_processingDone.Set();
            }
        }
    }

    // This generates the grid to be used when subdivving/tiling the water object
    void Generate() {
        // The fixed seed makes every Generate call and every instance produce the same noise
        // field.
        m_noise = new SimplexNoise2D(24301);

        if (m_mesh == null) {
            m_mesh = new Mesh();
            m_mesh.hideFlags = HideFlags.HideAndDontSave;
            m_mesh.name = "Water plane";
            m_mesh.MarkDynamic();
            GetComponent<MeshFilter>().mesh = m_mesh;
        }

        m_mesh.Clear();

        m_positions = new Vector3[m_resolution * m_resolution];

        // Dividing by resolution-1 makes columns 0 to resolution-1 span -size/2 to +size/2 before
        // the border factor is applied.
        m_stepX = m_sizeX / (m_resolution- 1);
        m_stepZ = m_sizeZ / (m_resolution- 1);

        for (int y = 0; y < m_resolution; ++y) {
            for (int x = 0; x < m_resolution; ++x) {
                float extent = (y == 0 || x == 0 || x == m_resolution - 1 || y == m_resolution - 1) ? (float)m_borderExtentFactor : 1.0f;
                m_positions[y * m_resolution + x] = new Vector3((((x * m_stepX) - m_sizeX * 0.5f) * extent), 0, (((y * m_stepZ) - m_sizeZ * 0.5f) * extent));
            }
        }

        int[] indices = new int[(m_resolution - 1) * (m_resolution - 1) * 2 * 3];

        int index = 0;
        for (int y = 0; y < m_resolution - 1; ++y) {
            for (int x = 0; x < m_resolution - 1; ++x) {
                // Each grid cell becomes two triangles: (x,y),(x,y+1),(x+1,y) and
                // (x+1,y),(x,y+1),(x+1,y+1).
                indices[index++] = (y * m_resolution + x);
                indices[index++] = (y * m_resolution + x + m_resolution);
                indices[index++] = (y * m_resolution + x + 1);

                indices[index++] = (y * m_resolution + x + 1);
                indices[index++] = (y * m_resolution + x + m_resolution);
                indices[index++] = (y * m_resolution + x + m_resolution + 1);
            }
        }

        m_mesh.vertices = m_positions;
        m_mesh.triangles = indices;
        m_mesh.RecalculateNormals();

        // The copy read back from the mesh gives the worker a normals array of matching length to
        // overwrite.
        m_normals = m_mesh.normals;
    }

    private void OnWillRenderObject() {
        if (m_threadRunning && m_processingDone.WaitOne(m_waitTime)) {
            m_waitTime = 0;
            if (m_threadRunning) {
                if (m_uploadWater) {
                    // Uploads the arrays the worker last finished, and only after the done signal
                    // was received.
                    m_mesh.vertices = m_positions;
                    m_mesh.normals = m_normals;
                }
            }
        }
    }

    void UpdateWater() {
        if (m_updateWater) {
            updateForTime(m_currentTime);
        }
    }

    /// <summary>
    /// Bounds and null checks are off in IL2CPP builds, so m_positions, m_normals and the noise
    /// object must be set up by Generate first.
    /// </summary>
    [Unity.IL2CPP.CompilerServices.Il2CppSetOption (Unity.IL2CPP.CompilerServices.Option.ArrayBoundsChecks, false)]
    [Unity.IL2CPP.CompilerServices.Il2CppSetOption (Unity.IL2CPP.CompilerServices.Option.NullChecks, false)]
    public void updateForTime(float time) {

        int count = m_positions.Length;

        if (!ReferenceEquals(m_amplitudeMap, null))
        {
            for (int i = 0; i < count; ++i)
            {
                Vector3 current = m_positions[i];
                float posX = current.x + m_position.x;
                float posZ = current.z + m_position.z;

                float height = SampleNoise(posX, posZ, time);

                // Height is the noise times the amplitude from SampleAmplitude, with the map
                // sampled at the vertex's world position.
                m_positions[i].y = height * (m_amplitudeMap.Sample(posX, posZ) * m_waveAmpMult + m_waveAmpShift);
            }
        }
        else
        {
            for (int i = 0; i < count; ++i)
            {
                Vector3 current = m_positions[i];
                // With no map the amplitude is mult+shift, the same as SampleAmplitude with a
                // sample of 1.
                float height = SampleNoise(current.x + m_position.x, current.z + m_position.z, time) * (m_waveAmpMult + m_waveAmpShift);

                m_positions[i].y = height;
            }
        }

        RecalculateNormals(m_positions, ref m_normals);
    }

    [Unity.IL2CPP.CompilerServices.Il2CppSetOption (Unity.IL2CPP.CompilerServices.Option.NullChecks, false)]
    [Unity.IL2CPP.CompilerServices.Il2CppSetOption (Unity.IL2CPP.CompilerServices.Option.ArrayBoundsChecks, false)]
    void RecalculateNormals(Vector3[] positions, ref Vector3[] normals)
    {
        // This is the y part of each unnormalized normal, paired with height differences taken two
        // steps apart; size 200 and resolution 100 give 4.
        float invDeltaX = 2.0f * m_sizeX / m_resolution;
        int lymr = m_resolution - 1;

        // Only interior vertices are computed, and the outermost ring keeps the normals set in
        // Generate.
        for (int y = 1; y < lymr; ++y)
        {
            for (int x = 1; x < lymr; ++x)
            {
                int index = y * m_resolution + x;

                float normX = positions[index - 1].y - positions[index + 1].y;
                float normZ = positions[index - m_resolution].y - positions[index + m_resolution].y;
                normals[index] = new Vector3(normX, invDeltaX, normZ);
            }
        }

        // The ring one vertex inside the edge is then overwritten with straight up.
        for (int i = 1; i < lymr; ++i)
        {
            normals[1 * m_resolution + i] = Vector3.up;
            normals[lymr * m_resolution + i] = Vector3.up;
            normals[i * m_resolution + 1] = Vector3.up;
            normals[i * m_resolution + lymr] = Vector3.up;
        }
    }

    public float SampleNoise(float x, float z, float time)
    {
        Vector2 waveVelocity = m_waveVelocity;
        Vector2 waveScale = m_waveScale;

        // Time shifts the point before scaling, so mapX=(x+t·vx)·sx; with x=10, t=2, vx=1 and
        // sx=0.5 this gives 6.
        float mapZ = (time * waveVelocity.y) * waveScale.y + z * waveScale.y;
        float mapX = (time * waveVelocity.x) * waveScale.x + x * waveScale.x;

        float noise = m_noise.Generate(mapX, mapZ);
        return noise;
    }

    public float SampleHeight(float x, float z)
    {
        return SampleNoise(x, z, m_currentTime) * SampleAmplitude(x, z);
    }

    public float SampleHeight(float x, float z, float time)
    {
        return SampleNoise(x, z, time) * SampleAmplitude(x, z);
    }

    public float SampleHeight(float x, float z, SyncedTime time) {
        return SampleNoise(x, z, time.SecondsWrapped) * SampleAmplitude(x, z);
    }

    public float SampleHeight(float x, float z, Frame frame) {
        return SampleNoise(x, z, frame.Time.SecondsWrapped) * SampleAmplitude(x, z);
    }

    /// <summary>
    /// Takes forward differences one grid step along +x and +z; flat water gives
    /// Cross((0,0,s),(s,0,0))=(0,s²,0), which points up.
    /// </summary>
    public Vector3 Normal(float x, float z, float secondsWrapped)
    {
        Vector3 p0 = new Vector3(x, SampleHeight(x, z, secondsWrapped), z);
        Vector3 p1 = new Vector3(x + m_stepX, SampleHeight(x + m_stepX, z, secondsWrapped), z);
        Vector3 p2 = new Vector3(x, SampleHeight(x, z + m_stepZ, secondsWrapped), z + m_stepZ);
        Vector3 normal = Vector3.Cross(p2 - p0, p1 - p0).normalized;
        return normal;
    }

    public Vector3 Normal(float x, float z, out float height, float secondsWrapped)
    {
        Vector3 p0 = new Vector3(x, SampleHeight(x, z, secondsWrapped), z);
        Vector3 p1 = new Vector3(x + m_stepX, SampleHeight(x + m_stepX, z, secondsWrapped), z);
        Vector3 p2 = new Vector3(x, SampleHeight(x, z + m_stepZ, secondsWrapped), z + m_stepZ);
        height = p0.y;
        Vector3 normal = Vector3.Cross(p2 - p0, p1 - p0).normalized;
        return normal;
    }

    public Vector3 Normal(float x, float z, out float height)
    {
        return NormalNonNormalized(x, z, out height).normalized;
    }

    /// <summary>
    /// The length grows with the step sizes and the slope, and the time used is the one recorded in
    /// the last Update.
    /// </summary>
    public Vector3 NormalNonNormalized(float x, float z, out float height)
    {
        Vector3 p0 = new Vector3(x, SampleHeight(x, z, m_currentTime), z);
        Vector3 p1 = new Vector3(x + m_stepX, SampleHeight(x + m_stepX, z, m_currentTime), z);
        Vector3 p2 = new Vector3(x, SampleHeight(x, z + m_stepZ, m_currentTime), z + m_stepZ);
        height = p0.y;
        return Vector3.Cross(p2 - p0, p1 - p0);
    }

    /// <summary>
    /// A point exactly at the surface height counts as not over water.
    /// </summary>
    public bool isOverWater(Vector3 pos) {
        return pos.y > SampleHeight(pos.x, pos.z, m_currentTime);
    }

    public bool isOverWater(Vector3 pos, SyncedTime now) {
        return pos.y > SampleHeight(pos.x, pos.z, now.SecondsWrapped);
    }

    public bool isOverWater(Vector3 pos, float now) {
        return pos.y > SampleHeight(pos.x, pos.z, now);
    }

    /// <summary>
    /// In play mode this is the synced, wrapped frame time, and in the editor it is wall-clock
    /// seconds.
    /// </summary>
    float CurrentTime() {
        if (Application.isPlaying) {
            return SyncedTime.FrameFixedNow.SecondsWrapped;
        } else {
            return (float)(DateTime.UtcNow - m_initialTime).TotalSeconds;
        }
    }

    /// <summary>
    /// This returns the live array that the worker rewrites in place.
    /// </summary>
    public Vector3[] GetPositions() {
        return m_positions;
    }

    public Vector2 GridSize() {
        return new Vector2(m_stepX, m_stepZ);
    }

    /// <summary>
    /// Clearing m_mesh makes Generate build and assign a new mesh, so the caller owns the returned
    /// one and OnDestroy no longer destroys it.
    /// </summary>
    public Mesh StealMesh() {
        Mesh mesh = m_mesh;
        m_mesh = null;
        Generate();
        return mesh;
    }
}
