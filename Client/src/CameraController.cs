/*
 * Describes one camera target (position, look-at point, up vector, weight and priority) for the
 * SimpleCamera instance to use. Enable and Disable add this controller to that instance or remove
 * it, and setting Priority reports the change to it. Each of these calls does nothing while
 * SimpleCamera.Instance is null.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    private int m_priority = 0;
    private Vector3 m_cameraUp = Vector3.up;

    public Vector3 PositionTarget
    {
        get;
        set;
    }

    public Vector3 LookAtTarget
    {
        get;
        set;
    }

    public Vector3 CameraUp
    {
        get
        {
            return m_cameraUp;
        }
        set
        {
            m_cameraUp = value;
        }
    }

    public int Priority
    {
        get
        {
            return m_priority;
        }

        set
        {
            m_priority = value;
            // Notifies after storing, so the SimpleCamera instance sees the new priority when it
            // is called.
            NotifyChange();
        }
    }
    public float Weight
    {
        get;
        set;
    }

    public void Enable()
    {
        if (SimpleCamera.Instance != null)
            SimpleCamera.Instance.OnAddCameraController(this);
    }

    public void Disable()
    {
        if (SimpleCamera.Instance != null)
            SimpleCamera.Instance.OnRemoveCameraController(this);
    }

    private void NotifyChange()
    {
        if (SimpleCamera.Instance != null)
            SimpleCamera.Instance.OnCameraControllerChange(this);
    }

    protected void Reset()
    {
        SimpleCamera.Instance.ResetCurrent();
    }
}
