using Ocean;
using Ocean.Client;
using Ocean.Data;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for the aiming modes that AimingSelector loads from prefabs; a subclass supplies Update,
/// the aiming type and the offset in world space.
/// </summary>
public abstract class Aiming : MonoBehaviour
{
    public GameObject m_aimingReticlePrefab;
    public GameObject m_trajectoryHitPrefab;

    public enum AimingType
    {
        AIMING_RAY,
        AIMING_OFFSET
    }

    internal Targeting m_targeting; // current targeting implementation
    internal PlayerBoat m_pb; // player boat
    // turret in use: the boat's, which changes with the weapon of the selected skill
    internal Turret m_turret { get { return m_pb.GetComponentInChildren<Turret>(); } }
    internal Skill m_selectedSkill; // skill set by artillery board
    internal AimingVisualization m_aimViz; // visualization for aiming
    internal SailCameraController m_sailCamera; // sail camera
    internal GameObject m_aimingReticle; // reticle object
    internal float m_currentTurretAngle; // turret angle
    internal float m_currentTurretPitch; // turret pitch
    internal bool m_manualAimingActive; // is the player manually aiming
    /// <summary>
    /// The value is in degrees and UpdateTurretAngles turns it into radians before it caps the
    /// angular velocity that is passed in.
    /// </summary>
    internal float m_trackingSpeedAngle = 0.1f; // how fast the turret can rotate, degrees/second
    internal Vector3 m_aimingPosLocal = Vector3.forward; // offset aiming position relative to the boat
    internal Vector3 m_aimingPosTarget = Vector3.zero; // target aiming position
    internal Vector3 m_aimingPosCurrent; // current aiming position
    internal Vector3 m_reticlePosition = Vector3.zero; // position to put the reticle to
    internal Vector3 m_reticleAnimationVelocity = Vector3.zero; // reticle animation speed

    const float MIN_TURRET_PITCH = 0.0f; // no pitch
    /// <summary>
    /// The cap stops just below 90 degrees so the pitch never points straight up.
    /// </summary>
    const float MAX_TURRET_PITCH = 87.0f; // max pitch, less than straight up

    /// <summary>
    /// SmoothDamp writes this back every frame, and it is also sent to the boat as the turret's
    /// pitch velocity.
    /// </summary>
    private float pitchVelocity = 0; // smoothdamp velocity field, set in UpdateTurretAngles

    public abstract void Update();

    public abstract AimingType GetAimingType();

    public static bool DisableAutoTarget { get; set; }

    public float ZoomLevel { get; set; }
    public bool ZoomEnabled { get; set; }
    public bool ZoomAllowed { get; set; }
    public float ZoomEnableTimer { get; set; }
    public float ZoomDisableTimer { get; set; }

    public virtual Vector3 Offset { get; set; }

    // sets manual aiming enable/disable state
    public virtual bool ManualAimingActive
    {
        get
        {
            return m_manualAimingActive;
        }
        set
        {
            m_manualAimingActive = value;
            // When manual aiming ends, the current aim with its offset is saved into boat-local
            // space so the aim stays where it was.
            if (!m_manualAimingActive)
            {
                m_aimingPosLocal = m_pb.transform.InverseTransformPoint(GetCurrentAimingPositionWithOffset());

                // ray aiming manipulates m_aimingPosLocal, not Offset
                Offset = Vector2.zero;

                if (m_targeting.CurrentTarget != null)
                {
                    m_sailCamera.PitchOffset = 0;
                }
            }
        }
    }


    // manual targeting
    // - target: manual target (boat) for aiming
    internal virtual void UpdateManualAiming(Boat target)
    {
    }

    // returns the position in world space where the player is aiming at
    internal virtual Vector3 GetTargetAimingPositionWithOffset()
    {
        Vector3 target = m_aimingPosTarget;

        // High arc shots land on the water surface, so the target height is taken from the sampled
        // wave height at that point.
        if (m_selectedSkill != null && m_selectedSkill.Static.Aiming == Ocean.Data.SkillAiming.Type.HIGH_ARC)
        {
            target.y = SubdivisionWater.Instance.SampleHeight(target.x, target.z);
        }

        return target;
    }

    public GameObject AimVizObj { get; set; } // current aiming visualisation

    // needs to be overridden
    internal virtual Vector3 GetOffsetInWorld()
    {
        return Vector3.zero;
    }

    internal Vector3 GetCurrentAimingPositionWithOffset()
    {
        return m_aimingPosCurrent + GetOffsetInWorld();
    }

    private void Awake()
    {
    }

