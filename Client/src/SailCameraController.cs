/*
 * Drives a third-person camera around the player's boat. Each LateUpdate turns yaw offsets, pitch
 * and a tilt-blend factor into PositionTarget, LookAtTarget and CameraUp for the CameraController
 * base. Yaw is the sum of two smoothed offsets: one toward the current target (m_toTargetOffset)
 * and one set by the player (m_userControlledOffset). The targeting and rotate methods move the
 * targets of these offsets, and LateUpdate eases the current values toward them. SetSkill and
 * SetCameraValues choose height, distance and base pitch, while RotatePitch adds a clamped pitch
 * offset that lapses after half a second. Start must run first, since it fetches the boat and
 * SimpleCamera that LateUpdate and the rotate methods use.
 */
using UnityEngine;

public class SailCameraController : CameraController
{
    /// <summary>
    /// Low-arc preset, applied by SetSkill for cone, line and instant aiming; the angle is the base
    /// pitch in degrees.
    /// </summary>
    public float m_lowArcCameraHeight = 0.75f;
    public float m_lowArcLookAtHeight = 0.75f;
    public float m_lowArcDistance = 2f;
    public float m_lowArcAngle = 15f;
    public float m_lowArcLookAtDistance = 1f;

    /// <summary>
    /// High-arc preset, applied by SetSkill for HIGH_ARC aiming.
    /// </summary>
    public float m_highArcCameraHeight = 1.75f;
    public float m_highArcLookAtHeight = 1.75f;
    public float m_highArcDistance = 2.5f;
    public float m_highArcAngle = 25f;
    public float m_highArcLookAtDistance = 1f;

    /// <summary>
    /// Bounds in degrees for the total pitch m_angle plus m_pitchOffset, kept by TestPitchChange
    /// and by the auto-pitch clamp in LateUpdate.
    /// </summary>
    public float m_minPitchAngle = -15f;
    public float m_maxPitchAngle = 65f;

    /// <summary>
    /// Read only by Start for the first placement; LateUpdate places the camera from m_lookAtHeight
    /// instead.
    /// </summary>
    private float m_cameraBaseHeight;
    private float m_lookAtHeight = 0.75f;
    private float m_distance = 3f;
    private float m_angle = 25f;

    /// <summary>
    /// Blend between world up (0) and the hull's own up and heading (1), eased toward its target
    /// over 0.3 s by SmoothDamp with m_HMMSpeed as the velocity.
    /// </summary>
    private float m_currentHorizontalMovementMultiplier;
    private float m_targetHorizontalMovementMultiplier;
    private float m_HMMSpeed;
    public float m_verticalMovementMultiplier = 0.2f;
    public float m_horizontalMovementMultiplier = 0.2f;

    public float m_maxLeading = 0.75f;
    /// <summary>
    /// Yaw offset in degrees toward the current target; the camera turns by minus the sum of this
    /// and m_userControlledOffset, and each value/target/velocity triple feeds SmoothDampAngle.
    /// </summary>
    internal float m_toTargetOffset;
    internal float m_toTargetOffsetTarget;
    internal float m_toTargetOffsetVelocity;
    internal float m_userControlledOffset;
    internal float m_userControlledOffsetTarget;
    internal float m_userControlledOffsetVelocity;
    private float m_pitchOffset;
    /// <summary>
    /// Camera yaw from the previous frame, so LateUpdate can derive the per-frame turn.
    /// </summary>
    private float m_previousYawAngle;
    private bool m_lockWorldOrientation;
    internal float m_defaultCameraFov = 60f;
    /// <summary>
    /// Seconds left before a manual pitch offset from RotatePitch is cleared.
    /// </summary>
    private float m_pitchTimer;

    public bool LockWorldOrientation
    {
        get { return m_lockWorldOrientation; }
        set
        {
            m_lockWorldOrientation = value;
            // Seeding the previous yaw from the hull's heading keeps the first per-frame turn
            // after locking from being a large jump; the signed angle is +90 when the flat forward
            // points along +X, since the cross product's y is then positive.
            if (m_lockWorldOrientation)
            {
                Transform trans = m_pb.MeshRoot.transform;
                Vector3 flat = new Vector3(trans.forward.x, 0f, trans.forward.z);
                m_previousYawAngle = Vector3.Angle(Vector3.forward, flat) * Mathf.Sign(Vector3.Cross(Vector3.forward, flat).y);
                m_pitchOffset = 0f;
            }
        }
    }

