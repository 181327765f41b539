/*
 * Picks the aim point by casting the main camera's view ray into the scene, then turns the turret
 * toward that point at a limited rate. Each Update hides the aiming visuals on an arena map until
 * the arena has started, and does nothing while no skill is selected. Otherwise it records the
 * boat's yaw change, runs the zoom timers, and may pick a nearby boat as an auto-aim helper
 * target. It then intersects the camera ray with a plane around the target, or marches the ray
 * through the world, and hands the resulting firing vector to the trajectory and turret updates.
 * UpdateManualAiming reuses the yaw change and tracking speed that Update stored. The helper
 * target is shared by Update, Fire and the ManualAimingActive setter.
 */
using UnityEngine;

public class RayAiming : Aiming
{
    /*------------------------------------------------------------------
    Virtual inherited from Aiming
    ------------------------------------------------------------------*/
    public override bool ManualAimingActive
    {
        get { return m_manualAimingActive; }
        // The base setter runs first, and only then is m_manualAimingActive read. Switching manual
        // aiming off clears the current target only when it was the auto-aim helper target; a
        // target chosen by other means is kept.
        set
        {
            base.ManualAimingActive = value;
            if (!m_manualAimingActive)
            {
                if (m_currentHelperTarget != null)
                {
                    m_targeting.CurrentTarget = null;
                    m_currentHelperTarget = null;
                }
            }
        }
    }

    internal override void UpdateManualAiming(Boat target)
    {
        var x = Offset.x;
        var y = Offset.y;
        // Horizontal offsets within ±1.25 leave yaw unchanged. Between 1.25 and 1.75 the speed
        // ramps up linearly, and beyond that it stays at full speed. For example, x = 1.5 gives
        // (0.25 / 0.5) = 0.5, half the tracking speed, and x = -2 gives min(1, 1.5) * -1 = -1,
        // full speed to the left.
        var minDeadZone = 1.25f;
        var maxDeadZone = 1.75f;

        if (m_selectedSkill != null)
        {
            if (Mathf.Abs(x) > minDeadZone)
            {
                var speedMod = Mathf.Min(1, (Mathf.Abs(x) - minDeadZone) / (maxDeadZone - minDeadZone)) * Mathf.Sign(x);
                var mod = m_trackingSpeedAngle * Time.deltaTime * speedMod;
                // The boat's signed yaw change from the last Update is added on top of the
                // player's panning.
                m_sailCamera.RotateYaw(mod + m_boatRotationAngle);
            }
            // Pitch follows the vertical offset change since the previous call, normalised by
            // screen height and scaled by Offset.z and 300.
            m_sailCamera.RotatePitch(-(y - oldOffsetY) / Screen.height * Offset.z * 300.0f);
            oldOffsetY = y;
        }
    }

    public override bool Fire()
    {
        bool res = base.Fire();
        // When the current target was chosen directly rather than by auto-aim, firing resets the
        // camera's user-controlled offset target to zero.
        if (m_targeting.CurrentTarget != null &&
            m_currentHelperTarget == null)
        {
            m_sailCamera.m_userControlledOffsetTarget = 0;
        }
        return res;
    }

