/*
 * Turns the sail camera from pointer drags on the object tagged "Backplane", hooking its
 * EventTrigger in Start and unhooking it in OnDestroy. A press locks the camera's world
 * orientation and records the start time and position. A second left press within 0.5 s, when
 * manual aiming is not active, resets the camera direction and clears the current target. Each
 * drag step turns pointer movement into yaw and pitch, divided by the aiming zoom level, and
 * raises OnTurn. On release the lock is lifted, and the locked target is dropped if it is over 60°
 * away or the swipe was fast and wide enough; otherwise the camera looks at it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class CameraTurningButton : MonoBehaviour
{
    /// <summary>
    /// Raised after each drag step that rotated the camera.
    /// </summary>
    public static event System.Action OnTurn;

    public bool m_useTimedReset = true;
    public float m_timedResetTime = 1.25f;

    private SailCameraController m_camera;
    private Targeting m_targeting;
    private EventTrigger m_eventTrigger;

    private bool m_dragOngoing = false;
    private float m_lastDownTime = 0;
    private float m_firstDownTime = 0;
    private Vector2 m_lastPointerPos;
    private Vector2 m_firstPointerPos;

    /// <summary>
    /// Degrees of turn for a drag across the full screen height. Horizontal drags are rescaled by
    /// the aspect ratio, so both axes work per screen height: on a 1080-pixel-high screen a
    /// 108-pixel drag in either direction gives 30°, before the division by zoom.
    /// </summary>
    private readonly float m_dragTurnAngle = 300;
    /// <summary>
    /// Release swipe speed in pixels per second (a fifth of the screen width per half second) above
    /// which a locked target is dropped. At 1920 pixels wide this is 768 px/s.
    /// </summary>
    private readonly float REMOVE_LOCKED_TARGET_VELOCITY = Screen.width * 0.2f / 0.5f;
    /// <summary>
    /// Horizontal distance the swipe must also cover to drop the target: a tenth of the screen
    /// width, 192 px at 1920.
    /// </summary>
    private readonly float REMOVE_LOCKED_TARGET_MIN_DISTANCE = Screen.width * 0.1f;
    /// <summary>
    /// The pointer that owns the current drag. Drag events from other pointers are ignored, so a
    /// second finger does not turn the camera.
    /// </summary>
    private int m_dragOngoingPointerId = -1;

    void Start()
    {
        GameObject backPlane = GameObject.FindGameObjectWithTag("Backplane");
        if (backPlane != null)
        {
            m_eventTrigger = backPlane.GetComponent<EventTrigger>();
            if (m_eventTrigger != null)
            {
                m_eventTrigger.AddListener(EventTriggerType.PointerDown, OnPointerDown);
                m_eventTrigger.AddListener(EventTriggerType.PointerUp, OnPointerUp);
                m_eventTrigger.AddListener(EventTriggerType.Drag, OnDrag);
            }
        }
    }

    void OnDestroy()
    {
        if (m_eventTrigger != null)
        {
            m_eventTrigger.RemoveListener(EventTriggerType.PointerDown, OnPointerDown);
            m_eventTrigger.RemoveListener(EventTriggerType.PointerUp, OnPointerUp);
            m_eventTrigger.RemoveListener(EventTriggerType.Drag, OnDrag);
        }
    }

    void OnEnable()
    {
        // Clears a drag flag left set if the component was disabled mid-drag, because OnPointerUp
        // returns early while disabled.
        m_dragOngoing = false;
    }

    public void OnPointerDown(BaseEventData ev)
    {
        if (!(isActiveAndEnabled && SingletonBehaviour<AimingSelector>.Instance != null))
        {
            return;
        }

        PointerEventData eventData = (PointerEventData)ev;
        Aiming selectedAiming = SingletonBehaviour<AimingSelector>.Instance.SelectedAiming;
        m_targeting = selectedAiming.GetTargeting();

        // Offset aiming cancels a pending manual shot on every press. Other aiming types cancel it
        // only when the press arrives during an ongoing drag.
        if (selectedAiming.GetAimingType() == Aiming.AimingType.AIMING_OFFSET)
        {
            CancelFire();
        }

        if (m_dragOngoing)
        {
            if (selectedAiming.GetAimingType() != Aiming.AimingType.AIMING_OFFSET)
            {
                CancelFire();
            }
        }
        else
        {
            if (m_camera == null)
            {
                m_camera = FindObjectOfType<SailCameraController>();
            }
            // Stays locked until OnPointerUp releases it.
            m_camera.LockWorldOrientation = true;

            m_firstDownTime = Time.time;
            m_firstPointerPos = eventData.position;
            m_lastPointerPos = eventData.position;

            if (!selectedAiming.ManualAimingActive)
            {
                // Double-tap check. Zeroing m_lastDownTime afterwards stops a third quick press
                // from counting as another double tap.
                if (Time.time - m_lastDownTime <= 0.5f && eventData.button == PointerEventData.InputButton.Left)
                {
                    m_lastDownTime = 0;
                    m_camera.ResetDirection();
                    m_targeting.CurrentTarget = null;
                }
                else
                {
                    m_lastDownTime = Time.time;
                }
            }
        }
    }

    public void OnPointerUp(BaseEventData ev)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        PointerEventData eventData = (PointerEventData)ev;
        // Duration and horizontal-only distance of the whole press, used below to measure the
        // swipe speed.
        float diff = Time.time - m_firstDownTime;
        float dist = Mathf.Abs(eventData.position.x - m_firstPointerPos.x);

        if (m_camera != null)
        {
            m_camera.LockWorldOrientation = false;
            if (m_targeting.CurrentTarget != null)
            {
                // A target more than 60° away from the view is dropped rather than swung back to.
                if (m_targeting.GetAngleToTarget() > 60f)
                {
                    m_targeting.CurrentTarget = null;
                }
                else if (diff > 0 && dist / diff > REMOVE_LOCKED_TARGET_VELOCITY && dist > REMOVE_LOCKED_TARGET_MIN_DISTANCE)
                {
                    // Reached when the swipe averaged above REMOVE_LOCKED_TARGET_VELOCITY and also
                    // covered REMOVE_LOCKED_TARGET_MIN_DISTANCE; diff > 0 guards the division. For
                    // example, 400 px in 0.3 s is about 1333 px/s, which drops the target on a
                    // 1920-wide screen.
                    m_targeting.CurrentTarget = null;
                }
                else
                {
                    // The target is kept, so the camera turns back to face it.
                    m_camera.LookAtTargetBoat(m_targeting.CurrentTarget);
                }
            }
        }

        m_dragOngoing = false;
    }

    public void OnDrag(BaseEventData ev)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        PointerEventData eventData = (PointerEventData)ev;
        Aiming selectedAiming = SingletonBehaviour<AimingSelector>.Instance.SelectedAiming;

        // The first drag event claims the drag for its pointer and resets the last position, so
        // the turn starts from zero.
        if (!m_dragOngoing)
        {
            m_dragOngoing = true;
            m_lastPointerPos = eventData.position;
            m_dragOngoingPointerId = eventData.pointerId;
        }

        if (eventData.pointerId == m_dragOngoingPointerId && m_camera != null)
        {
            // Dividing the angles by the zoom level makes the same drag turn less as that value
            // grows.
            float fovWarped = selectedAiming.ZoomLevel;

            float dragX = eventData.position.x - m_lastPointerPos.x;
            float angleX = dragX / Screen.width * m_dragTurnAngle * Screen.width / Screen.height;
            m_camera.RotateYaw(angleX / fovWarped);

            float dragY = eventData.position.y - m_lastPointerPos.y;
            float angleY = -dragY / Screen.height * m_dragTurnAngle;
            m_camera.RotatePitch(angleY / fovWarped);

            // A drag cancels any pending double tap.
            m_lastDownTime = 0;
            m_lastPointerPos = eventData.position;
            if (OnTurn != null)
                OnTurn();
        }
    }

    void CancelFire()
    {
        // Acts only while manual aiming is active, and also zeroes the zoom-disable timer after
        // cancelling the shot.
        if (SingletonBehaviour<AimingSelector>.Instance != null && SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.ManualAimingActive && SingletonBehaviour<FireButton>.Instance != null)
        {
            SingletonBehaviour<FireButton>.Instance.CancelFire();
            SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.ZoomDisableTimer = 0;
        }
    }
}