    public float PitchOffset
    {
        get { return m_pitchOffset; }
        set
        {
            m_pitchOffset = value;
        }
    }

    public bool AutoRotatePitch
    {
        get;
        set;
    }

    public bool UserRotating
    {
        get;
        private set;
    }

    /// <summary>
    /// Total pitch in degrees: the preset or auto-computed base angle plus the manual offset.
    /// </summary>
    public float GetPitch()
    {
        return m_angle + m_pitchOffset;
    }

    /// <summary>
    /// Rotates the SimpleCamera itself about the hull position at once, bypassing the smoothed
    /// targets.
    /// </summary>
    public void DirectRotate(float angle, Vector3 axis)
    {
        m_camera.DirectRotate(angle, axis, m_pb.MeshRoot.transform.position);
    }

    private void OnEnable()
    {
        Enable();
    }

	private void Start ()
    {
        m_pb = GetComponent<PlayerBoat>();
        m_camera = SimpleCamera.Instance;
        // Without a SimpleCamera the component disables itself and sets up nothing else.
        if (m_camera == null)
        {
            this.enabled = false;
            return;
        }
        m_toTargetOffset = 0f;
        m_toTargetOffsetTarget = 0f;
        m_toTargetOffsetVelocity = 0f;
        m_userControlledOffset = 0f;
        m_userControlledOffsetTarget = 0f;
        m_userControlledOffsetVelocity = 0f;

        // Follow mode is on unless the stored preference holds a value other than 1.
        m_followBoatOrientation = PlayerPrefs.GetInt("controls.follow_camera", 1) == 1;

        ResetDirection();
        // Snapping the current user offset to its new target avoids a visible swing on the first
        // frame.
        m_userControlledOffset = m_userControlledOffsetTarget;
        Transform boatTransform = transform;

        // Initial offset: the boat's backward vector tilted by m_angle about its right axis,
        // m_distance long.
        Vector3 relativePos = Quaternion.AngleAxis(m_angle, boatTransform.right) * -boatTransform.forward * m_distance;

        m_camera.Reset(boatTransform.position + new Vector3(0f, m_lookAtHeight, 0f), 
            boatTransform.position + new Vector3(0f, m_cameraBaseHeight, 0f)
            + relativePos);
        m_camera.LookAtSmoothTime = 0.2f;
        m_camera.PositionSmoothTime = 0.2f;
        m_defaultCameraFov = m_camera.Camera.fieldOfView;
    }

    private void OnDisable()
    {
        Disable();
    }

    /// <summary>
    /// Puts the camera back behind the boat. In follow mode it does this by clearing offsets, since
    /// yaw there is measured from the boat's heading. In world mode it aims the user offset at
    /// minus the boat's world yaw.
    /// </summary>
    public void ResetDirection()
    {
        if (m_followBoatOrientation)
        {
            m_userControlledOffsetTarget = 0f;
            m_userControlledOffsetVelocity = 0f;
            m_toTargetOffsetTarget = 0f;
            m_toTargetOffsetVelocity = 0f;
            this.PitchOffset = 0f;
        }
        else
        {
            Transform boatTransform = transform;
            Vector3 flat = new Vector3(boatTransform.forward.x, 0f, boatTransform.forward.z);
            float userOffset = Vector3.Angle(Vector3.forward, flat) *
                Mathf.Sign(Vector3.Cross(Vector3.forward, flat).y);
            // Folding the target offset into the user offset before zeroing it keeps the total yaw
            // unchanged, so the camera eases from where it is instead of jumping.
            m_userControlledOffset += m_toTargetOffset;
            m_userControlledOffsetTarget = -userOffset;
            m_userControlledOffsetVelocity = 0f;
            m_toTargetOffset = 0f;
            m_toTargetOffsetTarget = 0f;
            m_toTargetOffsetVelocity = 0f;
            this.PitchOffset = 0f;
        }
    }

    public void RotateYaw(float angle)
    {
        // Subtracting from both value and target applies the turn without smoothing lag;
        // UserRotating stays true only until the next LateUpdate clears it.
        m_userControlledOffset -= angle;
        m_userControlledOffsetTarget -= angle;
        m_userControlledOffsetVelocity = 0f;
        this.DirectRotate(angle, GetBoatUp(m_currentHorizontalMovementMultiplier));
        UserRotating = true;
    }

    public void RotatePitch(float angle)
    {
        // Clamping first keeps the stored offset equal to the rotation actually applied; the timer
        // clears the offset half a second after the last call.
        angle = TestPitchChange(angle);
        this.DirectRotate(angle, m_camera.Camera.transform.right);
        this.PitchOffset += angle;
        m_pitchTimer = 0.5f;
    }

