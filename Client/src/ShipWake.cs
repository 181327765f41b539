using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Foam trail behind a ship: the positions the ship passed, at Altitude above its origin, built
/// into a ribbon mesh on the object's MeshFilter. The ribbon widens and fades with age.
/// </summary>
public class ShipWake : MonoBehaviour
{
    public float m_width = 0.5f;
    public float m_spread = 1.0f;
    public float m_lifetime = 2.0f;
    public float m_spacing = 0.25f;

    private struct Point
    {
        public Vector3 Position;
        public Vector3 Side;
        public float Time;
    }

    private readonly List<Point> m_points = new List<Point>();
    private Mesh m_mesh;

    private readonly List<Vector3> m_vertices = new List<Vector3>();
    private readonly List<Vector2> m_uvs = new List<Vector2>();
    private readonly List<Color32> m_colors = new List<Color32>();
    private readonly List<int> m_triangles = new List<int>();

    /// <summary>
    /// Height of the trail above the ship's origin, roughly its waterline.
    /// </summary>
    public float Altitude { get; set; }

    private void LateUpdate()
    {
        float now = Time.time;
        while (m_points.Count > 0 && now - m_points[0].Time > m_lifetime)
        {
            m_points.RemoveAt(0);
        }

        Vector3 position = transform.position + new Vector3(0.0f, Altitude, 0.0f);
        if (m_points.Count == 0 || (position - m_points[m_points.Count - 1].Position).magnitude >= m_spacing)
        {
            Vector3 forward = transform.forward;
            m_points.Add(new Point { Position = position, Side = new Vector3(forward.z, 0.0f, -forward.x).normalized, Time = now });
        }

        BuildMesh(now);
    }

    private void BuildMesh(float now)
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            return;
        }
        if (m_mesh == null)
        {
            m_mesh = new Mesh();
            filter.mesh = m_mesh;
        }

        m_vertices.Clear();
        m_uvs.Clear();
        m_colors.Clear();
        m_triangles.Clear();

        for (int i = 0; i < m_points.Count; ++i)
        {
            Point p = m_points[i];
            float age = Mathf.Clamp01((now - p.Time) / m_lifetime);
            float half = 0.5f * (m_width + m_spread * age);
            byte alpha = (byte)(255 * (1.0f - age));

            // The mesh is in the object's space, so the trail stays where it was laid.
            m_vertices.Add(transform.InverseTransformPoint(p.Position - p.Side * half));
            m_vertices.Add(transform.InverseTransformPoint(p.Position + p.Side * half));
            m_uvs.Add(new Vector2(0.0f, age));
            m_uvs.Add(new Vector2(1.0f, age));
            m_colors.Add(new Color32(255, 255, 255, alpha));
            m_colors.Add(new Color32(255, 255, 255, alpha));

            if (i > 0)
            {
                int b = 2 * i;
                m_triangles.Add(b - 2);
                m_triangles.Add(b - 1);
                m_triangles.Add(b);
                m_triangles.Add(b);
                m_triangles.Add(b - 1);
                m_triangles.Add(b + 1);
            }
        }

        m_mesh.Clear();
        m_mesh.SetVertices(m_vertices);
        m_mesh.SetUVs(0, m_uvs);
        m_mesh.SetColors(m_colors);
        m_mesh.SetTriangles(m_triangles, 0);
    }
}
