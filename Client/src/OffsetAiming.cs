using UnityEngine;

/// <summary>
/// Offset aiming: the aim point rests ahead of the boat, in the camera's direction at the skill's
/// aiming range, or on the current target for auto-aim skills. Dragging the fire button moves it
/// by Offset (x sideways, y forward, in shares of that range), and the turret's aim point turns
/// toward it no faster than the turret's angular velocity.
/// </summary>
public class OffsetAiming : Aiming
{
    public override void Update()
    {
        if (m_selectedSkill == null || m_turret == null) return;

        Vector3 cannonPos = m_turret.Base.transform.position;
        Vector3 gunPos = m_turret.ShootingPos.transform.position;

        m_trackingSpeedAngle = m_pb.Player.TurretAngularVelocity * Mathf.Rad2Deg;

        Boat target = m_targeting != null ? m_targeting.CurrentTarget : null;
        if (target != null && m_selectedSkill.Static.AutoAim > 0 && !DisableAutoTarget)
        {
            m_aimingPosTarget = target.TargetPos();
        }
        else
        {
            m_aimingPosTarget = m_pb.MeshRoot.transform.position + FlatForward() * AimingRange();
        }

        Vector3 targetAimingPos = GetTargetAimingPositionWithOffset();
        Vector3 targetRelativeOffset = targetAimingPos - cannonPos;
        float angularVelocity = Mathf.Deg2Rad * m_trackingSpeedAngle;

        // As in RayAiming, the aim point is kept in boat-local space so it moves with the hull.
        Vector3 currentAimingOffset = m_pb.transform.TransformPoint(m_aimingPosLocal) - cannonPos;
        float angleBetween = Vector3.Angle(currentAimingOffset, targetRelativeOffset) * Mathf.Deg2Rad;
        currentAimingOffset = Vector3.RotateTowards(currentAimingOffset, targetRelativeOffset, angularVelocity * Time.deltaTime, 0f);
        currentAimingOffset = currentAimingOffset.normalized * Mathf.SmoothDamp(currentAimingOffset.magnitude, targetRelativeOffset.magnitude, ref m_distanceVelocity, 0.05f);
        m_aimingPosCurrent = cannonPos + currentAimingOffset;
        m_aimingPosLocal = m_pb.transform.InverseTransformPoint(m_aimingPosCurrent);

        m_reticlePosition = Vector3.SmoothDamp(m_reticlePosition, GetCurrentAimingPositionWithOffset(), ref m_reticleAnimationVelocity, 0.1f);

        Vector3 aimingDir;
        m_selectedSkill.CalculateProjectileFiringVector(gunPos, GetCurrentAimingPositionWithOffset(), out aimingDir);

        VisualizeAiming(gunPos, aimingDir);

        UpdateTurretAngles(cannonPos, angleBetween, aimingDir);
    }

    public override Aiming.AimingType GetAimingType()
    {
        return AimingType.AIMING_OFFSET;
    }

    /// <summary>
    /// Offset turned into world space: x along the camera's flat right, y along its flat forward,
    /// both in shares of the aiming range.
    /// </summary>
    internal override Vector3 GetOffsetInWorld()
    {
        if (m_selectedSkill == null)
        {
            return Vector3.zero;
        }
        Vector3 forward = FlatForward();
        Vector3 right = new Vector3(forward.z, 0.0f, -forward.x);
        float range = AimingRange();
        return (right * Offset.x + forward * Offset.y) * range;
    }

    private float AimingRange()
    {
        return m_selectedSkill.Static.AimingRange ?? m_selectedSkill.Dynamic.max_range;
    }

    /// <summary>
    /// The main camera's heading on the sea plane; the boat's when there is no camera.
    /// </summary>
    private Vector3 FlatForward()
    {
        Vector3 forward = Camera.main != null ? Camera.main.transform.forward : m_pb.transform.forward;
        forward.y = 0.0f;
        return forward.normalized;
    }

    private float m_distanceVelocity;
}