    /// <summary>
    /// Returns the part of a pitch change that keeps GetPitch()+angle within limits, e.g. pitch 60,
    /// angle 10, max 65 gives 5.
    /// </summary>
    private float TestPitchChange(float angle)
    {
        float pitch = GetPitch();
        if (pitch + angle < m_minPitchAngle)
        {
            angle = m_minPitchAngle - pitch;
        }
        else if (pitch + angle > m_maxPitchAngle)
        {
            angle = m_maxPitchAngle - pitch;
        }
        return angle;
    }

    public void SetSkill(Skill currentSkill)
    {
        // A null skill is ignored, and aiming types not listed below leave the settings unchanged.
        if (currentSkill == null)
        {
            return;
        }
        switch (currentSkill.Static.Aiming)
        {
            case Ocean.Data.SkillAiming.Type.CONE:
            case Ocean.Data.SkillAiming.Type.LINE:
            case Ocean.Data.SkillAiming.Type.INSTANT:
                {
                    m_cameraBaseHeight = m_lowArcCameraHeight;
                    m_lookAtHeight = m_lowArcLookAtHeight;
                    m_distance = m_lowArcDistance;
                    m_angle = m_lowArcAngle;
                    m_targetHorizontalMovementMultiplier = m_horizontalMovementMultiplier;
                }
                break;
            case Ocean.Data.SkillAiming.Type.HIGH_ARC:
                {
                    m_cameraBaseHeight = m_highArcCameraHeight;
                    m_lookAtHeight = m_highArcLookAtHeight;
                    m_distance = m_highArcDistance;
                    m_angle = m_highArcAngle;
                    m_targetHorizontalMovementMultiplier = m_horizontalMovementMultiplier;
                }
                break;
        }
    }

    /// <summary>
    /// Overrides the preset without touching the horizontal multiplier target.
    /// </summary>
    public void SetCameraValues(float baseHeight, float lookatHeight, float distance, float angle)
    {
        m_cameraBaseHeight = baseHeight;
        m_lookAtHeight = lookatHeight;
        m_distance = distance;
        m_angle = angle;
    }

    private PlayerBoat m_pb;
    public SimpleCamera m_camera;
    private float m_lastWaveAngle;
    private Targeting m_targeting;
    private bool m_followBoatOrientation;

    /// <summary>
    /// Unsigned angle in degrees between the screen-centre ray and the selected aiming ray, or 0
    /// when there is no main camera.
    /// </summary>
    private float GetAimingRayAngleOffset()
    {
        if (Camera.main != null) {
            Ray screenRay = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
            Ray aimRay = SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.GetAimingRay();
            return Vector3.Angle(screenRay.direction, aimRay.direction);
        }
        return 0;
    }

    /// <summary>
    /// Factor 0 gives world up and 1 gives the hull's up; values between tilt the camera partly
    /// with the waves.
    /// </summary>
    private Vector3 GetBoatUp(float currentHorizontalMovementMultiplier)
    {
        return ((m_pb.MeshRoot.transform.up - Vector3.up) * currentHorizontalMovementMultiplier + Vector3.up).normalized;
    }

    public Vector3 GetAimingPoint()
    {
        return SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.GetAimingRay().origin;
    }

    public void LookAtTargetBoat(Boat target)
    {
        FollowTargetBoat(target);
        // After matching the target offset, clearing the user target lets the camera ease round to
        // face the target.
        m_userControlledOffsetTarget = 0f;
        m_userControlledOffsetVelocity = 0f;
        this.PitchOffset = 0f;
    }

    public void FollowTargetBoat(Boat target)
    {
        Vector3 toTargetVector = target.MeshRoot.transform.position - m_pb.MeshRoot.transform.position;
        Transform boatTransform = transform;
        Vector3 flat = new Vector3(boatTransform.forward.x, 0f, boatTransform.forward.z);
        Vector3 toTargetFlat = new Vector3(toTargetVector.x, 0f, toTargetVector.z);
        if(!m_followBoatOrientation)
        {
            flat = new Vector3(Vector3.forward.x, 0f, Vector3.forward.z);
        }
        // Signed yaw of the target, measured from the boat's heading in follow mode or from world
        // forward otherwise.
        float toTargetOffset = Vector3.Angle(toTargetFlat, flat) *
            Mathf.Sign(Vector3.Cross(toTargetFlat, flat).y);
        // The user offset absorbs the change so the sum, and so the view, stays put: old offsets
        // 10 and 5 with a new target offset of 30 give user -15, sum still 15.
        m_userControlledOffset -= (toTargetOffset - m_toTargetOffset);
        m_userControlledOffsetTarget = m_userControlledOffset;
        m_toTargetOffsetTarget = toTargetOffset;
        m_toTargetOffset = toTargetOffset;
    }

