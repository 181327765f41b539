/*
 * Spins the ship root about its vertical axis while one pointer drags horizontally. Once that
 * pointer lets go, the accumulated offset eases back to zero, so the ship settles at its starting
 * heading.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ShipyardShipRotate : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public Transform m_shipRoot;
    int? m_id;

    float m_originalAngle;
    float m_currentOffset;
    float m_currentVelocity;
    float m_previousX;

    public void Start()
    {
        m_originalAngle = m_shipRoot.localEulerAngles.y;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (m_id == null)
        {
            m_id = eventData.pointerId;
            m_currentVelocity = 0;
            m_previousX = eventData.position.x;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (eventData.pointerId == m_id)
        {
            // A drag across the full screen width turns the ship 360 degrees; for example, 100
            // pixels on a 1000-pixel-wide screen gives 36 degrees.
            var current = Maths.WrapAngleDeg((eventData.position.x - m_previousX) / Screen.width * 360);
            m_currentVelocity = current / Time.deltaTime;
            m_currentOffset += current;
            m_previousX = eventData.position.x;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (eventData.pointerId == m_id)
            m_id = null;
    }

    void Update()
    {
        if (Mathf.Abs(m_currentOffset) > 0.01f)
        {
            // Spring-back runs only when no pointer is held, and it starts from the velocity of
            // the last drag step.
            if (m_id == null)
                m_currentOffset = Mathf.SmoothDampAngle(m_currentOffset, 0, ref m_currentVelocity, 1.0f);
            m_shipRoot.localEulerAngles = new Vector3(0, m_originalAngle - m_currentOffset, 0);
        }
    }
}