    public override void Update()
    {
        if (InstanceController.MapData.Type == Ocean.Data.MapType.Type.ARENA && SingletonBehaviour<ArenaController>.Instance == null)
        {
            HideAimingVisuals();
            return;
        }
        else if (InstanceController.MapData.Type == Ocean.Data.MapType.Type.ARENA && SingletonBehaviour<ArenaController>.Instance.ArenaState != Ocean.Proto.ArenaState.State.STARTED)
        {
            HideAimingVisuals();
            return;
        }
        if (m_selectedSkill == null) return;

        // Signed yaw change since the previous frame. Vector3.Angle gives its size, and the y of
        // the cross product gives its sign, which is positive for a turn to the right.
        m_boatRotationAngle = Vector3.Angle(m_oldBoatDirection, m_pb.transform.forward) * Mathf.Sign(Vector3.Cross(m_oldBoatDirection, m_pb.transform.forward).y);
        m_oldBoatDirection = m_pb.transform.forward;

        Vector3 cannonPos = m_turret.Base.transform.position;
        Vector3 gunPos = m_turret.ShootingPos.transform.position;

        // Stored in degrees for UpdateManualAiming; it is converted back to radians for
        // RotateTowards further down.
        m_trackingSpeedAngle = m_pb.Player.TurretAngularVelocity * Mathf.Rad2Deg;

        UpdateZoom(cannonPos);

        Boat target = m_targeting.CurrentTarget;

        if (Camera.main != null)
        {
            var camRay = GetAimingRay();
            // A new target is chosen only when there is none, or when the current one is itself
            // the auto-aim helper.
            if (target == null ||
                m_currentHelperTarget != null)
            {
                if (m_selectedSkill.Static.AutoAim > 0 && !DisableAutoTarget)
                {
                    if (ManualAimingActive)
                    {
                        // In manual mode the closest boat becomes the helper and also the
                        // targeting system's current target. The two branches both do this, either
                        // when there is no helper yet or when a different boat is now closest. If
                        // no boat is found, the previous helper is kept.
                        var closestTarget = m_targeting.FindClosestTarget(null, true);
                        if (closestTarget != null && m_currentHelperTarget == null)
                        {
                            m_currentHelperTarget = closestTarget;
                            m_targeting.CurrentTarget = m_currentHelperTarget;
                        }
                        else if (closestTarget != null && closestTarget != m_currentHelperTarget)
                        {
                            m_currentHelperTarget = closestTarget;
                            m_targeting.CurrentTarget = m_currentHelperTarget;
                        }
                        target = m_currentHelperTarget;
                    }
                    else
                    {
                        // Without manual aiming, the closest boat is used for this frame only and
                        // CurrentTarget is left unchanged.
                        target = m_targeting.FindClosestTarget(null, true);
                    }
                }
            }

            if (m_selectedSkill != null && target != null && m_selectedSkill.Static.AutoAim > 0 && !DisableAutoTarget)
            {
                // The aim point is searched for up to 100 units along the camera ray.
                m_aimingPosTarget = FindTargetPointRayToPlane(target, m_selectedSkill, camRay.origin, camRay.direction, 100.0f);
            }
            else
            {
                m_aimingPosTarget = FindTargetPointRayToWorld(camRay.origin, camRay.direction, 100.0f);
            }
            Vector3 offset = m_pb.MeshRoot.transform.position - Camera.main.transform.position;
            // Debug line along the camera's forward axis; it is drawn only in the editor view.
            Debug.DrawLine(Camera.main.transform.position + Camera.main.transform.forward * offset.magnitude, Camera.main.transform.position + Camera.main.transform.forward * offset.magnitude * 50f + Camera.main.transform.forward, Color.yellow);
        }

        Vector3 targetAimingPos = GetTargetAimingPositionWithOffset();
        Vector3 targetRelativeOffset = targetAimingPos - cannonPos;
        float angularVelocity = Mathf.Deg2Rad * m_trackingSpeedAngle;

        // The aim point is kept in boat-local space between frames so that it travels with the
        // hull, and it is converted back to world space here.
        Vector3 currentAimingOffset = m_pb.transform.TransformPoint(m_aimingPosLocal) - cannonPos;
        // Measured before rotating, so UpdateTurretAngles receives the full remaining gap in
        // radians.
        float angleBetween = Vector3.Angle(currentAimingOffset, targetRelativeOffset) * Mathf.Deg2Rad;
        // RotateTowards turns the direction by at most the turret's angular velocity times
        // deltaTime. A max magnitude delta of 0 leaves the length untouched, and the length is
        // then eased separately with a 0.05 s SmoothDamp.
        currentAimingOffset = Vector3.RotateTowards(currentAimingOffset, targetRelativeOffset, angularVelocity * Time.deltaTime, 0f);
        currentAimingOffset = currentAimingOffset.normalized * Mathf.SmoothDamp(currentAimingOffset.magnitude, targetRelativeOffset.magnitude, ref reticleDistanceVel, 0.05f);
        m_aimingPosCurrent = cannonPos + currentAimingOffset;
        m_aimingPosLocal = m_pb.transform.InverseTransformPoint(m_aimingPosCurrent);

        // The reticle is eased toward the new aim point over 0.1 s, on its own track apart from
        // the turret aim.
        m_reticlePosition = Vector3.SmoothDamp(m_reticlePosition, GetCurrentAimingPositionWithOffset(), ref m_reticleAnimationVelocity, 0.1f);

        // Calculate projectile vector from gun pos
        Vector3 aimingDir;
        m_selectedSkill.CalculateProjectileFiringVector(gunPos, GetCurrentAimingPositionWithOffset(), out aimingDir);

        // View Trajectory
        VisualizeAiming(gunPos, aimingDir);

        // Set cannon ball angle
        UpdateTurretAngles(cannonPos, angleBetween, aimingDir);
    }