    public void LookAtDirection(Vector3 direction)
    {
        m_userControlledOffsetTarget = 0f;
        m_userControlledOffsetVelocity = 0f;
        this.PitchOffset = 0f;
        Transform boatTransform = transform;
        Vector3 flat = new Vector3(boatTransform.forward.x, 0f, boatTransform.forward.z);
        Vector3 toTargetFlat = new Vector3(direction.x, 0f, direction.z);
        float toTargetOffset = Vector3.Angle(toTargetFlat, flat) * Mathf.Sign(Vector3.Cross(toTargetFlat, flat).y);
        // Moves the user offset into the target offset, keeping their sum, then eases toward the
        // direction's angle from the boat's heading whatever the follow setting.
        m_toTargetOffset = m_toTargetOffset + m_userControlledOffset;
        m_toTargetOffsetTarget = toTargetOffset;
        m_userControlledOffset = 0f;
    }

    private void LateUpdate()
    {
        Transform boatTransform = m_pb.MeshRoot.transform;
        Transform trans = transform;

        Vector3 q = boatTransform.up;

        Vector3 toTarget = Vector3.zero;
        float targetHorizontalMovementMultiplier = m_targetHorizontalMovementMultiplier;
        // The tutorial has no aiming (AimingSelector removes itself there).
        Aiming aiming = SingletonBehaviour<AimingSelector>.Instance != null ? SingletonBehaviour<AimingSelector>.Instance.SelectedAiming : null;
        // With ray-based aiming the multiplier aims at 0, holding the camera to world up
        // regardless of hull tilt.
        if (aiming != null && aiming.GetAimingType() == Aiming.AimingType.AIMING_RAY)
        {
            targetHorizontalMovementMultiplier = 0f;
        }

        Vector3 flat = new Vector3(trans.forward.x, 0f, trans.forward.z);
        float yaw = Vector3.Angle(Vector3.forward, flat) * Mathf.Sign(Vector3.Cross(Vector3.forward, flat).y);

        // This transform's yaw change since last frame, used below to hold world heading while
        // orientation is locked.
        float rot = yaw - m_previousYawAngle;
        m_previousYawAngle = yaw;
        UserRotating = false;

        if (m_targeting == null)
        {
            // Looked up lazily on first use and cached.
            m_targeting = m_pb.GetComponent<Targeting>();
        }

        if (m_targeting.CurrentTarget != null)
        {
            toTarget = m_targeting.CurrentTarget.MeshRoot.transform.position - boatTransform.position;
            Vector3 toTargetFlat = new Vector3(toTarget.x, 0f, toTarget.z);
            // With a target, the camera also aims at world up.
            targetHorizontalMovementMultiplier = 0f;
            // In follow mode the offset snaps every frame, since its reference heading moves with
            // the boat; in world mode only the target is set and SmoothDampAngle eases toward it.
            if (m_followBoatOrientation)
            {
                m_toTargetOffsetTarget = Vector3.Angle(toTargetFlat, flat) *
                    Mathf.Sign(Vector3.Cross(toTargetFlat, flat).y);
                m_toTargetOffset = m_toTargetOffsetTarget;
                m_toTargetOffsetVelocity = 0f;
            }
            else
            {
                flat = new Vector3(Vector3.forward.x, 0f, Vector3.forward.z);
                m_toTargetOffsetTarget = Vector3.Angle(toTargetFlat, flat) *
                    Mathf.Sign(Vector3.Cross(toTargetFlat, flat).y);
            }
            
            if(AutoRotatePitch)
            {
                Transform targetTrans = m_targeting.CurrentTarget.MeshRoot.transform;

                // Aims from the aiming ray origin at a point halfway up the target's hit box; the
                // angle is positive when that point lies below, and the aiming ray's offset from
                // screen centre is added.
                toTarget = targetTrans.position + targetTrans.up * m_targeting.CurrentTarget.HitBox.max.y * 0.5f - GetAimingPoint();
                toTargetFlat = new Vector3(toTarget.x, 0f, toTarget.z);
                m_angle = Vector3.Angle(toTargetFlat, toTarget) *
                    Mathf.Sign(-toTarget.y) + GetAimingRayAngleOffset();
                float pitchOffset = this.PitchOffset;
                pitchOffset += m_lastWaveAngle;

                // The clamp counts the manual offset and last frame's wave angle, so the total
                // stays within limits.
                if (m_angle + pitchOffset < m_minPitchAngle)
                {
                    m_angle = m_minPitchAngle - pitchOffset;
                }
                else if (m_angle + pitchOffset > m_maxPitchAngle)
                {
                    m_angle = m_maxPitchAngle - pitchOffset;
                }
            }
        }
        else
        {
            if (aiming != null && aiming.ManualAimingActive)
            {
                targetHorizontalMovementMultiplier = 0f;
            }
            if (this.LockWorldOrientation && m_followBoatOrientation)
            {
                // Adding the boat's turn to the user offset cancels it, so the camera keeps its
                // world heading while the boat turns.
                m_userControlledOffsetTarget += rot;
                m_userControlledOffset = m_userControlledOffsetTarget;
                m_userControlledOffsetVelocity = 0f;
            }
        }

        if(m_pitchTimer > 0f)
        {
            m_pitchTimer -= Time.deltaTime;
            if(m_pitchTimer <= 0f)
            {
                this.PitchOffset = 0f;
            }
        }

        m_currentHorizontalMovementMultiplier = Mathf.SmoothDamp(m_currentHorizontalMovementMultiplier,
            targetHorizontalMovementMultiplier, ref m_HMMSpeed, 0.3f);

        q = GetBoatUp(m_currentHorizontalMovementMultiplier);

        m_toTargetOffset = Mathf.SmoothDampAngle(m_toTargetOffset, m_toTargetOffsetTarget, ref m_toTargetOffsetVelocity,
            0.15f);
        m_userControlledOffset = Mathf.SmoothDampAngle(m_userControlledOffset, m_userControlledOffsetTarget, ref m_userControlledOffsetVelocity,
           0.15f);
        Quaternion dampRotation = Quaternion.AngleAxis(-m_toTargetOffset - m_userControlledOffset, q);
        Vector3 forwardVector = Vector3.forward;
        Vector3 rightVector = Vector3.right;
        // Follow mode blends this transform's axes toward the hull's by the multiplier; world mode
        // keeps world axes, which carry no pitch.
        if (m_followBoatOrientation)
        {
            forwardVector = ((boatTransform.forward - trans.forward) * m_currentHorizontalMovementMultiplier +
                trans.forward).normalized;
            rightVector = ((boatTransform.right - trans.right) * m_currentHorizontalMovementMultiplier +
                trans.right).normalized;
        }
        
        // Signed slope of the forward vector in degrees, positive when it points up.
        float pitch = Vector3.Angle(forwardVector, new Vector3(forwardVector.x, 0f, forwardVector.z))
            * Mathf.Sign(forwardVector.y);
        float waveAngle = TestPitchChange(pitch);
        m_lastWaveAngle = waveAngle;
        Vector3 orientedLookVector = new Vector3(-forwardVector.x, -forwardVector.y, -forwardVector.z).normalized;
        // Pitch is applied on top of the slope already in forwardVector, less whatever part of
        // that slope would break the limits: GetPitch 60, slope 10, max 65 gives waveAngle 5, a
        // rotation of 55, and a total of 65.
        Vector3 relativePos = Quaternion.AngleAxis(GetPitch() - (pitch - waveAngle), dampRotation * rightVector) *
            (dampRotation * orientedLookVector) * m_distance;
        PhysicsState state = m_pb.Predicted;
        Vector3 localVelocity = state.Velocity.normalized;
        float dot = Vector3.Dot(m_camera.transform.forward, localVelocity);
        // Leads along the velocity by up to m_maxLeading: no lead when moving straight away from
        // the camera (dot 1), full lead when moving sideways, double lead when moving toward it;
        // zero velocity gives no lead.
        Vector3 leading = (1f + (-dot)) * localVelocity * Mathf.Clamp(state.Velocity.magnitude, 0f, m_maxLeading);
        
        // Both targets share the lead and height, so the camera sits relativePos away from the
        // point it looks at.
        this.PositionTarget = boatTransform.position + relativePos + leading + q * m_lookAtHeight;
        this.LookAtTarget = boatTransform.position +  leading + q * m_lookAtHeight;
        this.CameraUp = q;
    }

    private void OnDrawGizmos()
    {
    }
}
