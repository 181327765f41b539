using UnityEngine;

/// <summary>
/// This helper class can be used to "link" the position of a world object to a 2d GUI element.
/// </summary>
[ExecuteInEditMode]
public class CanvasPositioner : MonoBehaviour
{
    public RectTransform m_object;
    public Camera m_camera;

    private Vector3 m_originalPosition;

    /// <summary>
    /// Remembers the element's position so it can be restored when this component is disabled.
    /// </summary>
    private void OnEnable()
    {
        m_originalPosition = m_object.position;
        Update();
    }

    private void OnDisable()
    {
        m_object.position = m_originalPosition;
    }

    /// <summary>
    /// Runs in edit mode too. The element follows this object's screen-space position, and the
    /// depth component is dropped.
    /// </summary>
    void Update()
    {
        Vector2 cursorScreenPos = m_camera.WorldToScreenPoint(transform.position);
        m_object.position = cursorScreenPos;
    }
}