    private void OnEnable()
    {
        // boat and turret references
        m_pb = transform.parent.gameObject.GetComponent<PlayerBoat>();
        // OnEnable expects the component to sit under a PlayerBoat.

        // camera reference
        m_sailCamera = FindObjectOfType<SailCameraController>();

        m_targeting = FindObjectOfType<Targeting>();

        ZoomLevel = 1f;
        ZoomAllowed = true;

        // these will show the reticle and visualisation prefab
        InstantiateAimingPrefabs();
        // Each subscription here is matched by an unsubscribe in OnDisable, so the handler is
        // added once per enable.
        Targeting.TargetChanged += TargetChanged;
    }

    private void Start()
    {
        // Start runs after OnEnable, so in the tutorial the prefabs and the event subscription are
        // already in place before the component disables itself.
        if (InstanceController.MapData.Type == Ocean.Data.MapType.Type.TUTORIAL)
        {
            // no aiming in tutorial
            enabled = false;
        }
    }

    private void OnDisable()
    {
        // shut down effects
        SetSelectedSkill(null);

        // hide visuals
        HideAimingVisuals();

        Targeting.TargetChanged -= TargetChanged;
    }

    // prefabs were instantiated to non-MonoBehaviours -> destroy them separately
    private void OnDestroy()
    {
        if (AimVizObj != null)
        {
            Destroy(AimVizObj);
        }
        if (m_aimingReticle != null)
        {
            Destroy(m_aimingReticle);
        }
    }

    // targeting callback
    public virtual void TargetChanged(Boat boat)
    {
    }

    // fire skill
    public virtual bool Fire()
    {
        // A skill fires only when its cooldown is exactly zero; any leftover cooldown returns
        // false and nothing is fired.
        if (m_selectedSkill != null && m_turret != null && m_selectedSkill.TotalCooldown() == 0.0f)
        {
            m_selectedSkill.OnActivateLocal(m_pb.Player, m_pb.MeshRoot.transform, m_turret.ShootingPos, GetCurrentAimingPositionWithOffset());
            return true;
        }
        return false;
    }

    // fire current skill
    public bool Fire(Skill skill)
    {
        if (skill.TotalCooldown() == 0.0f && m_turret != null)
        {
            skill.OnActivateLocal(m_pb.Player, m_pb.MeshRoot.transform, m_turret.ShootingPos, GetCurrentAimingPositionWithOffset());
            return true;
        }
        return false;
    }

    public virtual void CancelFire()
    {
    }

    // called by artillery board when skill is selected
    public void SetSelectedSkill(Skill skill)
    {
        // skills without aiming are never set as the selected skill
        if (skill != null && skill.Static.Aiming == SkillAiming.Type.NONE)
        {
            return;
        }

        m_selectedSkill = skill;

        // shut down previous
        if (AimVizObj != null)
        {
            Destroy(AimVizObj);
        }

        // start new
        if (m_selectedSkill != null)
        {
            if (!string.IsNullOrEmpty(m_selectedSkill.Static.AimingVisualization))
            {
                // The visualization prefab is loaded by name from prefabs/aiming/ and starts
                // inactive until aiming shows it.
                AimVizObj = Instantiate(ResourcesCache.Load<GameObject>("prefabs/aiming/" + m_selectedSkill.Static.AimingVisualization));
                m_aimViz = AimVizObj.GetComponent<AimingVisualization>();
                if (m_aimViz == null)
                {
                    Debug.LogError("aiming visualisation prefab \"" + m_selectedSkill.Static.AimingVisualization + "\" doesn't have an AimingVisualization component");
                }
                m_aimViz.PlayerBoat = m_pb;
                m_aimViz.Skill = m_selectedSkill;
                AimVizObj.SetActive(false);
            }

            if (m_aimingReticle != null)
            {
                m_aimingReticle.GetComponent<AimingReticle>().CurrentSkill = skill;
            }
        }

        // can be called with skill=null
        m_sailCamera.SetSkill(skill);
    }

    // returns currently selected skill
    public Skill GetSelectedSkill()
    {
        return m_selectedSkill;
    }

