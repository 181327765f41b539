/*
 * Marks a circular capture zone of radius m_radius around this object. Start places the indicator
 * here, fits its decal to that radius and adds a debug-menu toggle that shows or hides it, and
 * OnDestroy removes the toggle. The editor gizmo traces the same circle in yellow.
 */
using UnityEngine;

public class CaptureArea : MonoBehaviour
{
    public GameObject m_indicator;
    public float m_radius = 3.0f;

    public float Radius
    {
        get
        {
            return m_radius;
        }
    }

    void Start()
    {
        DebugMenu.AddToggle(this, "Show capture area", true, delegate(bool enable)
        {
            m_indicator.SetActive(enable);
        });

        m_indicator.transform.position = transform.position;

        Decal decal = m_indicator.GetComponent<Decal>();
        Mesh mesh = m_indicator.GetComponent<MeshFilter>().mesh;
        decal.SetMesh(mesh);
        decal.SetRadius(m_radius);
        decal.Generate();
    }

    void OnDestroy()
    {
        DebugMenu.Remove(this);
    }

    void OnDrawGizmos()
    {
        // Draws 33 segments of a 32-step circle, so the last segment overlaps the first; the
        // angles are computed in radians.
        for (int i = 0; i <= 32; i++)
        {
            float startAngle = (float)(i) / 32 * Mathf.PI * 2;
            float endAngle = (float)(i + 1) / 32 * Mathf.PI * 2;
            Debug.DrawLine(transform.position + Maths.QuatAngleAxis(startAngle, Vector3.up) * Vector3.forward * m_radius,
                transform.position + Maths.QuatAngleAxis(endAngle, Vector3.up) * Vector3.forward * m_radius, Color.yellow, 0, false);
        }
    }
}
