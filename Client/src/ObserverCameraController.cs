using UnityEngine;

/// <summary>
/// Spectator camera that follows the boat it sits on, used once the own ship is dead. Only one is
/// enabled at a time: Current is the one watching.
/// </summary>
public class ObserverCameraController : CameraController
{
    public float m_distance = 4.0f;
    public float m_height = 2.0f;
    public float m_lookAtHeight = 0.75f;

    public static ObserverCameraController Current { get; private set; }

    private void OnEnable()
    {
        if (Current != null && Current != this)
        {
            Current.enabled = false;
        }
        Current = this;
        Enable();
    }

    private void OnDisable()
    {
        Disable();
        if (Current == this)
        {
            Current = null;
        }
    }

    /// <summary>
    /// Places the camera behind the boat's heading, looking at the boat.
    /// </summary>
    private void LateUpdate()
    {
        Vector3 forward = transform.forward;
        forward.y = 0.0f;
        forward = forward.normalized;

        LookAtTarget = transform.position + new Vector3(0.0f, m_lookAtHeight, 0.0f);
        PositionTarget = transform.position - forward * m_distance + new Vector3(0.0f, m_height, 0.0f);
    }
}