    public override Aiming.AimingType GetAimingType()
    {
        return AimingType.AIMING_RAY;
    }

    /*------------------------------------------------------------------

    Private / protected methods

    ------------------------------------------------------------------*/
    private void UpdateZoom(Vector3 cannonPos)
    {
        // Zoom needs a target, manual aiming and ZoomAllowed, and it starts only after a 0.65 s
        // delay. Range is clamped to [10, 20], and (30 - range) / 20 gives a factor from 1.0 down
        // to 0.5 of the default FOV. That factor is blended in by clamp(distance / 7, 1, 2) - 1,
        // so targets closer than 7 units get no zoom and targets beyond 14 get full zoom. For
        // example, range 20, default FOV 60 and distance 10.5 give target 30, t = 0.5, and so a
        // FOV of 45.
        if (m_targeting.CurrentTarget != null && ManualAimingActive && ZoomAllowed)
        {
            if (m_enableTimer <= 0.0f)
            {
                ZoomEnabled = true;
                var distance = (m_targeting.CurrentTarget.transform.position - cannonPos).magnitude;
                var maxRange = m_selectedSkill.Dynamic.max_range;

                if (maxRange > 0)
                {
                    m_fovTarget = m_sailCamera.m_defaultCameraFov * (30.0f - Mathf.Clamp(maxRange, 10, 20)) / 20.0f;
                    m_fovTarget = Mathf.Lerp(m_sailCamera.m_defaultCameraFov, m_fovTarget, Mathf.Clamp(distance / 7.0f, 1f, 2f) - 1);
                }
                // Once the conditions are lost, zoom is held for 0.85 s before the FOV returns to
                // default.
                m_disableTimer = 0.85f;
            }
            else
            {
                m_enableTimer -= Time.deltaTime;
            }
        }
        else
        {
            ZoomEnabled = false;
            // Reset on every frame without zoom, so the 0.65 s delay starts over each time.
            m_enableTimer = 0.65f;
            if (m_disableTimer <= 0.0f)
            {
                m_fovTarget = m_sailCamera.m_defaultCameraFov;
                m_sailCamera.SetSkill(GetSelectedSkill());
            }
            else
            {
                m_disableTimer -= Time.deltaTime;
            }
        }

        if (Camera.main != null)
        {
            // ZoomLevel is taken from the FOV before this frame's smoothing step.
            ZoomLevel = m_sailCamera.m_defaultCameraFov / Camera.main.fieldOfView;
            Camera.main.fieldOfView = Mathf.SmoothDamp(Camera.main.fieldOfView, m_fovTarget, ref m_fovVelocity, 0.2f);
        }
    }