    // aiming ray calculation
    public Ray GetAimingRay()
    {
        if (Camera.main != null)
        {
            // Aims through the center of the viewport; with no main camera the result is a default
            // Ray.
            return Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0.0f));
        }
        else
        {
            return new Ray();
        }
    }

    // place the reticle with a hit/miss indication and update the aiming visualization target
    internal void VisualizeAiming(Vector3 cannonTipPos, Vector3 firingVelocity)
    {
        List<Vector3> trajectory = null;
        // Steps at 30 samples per second, the same rate ArcTrajectory uses, so the reticle and the
        // arc agree on hits.
        const float timeStep = 1.0f / 30.0f;
        Vector3 endPosition;
        Projectile.CollisionType hit;
        bool hitGround = Projectile.GetTrajectory(m_selectedSkill, cannonTipPos, firingVelocity, timeStep, ref trajectory, Projectile.CollisionMask, out endPosition, out hit, m_pb);

        // reticle
        if (m_aimingReticle != null)
        {
            m_aimingReticle.transform.position = SimpleCamera.Instance.Camera.WorldToScreenPoint(m_reticlePosition);

            // behind camera check
            Vector3 toAimingPos = m_aimingPosCurrent - Camera.main.transform.position;
            // WorldToScreenPoint also gives a screen position for points behind the camera, so the
            // reticle is hidden unless the aim point is in front.
            bool inFront = Vector3.Dot(Camera.main.transform.forward, toAimingPos) > 0;
            m_aimingReticle.SetActive(inFront);

            m_aimingReticle.GetComponent<AimingReticle>().CanHit = hitGround;
        }

        // aiming viz
        if (AimVizObj != null)
        {
            m_aimViz.Target = m_reticlePosition;
        }
    }

    internal bool TestWaterCollision(Vector3 start, Vector3 end, int steps)
    {
        bool hitBlockingTile = false;

        // Samples steps points from start toward end, with t from 0 up to but not including 1, so
        // end itself is never tested; zero steps returns false.
        for (int i = 0; i < steps; ++i)
        {
            float t = i / (float)steps;
            Vector3 testPos = Vector3.Lerp(start, end, t);
            if (!SubdivisionWater.Instance.isOverWater(testPos))
            {
                hitBlockingTile = true;
                break;
            }
        }

        return hitBlockingTile;
    }

    // uses a smoothdamp for the pitch
    internal void UpdateTurretAngles(Vector3 cannonPos, float angularVelocity, Vector3 firingVelocity)
    {
        float adjMaxTrackingSpeed = Mathf.Deg2Rad * m_trackingSpeedAngle;

        // turret direction, world space.
        // ignoring the Y axis here
        Vector3 targetDirectionFlat = m_aimingPosCurrent - cannonPos;
        targetDirectionFlat.y = 0;
        targetDirectionFlat.Normalize();

        // The sign of the cross product's y gives the side of forward, which makes the yaw signed
        // in the range -pi to pi.
        float angleSign = Mathf.Sign(Vector3.Cross(Vector3.forward, targetDirectionFlat).y);

        m_currentTurretAngle = Vector3.Angle(targetDirectionFlat, Vector3.forward) * angleSign * Mathf.Deg2Rad;

        if (angularVelocity > adjMaxTrackingSpeed)
        {
            angularVelocity = adjMaxTrackingSpeed;
        }

        float turretTrackingSpeed = angularVelocity;

        // pitch
        Vector3 firingVelocityFlat = new Vector3(firingVelocity.x, 0, firingVelocity.z);
        // A downward firing vector gives a negative pitch, and the clamp below then raises it to
        // 0.
        angleSign = Mathf.Sign(firingVelocity.y);
        float cannonPitch = Vector3.Angle(firingVelocity, firingVelocityFlat) * angleSign;

        // clamp to [ min, max ]
        if (cannonPitch < MIN_TURRET_PITCH)
        {
            cannonPitch = MIN_TURRET_PITCH;
        }
        if (cannonPitch > MAX_TURRET_PITCH)
        {
            cannonPitch = MAX_TURRET_PITCH;
        }


        cannonPitch *= Mathf.Deg2Rad;
        // Smoothed over about 0.5 s toward the clamped pitch, in radians.
        m_currentTurretPitch = Mathf.SmoothDamp(m_currentTurretPitch, cannonPitch, ref pitchVelocity, 0.5f);

        m_pb.SetTurretOrientation(m_currentTurretAngle, m_currentTurretPitch);

        m_pb.SetTurretVelocity(turretTrackingSpeed, pitchVelocity);
    }

    // adds an instance of the inspector-set aiming reticle
    // to PlayerIndicators::Instance::GameObject
    private void InstantiateAimingPrefabs()
    {
        // The reticle is a UI child of the indicators object and is placed last so it draws on
        // top.
        GameObject turretIndicatorParent = SingletonBehaviour<PlayerIndicators>.Instance.gameObject;

        if (turretIndicatorParent != null)
        {
            m_aimingReticle = Instantiate(m_aimingReticlePrefab);
            m_aimingReticle.transform.SetParent(turretIndicatorParent.transform, false);
            m_aimingReticle.transform.SetAsLastSibling();
            m_aimingReticle.SetActive(false);
        }
    }

    // hide aiming reticle & the visualization object
    internal void HideAimingVisuals()
    {
        if (m_aimingReticle != null)
        {
            m_aimingReticle.SetActive(false);
        }

        if (AimVizObj != null)
        {
            AimVizObj.SetActive(false);
        }
    }

    internal Targeting GetTargeting()
    {
        return m_targeting;
    }
}
