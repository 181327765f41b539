/*
 * Keeps a Decal built from this object's mesh sized to m_radius and regenerates it every
 * LateUpdate so radius changes show. In the editor it draws the radius as a yellow circle stepped
 * in 32nds of a turn.
 */
using UnityEngine;

public class Shockwave : MonoBehaviour
{
    public float m_radius;
    private Decal m_decal;

    private void Awake()
    {
        m_decal = gameObject.AddComponent<Decal>();
        m_decal.SetMesh(GetComponent<MeshFilter>().mesh);
        m_decal.SetRadius(m_radius);
    }

    private void LateUpdate()
    {
        m_decal.SetRadius(m_radius);
        m_decal.Generate();
    }

    private void OnDrawGizmos()
    {
        for(int i = 0; i <= 32; i++)
        {
            float ang = ((float)i / 32f) * Mathf.PI * 2f;
            float ang1 = ((i + 1) / 32f) * Mathf.PI * 2f;
            Debug.DrawLine(transform.position + Maths.QuatAngleAxis(ang, Vector3.up) * Vector3.forward * m_radius,
                transform.position + Maths.QuatAngleAxis(ang1, Vector3.up) * Vector3.forward * m_radius, Color.yellow, 0f, false);
        }
    }
}
