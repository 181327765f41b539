/*
 * Drives a camera each LateUpdate by blending registered controllers into look-at and position
 * targets, easing the current values toward them with SmoothDamp, and adding shake offsets. The
 * camera is then pulled in front of geometry hit by a ray from the look-at point and kept above
 * the sampled water height. LateUpdate does nothing until Reset has been called once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class SimpleCamera : SingletonBehaviour<SimpleCamera>
{
    Vector3 LookAtTarget { get; set; }
    public Vector3 LookAtCurrent { get; private set; }
    public float LookAtSmoothTime = 0.2f;
    Vector3 LookAtVelocity;

    Vector3 PositionTarget { get; set; }
    public Vector3 PositionCurrent { get; private set; }
    public float PositionSmoothTime = 0.1f;
    Vector3 PositionVelocity;

    public CameraShaker Shaker = new CameraShaker();
    Vector3 m_positionShakeOffset = Vector3.zero;
    Vector3 CollisionTarget { get; set; }
    Vector3 CollisionCurrent { get; set; }
    float CollisionSmoothTime = 0.1f;
    Vector3 CollisionVelocity;
    Vector3 m_targetShakeOffset = Vector3.zero;

    Vector3 CameraUp;

    [SerializeField]
    Camera m_camera;
    public Camera Camera { get { return m_camera; } set { m_camera = value; } }

    List<CameraController> m_controllers = new List<CameraController>();

    bool m_initialized = false;

    /// <summary>
    /// Snaps every current value to its target and zeroes all velocities, so smoothing starts from
    /// rest with no catch-up motion; it also sets the flag that lets LateUpdate run.
    /// </summary>
    public void Reset(Vector3 lookAtTarget, Vector3 positionTarget) {
        this.LookAtTarget = lookAtTarget;
        this.LookAtCurrent = lookAtTarget;
        this.LookAtVelocity = Vector3.zero;
        this.PositionTarget = positionTarget;
        this.PositionCurrent = positionTarget;
        this.PositionVelocity = Vector3.zero;
        this.CollisionTarget = positionTarget;
        this.CollisionCurrent = positionTarget;
        this.CollisionVelocity = Vector3.zero;
        this.CameraUp = Vector3.up;
        transform.position = positionTarget;
        transform.LookAt (lookAtTarget);
        m_initialized = true;
    }

    public void ResetCurrent() {
        Reset (LookAtTarget, PositionTarget);
    }

    /// <summary>
    /// Applies the same rotation about origin to both current and target position, so the gap
    /// between them turns with the camera; the collision values are not rotated.
    /// </summary>
    public void DirectRotate(float angle, Vector3 axis, Vector3 origin) {
        Quaternion rot = Quaternion.AngleAxis(angle, axis);
        Vector3 dir = rot * (this.PositionCurrent - origin);
        this.PositionCurrent = origin + dir;
        dir = rot * (this.PositionTarget - origin);
        this.PositionTarget = origin + dir;
    }

    void LateUpdate()
    {
        if (!m_initialized)
            return;

        // With no controllers, the camera falls back to looking at the world origin from one unit
        // forward.
        if (m_controllers.Count == 0) {
            this.LookAtTarget = Vector3.zero;
            this.PositionTarget = Vector3.forward;
            this.CameraUp = Vector3.up;
        } else {
            //blend all controllers
            this.LookAtTarget = m_controllers[0].LookAtTarget;
            this.PositionTarget = m_controllers[0].PositionTarget;
            this.CameraUp = m_controllers[0].CameraUp;
        }
        // The list is sorted by ascending Priority, so each later controller is lerped over the
        // running result by its own Weight, and the first controller's Weight is never read. With
        // two controllers and a second Weight of 0.25, the target is 75% of the first plus 25% of
        // the second.
        for(int i=1; i<m_controllers.Count; ++i) {
            float weight = m_controllers[i].Weight;
            this.LookAtTarget = Vector3.Lerp(this.LookAtTarget, m_controllers[i].LookAtTarget, weight);
            this.PositionTarget = Vector3.Lerp(this.PositionTarget, m_controllers[i].PositionTarget, weight);
            this.CameraUp = Vector3.Lerp(this.CameraUp, m_controllers[i].CameraUp, weight);
        }

        this.PositionCurrent = Vector3.SmoothDamp(this.PositionCurrent, this.PositionTarget, ref this.PositionVelocity, PositionSmoothTime);
        this.LookAtCurrent = Vector3.SmoothDamp(this.LookAtCurrent, this.LookAtTarget, ref this.LookAtVelocity, LookAtSmoothTime);

        Shaker.Update();
        // The same effects are sampled twice, with seed 0 for the position and seed 1 for the
        // look-at point.
        m_positionShakeOffset = Shaker.Apply(this.PositionCurrent, 0f);
        m_targetShakeOffset = Shaker.Apply(this.LookAtCurrent, 1f);

        //Collision
        RaycastHit hit;
        Vector3 camDir = this.PositionCurrent - this.LookAtCurrent;
        // The ray runs from the look-at point toward the camera, is limited to their distance, and
        // tests layer mask 1 only; a hit moves the collision target to the hit point.
        if (Physics.Raycast(this.LookAtCurrent, camDir, out hit,
                            camDir.magnitude, 1)){
            this.CollisionTarget = hit.point;
        }
        else {
            this.CollisionTarget = this.PositionCurrent;
        }

        Vector3 ct = this.CollisionTarget;
        float height = SingletonBehaviour<SubdivisionWater>.Instance.SampleHeight(ct.x, ct.z);
        // With water height 2, near plane 0.3 and ct.y 1.5, ct.y becomes 2.3.
        if (height + Camera.nearClipPlane > ct.y) {
            ct.y = height + Camera.nearClipPlane;
            this.CollisionTarget = ct;
        }

        // This second SmoothDamp eases the camera toward the collision-adjusted point.
        this.CollisionCurrent = Vector3.SmoothDamp (this.CollisionCurrent, this.CollisionTarget,
                                                    ref this.CollisionVelocity, CollisionSmoothTime);

        // Shake is added after all smoothing, so it is not damped.
        transform.position = CollisionCurrent + m_positionShakeOffset;
        transform.LookAt (LookAtCurrent + m_targetShakeOffset, CameraUp);
	}

    public void OnAddCameraController(CameraController cc) {
        m_controllers.Add(cc);
        OnCameraControllerChange(cc);
    }

    public void OnRemoveCameraController(CameraController cc) {
        m_controllers.Remove(cc);
        OnCameraControllerChange(cc);
    }

    /// <summary>
    /// OrderBy is a stable ascending sort, so controllers with equal Priority keep the order they
    /// were added in; call this after changing a controller's Priority.
    /// </summary>
    public void OnCameraControllerChange(CameraController cc) {
        m_controllers = m_controllers.OrderBy(c => c.Priority).ToList();
    }
}
