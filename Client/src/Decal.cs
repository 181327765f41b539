using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A flat disc decal lying on the object's local XZ plane, built into the mesh given by SetMesh;
/// used for target areas, capture zones and shockwaves. UVs map the disc onto the unit square.
/// </summary>
public class Decal : MonoBehaviour
{
    private const int SEGMENTS = 32;

    private Mesh m_mesh;
    private float m_radius = 1.0f;

    private readonly List<Vector3> m_vertices = new List<Vector3>();
    private readonly List<Vector2> m_uvs = new List<Vector2>();
    private readonly List<int> m_triangles = new List<int>();

    public void SetMesh(Mesh m)
    {
        m_mesh = m;
    }

    public void SetRadius(float r)
    {
        m_radius = r;
    }

    /// <summary>
    /// Rebuilds the mesh as a fan of SEGMENTS triangles around the centre at the current radius.
    /// Without a mesh nothing is built.
    /// </summary>
    public void Generate()
    {
        if (m_mesh == null)
        {
            return;
        }

        m_vertices.Clear();
        m_uvs.Clear();
        m_triangles.Clear();

        m_vertices.Add(Vector3.zero);
        m_uvs.Add(new Vector2(0.5f, 0.5f));
        for (int i = 0; i < SEGMENTS; ++i)
        {
            float angle = i * 2.0f * Mathf.PI / SEGMENTS;
            float x = Mathf.Sin(angle);
            float z = Mathf.Cos(angle);
            m_vertices.Add(new Vector3(x * m_radius, 0.0f, z * m_radius));
            m_uvs.Add(new Vector2(0.5f + 0.5f * x, 0.5f + 0.5f * z));

            // Clockwise seen from above, so the disc faces up.
            m_triangles.Add(0);
            m_triangles.Add(1 + i);
            m_triangles.Add(1 + (i + 1) % SEGMENTS);
        }

        m_mesh.Clear();
        m_mesh.SetVertices(m_vertices);
        m_mesh.SetUVs(0, m_uvs);
        m_mesh.SetTriangles(m_triangles, 0);
        m_mesh.RecalculateNormals();
    }
}
