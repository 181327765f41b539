/*
 * Turns a boat's rudder transforms toward its current turn rate. Player boats use steering input,
 * and other boats use their received angular velocity. The component removes itself on trading
 * maps or when no map data exists, and it disables itself when no parent Boat is found.
 */
using System.Collections.Generic;
using UnityEngine;

public class Rudder : MonoBehaviour
{
    private const float REVERSE_VELOCITY_THRESHOLD = 0.05f;

    public List<Transform> m_rudders = new List<Transform>();
    /// <summary>
    /// Both limits are in radians: 30° maximum deflection and 60° per second.
    /// </summary>
    public float m_maxAngle = 30.0f * Mathf.Deg2Rad;
    public float m_turnSpeed = 60.0f * Mathf.Deg2Rad;

    private Boat m_boat;

    private void Awake()
    {
        if (InstanceController.MapData == null || InstanceController.MapData.Type == Ocean.Data.MapType.Type.TRADING)
        {
            Destroy(this);
        }
    }

    private void Start()
    {
        m_boat = GetComponentInParent<Boat>();

        if (m_boat == null)
        {
            this.enabled = false;
        }
    }

    private void LateUpdate()
    {
        if (m_boat != null)
        {
            float anglularVelocity = 0.0f;
            if (m_boat is PlayerBoat)
            {
                PlayerBoat player = m_boat as PlayerBoat;
                // Throttle sign flips the rudder when reversing.
                anglularVelocity = -player.GetTurning() * Mathf.Sign(player.GetThrottle());
            }
            else
            {
                PhysicsState canon = m_boat.Canonical;
                Vector3 forward = canon.Rotation * Vector3.forward;
                // A negative dot product between velocity and heading means the boat is moving
                // backward. Below 0.05 speed the boat is treated as moving forward.
                float reverseMod = Mathf.Sign(Vector3.Dot(canon.Velocity.normalized, forward));
                if (canon.Velocity.magnitude < REVERSE_VELOCITY_THRESHOLD)
                {
                    reverseMod = 1.0f;
                }
                // The angular velocity is used directly as the goal rudder angle in radians.
                anglularVelocity = Maths.WrapAngle(-canon.AngularVelocity * reverseMod);
            }

            for (int i = 0; i < m_rudders.Count; ++i)
            {
                // The current yaw is read from euler degrees and converted to radians before being
                // wrapped.
                float oldAngle = Maths.WrapAngle(m_rudders[i].transform.localRotation.eulerAngles.y * Mathf.Deg2Rad);
                // Each frame moves at most m_turnSpeed * deltaTime, for example 1.2° at 50 fps,
                // and the result is clamped to ±m_maxAngle.
                float newAngle = Mathf.Clamp(Mathf.MoveTowards(oldAngle, anglularVelocity, m_turnSpeed * Time.deltaTime), -m_maxAngle, m_maxAngle);
                m_rudders[i].transform.localRotation = Maths.QuatAngleAxis(newAngle, Vector3.up);
            }
        }
    }
}
