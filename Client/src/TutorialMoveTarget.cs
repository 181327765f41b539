/*
 * Tutorial move goal. Each frame it raises the static OnEnter event and deactivates itself once
 * the player's boat is within m_radius on the ground plane or has crossed a line half a radius
 * behind the target. A non-zero radius also draws the area as a decal and as scene lines.
 */
using System;
using UnityEngine;

public class TutorialMoveTarget : MonoBehaviour
{
    public float m_radius;  // area radius, zero = infinite

    private Decal m_decal;

    public static event Action OnEnter;

    private void Awake()
    {
        if (m_radius != 0)
        {
            m_decal = gameObject.AddComponent<Decal>();
            m_decal.SetMesh(GetComponent<MeshFilter>().mesh);
            m_decal.SetRadius(m_radius);
        }
    }

    private void Update()
    {
        Boat boat = InstanceController.Instance.CurrentPlayerBoat;
        if (boat != null)
        {
            Vector3 boatPos = boat.MeshRoot.transform.position;
            // The dot product turns positive once the boat passes the line through position -
            // 0.5*radius*forward. With radius 0 only that line applies, since a distance is never
            // below zero.
            if (Vector3.Dot(transform.forward, boatPos - 0.5f * m_radius * transform.forward - transform.position) > 0 || Vector2.Distance(transform.position.ToVector2(), boatPos.ToVector2()) < m_radius)
            {
                // With no subscriber the target stays active and keeps checking.
                if (OnEnter != null)
                {
                    OnEnter();
                    gameObject.SetActive(false);    // prevent multiple trigger
                }
            }
        }
    }

    private void LateUpdate()
    {
        if (m_radius != 0)
        {
            m_decal.SetRadius(m_radius);
            m_decal.Generate();
        }
    }

    private void OnDrawGizmos()
    {
        if (m_radius != 0)
        {
            for (int i = 0; i <= 32; ++i)
            {
                float th1 = i / 32f * Mathf.PI * 2;
                float th2 = (i + 1) / 32f * Mathf.PI * 2;
                Debug.DrawLine(transform.position + Maths.QuatAngleAxis(th1, Vector3.up) * Vector3.forward * m_radius,
                    transform.position + Maths.QuatAngleAxis(th2, Vector3.up) * Vector3.forward * m_radius, Color.yellow);
            }
        }
        Debug.DrawLine(transform.position - 0.5f * m_radius * transform.forward - transform.right * 10,
            transform.position - 0.5f * m_radius * transform.forward + transform.right * 10, Color.yellow);
    }
}
