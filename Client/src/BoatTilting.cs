/*
 * Tilts the boat's mesh from three sources: a lean that builds from turning at speed, a slow sine
 * rock, and spring-damped pitch and roll kicks set through AddForwardImpulse and
 * AddSidewaysImpulse. FixedUpdate integrates the kicks. LateUpdate combines all three into one
 * Rotate on MeshRoot.
 */
using UnityEngine;

public class BoatTilting : MonoBehaviour {

    public float m_forwardSpring = 75.0f;
    public float m_forwardDampening = 15.0f;
    public float m_sideSpring = 25.0f;
    public float m_sideDampening = 10.0f;

    private Boat m_boat;
    private float m_currentAngle = 0.0f;
    private float m_forwardAngularVelocity = 0.0f;
    private float m_sideAngularVelocity = 0.0f;
    private float m_forwardTilt = 0.0f;
    private float m_sideTilt = 0.0f;

    private float m_maxAngle = 15.0f;
    private float m_maxRockingAngle = 5.0f;
    private readonly float IMPULSE_TILT_LIMIT = 45.0f;

    private void Awake()
    {
        //components are removed in lobby
        if (InstanceController.MapData == null || InstanceController.MapData.Type == Ocean.Data.MapType.Type.LOBBY)
        {
            Destroy(this);
        }
    }

    void Start() {
        m_boat = GetComponentInParent<Boat>();
    }

    void FixedUpdate() {
        m_sideTilt += m_sideAngularVelocity * Time.deltaTime;
        m_forwardTilt += m_forwardAngularVelocity * Time.deltaTime;

        m_sideTilt = Mathf.Clamp(m_sideTilt, -IMPULSE_TILT_LIMIT, IMPULSE_TILT_LIMIT);
        m_forwardTilt = Mathf.Clamp(m_forwardTilt, -IMPULSE_TILT_LIMIT, IMPULSE_TILT_LIMIT);

        // Spring-damper step: the rate changes by -(tilt times spring plus rate times damping)
        // divided by the ship's Mass, so heavier ships swing more slowly. Tilt was clamped to ±45
        // just before this step. Time.deltaTime inside FixedUpdate is the fixed step.
        m_sideAngularVelocity -= ((m_sideTilt * m_sideSpring) + (m_sideAngularVelocity * m_sideDampening)) / m_boat.ShipRow.Mass * Time.deltaTime;
        m_forwardAngularVelocity -= ((m_forwardTilt * m_forwardSpring) + (m_forwardAngularVelocity * m_forwardDampening)) / m_boat.ShipRow.Mass * Time.deltaTime;
    }

    void LateUpdate() {
        var state = m_boat.Predicted;

        // Tilting from input
        var currentAngle = state.AngularVelocity * Mathf.Rad2Deg * state.Velocity.magnitude;
        // The lean decays to 35% per second regardless of frame rate. It then gains a quarter of
        // the turn rate in degrees times speed, per second.
        m_currentAngle *= Mathf.Pow(0.35f, Time.deltaTime);
        m_currentAngle += currentAngle * Time.deltaTime * 0.25f;

        //Tilting from environment
        var currentRockingAngle = Mathf.Sin(Time.time * 0.5f) * m_maxRockingAngle;
        // The rock swings ±5 degrees, with a period of about 12.6 s from the sine of half the
        // time. Lean plus rock is clamped to ±15.
        currentRockingAngle = Mathf.Clamp(m_currentAngle + currentRockingAngle, -m_maxAngle, m_maxAngle);

        // Applied in local space: forward tilt on X, roll on Z.
        m_boat.MeshRoot.transform.Rotate(new Vector3(m_forwardTilt, 0.0f, currentRockingAngle + m_sideTilt), Space.Self);
    }

    public void AddForwardImpulse(float impulse) {
        // Replaces the current rate rather than adding to it; FixedUpdate's spring then pulls the
        // tilt back.
        m_forwardAngularVelocity = impulse;
    }

    public void AddSidewaysImpulse(float impulse) {
        m_sideAngularVelocity = impulse;
    }
}
