/*
 * Sets the left and right animator speeds from the boat's canonical physics state: forward speed
 * times a multiplier, plus the turn rate on one side and minus it on the other. The component
 * removes itself when there is no map data or the map is a war map.
 */
using UnityEngine;

public class ShipAnimation : MonoBehaviour
{
    public Animator m_animator;
    public Animator m_leftAnimator;
    public Animator m_rightAnimator;
    public float m_speedMultiplier = 5f;
    private Boat m_boat;
    private int m_speedLeft;
    private int m_speedRight;

    private void Awake()
    {
        if (InstanceController.MapData == null ||
            InstanceController.MapData.Type == Ocean.Data.MapType.Type.WAR)
        {
            Destroy(this);
        }
    }

    private void Start()
	{
        // Parameter names are hashed once so Update can set the floats by id.
        m_speedLeft = Animator.StringToHash("SpeedLeft");
        m_speedRight = Animator.StringToHash("SpeedRight");
        m_boat = GetComponentInParent<Boat>();
        if(m_animator != null)
        {
            m_animator.logWarnings = false;
        }
        if(m_leftAnimator != null)
        {
            m_leftAnimator.logWarnings = false;
        }
        if(m_rightAnimator != null)
        {
            m_rightAnimator.logWarnings = false;
        }
	}

	private void Update()
	{
        // Once the boat is gone, every assigned animator is stopped and nothing else runs.
        if(m_boat == null)
        {
            if(m_animator != null)
            {
                m_animator.Stop();
            }
            if (m_leftAnimator != null)
            {
                m_leftAnimator.Stop();
            }
            if (m_rightAnimator != null)
            {
                m_rightAnimator.Stop();
            }
            return;
        }
        
        if(m_leftAnimator == null || m_rightAnimator == null)
        {
            return;
        }
        PhysicsState state = m_boat.Canonical;
        Vector3 forward = state.Rotation * Vector3.forward;
        Vector3 localVel = state.Velocity;
        // Example: forward speed 2, multiplier 5 and angular velocity 1 give 11 on the left and 9
        // on the right.
        float dot = Vector3.Dot(forward, localVel);
        float angVelocity = state.AngularVelocity;
        m_leftAnimator.SetFloat(m_speedLeft, dot * m_speedMultiplier + angVelocity);
        m_rightAnimator.SetFloat(m_speedRight, dot * m_speedMultiplier - angVelocity);
    }
}