    /// <summary>
    /// MOVING_TARGET_HORIZONTAL uses a horizontal plane at this boat's height. ENEMY uses a
    /// vertical plane through the target whose normal points horizontally toward this boat. For any
    /// other aiming type no plane is hit, and the world march is used instead.
    /// </summary>
    internal Vector3 FindTargetPointRayToPlane(Boat target, Skill currentSkill, Vector3 startPos, Vector3 direction, float distance)
    {
        Ray ray = new Ray(startPos, direction);
        float enter = 0.0f;
        bool hit = false;

        if (currentSkill.Static.Aiming == Ocean.Data.SkillAiming.Type.MOVING_TARGET_HORIZONTAL)
        {
            Plane plane = new Plane(Vector3.up, m_pb.MeshRoot.transform.position);
            hit = plane.Raycast(ray, out enter);
        }
        else if (currentSkill.Static.Aiming == Ocean.Data.SkillAiming.Type.ENEMY)
        {
            Vector3 offset = m_pb.MeshRoot.transform.position - target.MeshRoot.transform.position;
            offset.y = 0;
            Plane plane = new Plane(offset.normalized, target.MeshRoot.transform.position);
            hit = plane.Raycast(ray, out enter);
        }

        // Ray normalises its direction, so enter is in world units. A plane hit counts only when
        // it is closer than distance.
        if (hit && distance > enter)
        {
            return ray.origin + ray.direction.normalized * enter;
        }
        else
        {
            // Shoot the ray
            return FindTargetPointRayToWorld(startPos, direction, distance);
        }
    }

    /// <summary>
    /// Marches the ray in steps of distance / steps, which is 1 unit by default (100 / 100). On
    /// each step it raycasts across that segment. A hit counts only if the collider has a parent
    /// without a PlayerBoat component; colliders with no parent are passed over. The march also
    /// stops at the first point that is not over water, with its height snapped to the sampled
    /// water height. If neither happens, the end of the march, startPos + direction * distance, is
    /// returned.
    /// </summary>
    internal Vector3 FindTargetPointRayToWorld(Vector3 startPos, Vector3 direction, float distance, int steps = 100)
    {
        Vector3 pos = startPos;
        Vector3 previousPos = startPos;
        direction = direction.normalized * (distance / steps);
        for (int step = 0; step < steps; step++)
        {
            Vector3 futurePos = pos + direction;
            Vector3 futureDir = futurePos - pos;
            RaycastHit hit;
            if (Physics.Raycast(pos, futureDir, out hit, futureDir.magnitude))
            {
                if (hit.collider.transform.parent != null && hit.collider.transform.parent.GetComponent<PlayerBoat>() == null)
                {
                    return hit.point;
                }
            }
            if (!SingletonBehaviour<SubdivisionWater>.Instance.isOverWater(futurePos))
            {
                futurePos.y = SingletonBehaviour<SubdivisionWater>.Instance.SampleHeight(futurePos.x, futurePos.z);
                return futurePos;
            }
            pos = futurePos;
            previousPos = futurePos;
        }

        return previousPos;
    }

    /*--------------------------------------------------

    Private Variables

    --------------------------------------------------*/
    private float m_boatRotationAngle;
    /// <summary>
    /// Starts at world forward, so the yaw change on the first Update is measured against that
    /// axis.
    /// </summary>
    private Vector3 m_oldBoatDirection = Vector3.forward;
    /// <summary>
    /// Used until UpdateZoom first assigns a range-based or default FOV.
    /// </summary>
    private float m_fovTarget = 60.0f;
    /// <summary>
    /// Non-null only while auto-aim has chosen the current target.
    /// </summary>
    private Boat m_currentHelperTarget;
    private float oldOffsetY = 0.0f;

    /// <summary>
    /// SmoothDamp velocity for the aim distance.
    /// </summary>
    private float reticleDistanceVel;
    private float m_disableTimer = 0f;
    /// <summary>
    /// Counts down the 0.65 s delay before zoom turns on.
    /// </summary>
    private float m_enableTimer = 0f;
    private float m_fovVelocity;
}
