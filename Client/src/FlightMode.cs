/*
 * Camera controller steered by two-thumb drags on the Backplane EventTrigger. The left half of the
 * screen moves the camera and the right half rotates it, with each thumb's offset from where it
 * pressed acting as a joystick with a dead zone. With no target the camera flies freely. With a
 * target it follows that boat while the thumbs adjust its position. Corner taps pick the next
 * target, clear it, or toggle mesh-root tracking.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FlightMode : CameraController {
	private Vector3 m_lookAt = Vector3.forward;

	private Vector3 m_position = Vector3.zero;

	private EventTrigger m_eventTrigger;

	/// <summary>
	/// Speed per pixel beyond the dead zone, per second.
	/// </summary>
	private float m_sensitivity = 0.02f;

	private float m_deadZoneRadius = 5f;

	private Vector3 m_oldPos;

	private Vector2 m_moveStartPos;

	private Vector2 m_rotateStartPos;

	private Vector2 m_movePos;

	private Vector2 m_rotatePos;

	private Boat m_currentTarget = null;

	private bool m_useMeshroot = false;

	private void OnEnable () {
		Enable();

		GameObject backplane = GameObject.FindGameObjectWithTag("Backplane");
		if (backplane != null) {
			m_eventTrigger = backplane.GetComponent<EventTrigger>();

			if (m_eventTrigger != null) {
				m_eventTrigger.AddListener(EventTriggerType.PointerDown, OnPointerDown);
				m_eventTrigger.AddListener(EventTriggerType.PointerUp, OnPointerUp);
				m_eventTrigger.AddListener(EventTriggerType.Drag, OnDrag);
			}
		}

		// Starts from SimpleCamera's current pose, so enabling this mode doesn't make the camera
		// jump.
		if (SimpleCamera.Instance != null) {
			m_position = SimpleCamera.Instance.PositionCurrent;
			m_lookAt = SimpleCamera.Instance.LookAtCurrent;
			PositionTarget = m_position;
			LookAtTarget = m_lookAt;
		}
	}
	
	private void OnDisable () {
		Disable();

		// Removes the same handlers added in OnEnable, so toggling the component doesn't stack
		// listeners.
		if (m_eventTrigger != null) {
			m_eventTrigger.RemoveListener(EventTriggerType.PointerDown, OnPointerDown);
			m_eventTrigger.RemoveListener(EventTriggerType.PointerUp, OnPointerUp);
			m_eventTrigger.RemoveListener(EventTriggerType.Drag, OnDrag);
		}
	}

	public void OnPointerDown (BaseEventData ev) {
		PointerEventData pointer = (PointerEventData)ev;
		// The press half decides the role. Up and drag check pressPosition, so a finger that
		// crosses the middle keeps its role.
		if (pointer.position.x < Screen.width * 0.5f) {
			m_moveStartPos = pointer.position;
		} else {
			m_rotateStartPos = pointer.position;
		}

		// Corner zones are 1/15 of the width by 1/10 of the height, 128 by 108 pixels on
		// 1920x1080. Screen y starts at the bottom, so the first test is the bottom-left corner,
		// which picks the next target to the right.
		int xBorder = Screen.width / 15;
		int yBorder = Screen.height / 10;
		if (pointer.position.x < xBorder && pointer.position.y < yBorder) {
			m_currentTarget = SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.GetTargeting().FindTarget(Targeting.Direction.Right, m_currentTarget, false);
		}
		if (pointer.position.x < xBorder && pointer.position.y > Screen.height - yBorder) {
			m_currentTarget = null;
		}
		if (pointer.position.x > Screen.width - xBorder && pointer.position.y > Screen.height - yBorder) {
			m_useMeshroot = !m_useMeshroot;
		}
	}

	public void OnPointerUp (BaseEventData ev) {
		PointerEventData pointer = (PointerEventData)ev;
		if (pointer.pressPosition.x < Screen.width * 0.5f) {
			m_movePos = Vector2.zero;
		} else {
			m_rotatePos = Vector2.zero;
		}
	}

	public void OnDrag (BaseEventData ev) {
		PointerEventData pointer = (PointerEventData)ev;
		if (pointer.pressPosition.x < Screen.width * 0.5f) {
			m_movePos = pointer.position - m_moveStartPos;
		}
		if (pointer.pressPosition.x >= Screen.width * 0.5f) {
			m_rotatePos = pointer.position - m_rotateStartPos;
		}
	}

	public void Update () {
		if (m_currentTarget == null) {
			// move left/right/forwards/backwards
			if (Mathf.Abs(m_movePos.y) > m_deadZoneRadius) {
				// Travel scales with the offset past the dead zone. A vertical drag of 105 pixels
				// gives 100 × 0.02 = 2 units per second. The look-at point moves by the same
				// amount, so the view direction is unchanged.
				float distance = (Mathf.Abs(m_movePos.y) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_movePos.y) * Time.deltaTime;
				PositionTarget += SingletonBehaviour<SimpleCamera>.Instance.transform.forward * distance;
				LookAtTarget += SingletonBehaviour<SimpleCamera>.Instance.transform.forward * distance;
			}
			if (Mathf.Abs(m_movePos.x) > m_deadZoneRadius) {
				float distance = (Mathf.Abs(m_movePos.x) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_movePos.x) * Time.deltaTime;
				PositionTarget += SingletonBehaviour<SimpleCamera>.Instance.transform.right * distance;
				LookAtTarget += SingletonBehaviour<SimpleCamera>.Instance.transform.right * distance;
			}

			//rotate left/right/up/down
			Vector3 fromPosToLookAt = LookAtTarget - PositionTarget;
			bool rotate = false;
			if (Mathf.Abs(m_rotatePos.y) > m_deadZoneRadius) {
				// Rotation is 10 times faster. 105 pixels gives 20 degrees per second: vertical
				// drags pitch around the camera's right axis and horizontal drags yaw around world
				// up.
				float angle = (Mathf.Abs(m_rotatePos.y) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_rotatePos.y) * 10f * Time.deltaTime;
				Quaternion rot = Quaternion.AngleAxis(-angle, SingletonBehaviour<SimpleCamera>.Instance.transform.right);
				fromPosToLookAt = rot * fromPosToLookAt;
				rotate = true;
			}
			if (Mathf.Abs(m_rotatePos.x) > m_deadZoneRadius) {
				float angle = (Mathf.Abs(m_rotatePos.x) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_rotatePos.x) * 10f * Time.deltaTime;
				Quaternion rot = Quaternion.AngleAxis(angle, Vector3.up);
				fromPosToLookAt = rot * fromPosToLookAt;
				rotate = true;
			}

			//apply rotation
			if (rotate) {
				// Rebuilt from the position plus the rotated vector, which keeps the look-at
				// distance.
				LookAtTarget = PositionTarget + fromPosToLookAt;
			}
		} else {
			// move up/down
			if (Mathf.Abs(m_movePos.y) > m_deadZoneRadius) {
				Vector3 horizontalDirection = SingletonBehaviour<SimpleCamera>.Instance.transform.forward;
				// Flattening forward keeps the move thumb from changing height. The rotate thumb's
				// vertical drag moves the camera straight up or down, and its horizontal drag is
				// unused in this mode.
				horizontalDirection.y = 0;
				horizontalDirection.Normalize();
				float distance = (Mathf.Abs(m_movePos.y) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_movePos.y) * Time.deltaTime;
				PositionTarget += horizontalDirection * distance;
			}
			if (Mathf.Abs(m_movePos.x) > m_deadZoneRadius) {
				float distance = (Mathf.Abs(m_movePos.x) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_movePos.x) * Time.deltaTime;
				PositionTarget += SingletonBehaviour<SimpleCamera>.Instance.transform.right * distance;
			}

			if (Mathf.Abs(m_rotatePos.y) > m_deadZoneRadius) {
				float distance = (Mathf.Abs(m_rotatePos.y) - m_deadZoneRadius) * m_sensitivity * Mathf.Sign(m_rotatePos.y) * Time.deltaTime;
				PositionTarget += Vector3.up * distance;
			}

			

			//update target position
			Vector3 newPos = m_currentTarget.transform.position;
			if (m_useMeshroot) {
				newPos = m_currentTarget.MeshRoot.transform.position;
			}
			const float NOT_MOVING_DIST_SQUARED_PER_SECOND = 5.0f;
			//if the target isn't moving that fast then match the position delta
			if ((newPos - m_oldPos).sqrMagnitude < NOT_MOVING_DIST_SQUARED_PER_SECOND * Time.deltaTime) {
				PositionTarget += newPos - m_oldPos;
			}
			// Always aims 0.8 units above the mesh root. m_useMeshroot only changes which position
			// is tracked for movement.
			LookAtTarget = m_currentTarget.MeshRoot.transform.position + Vector3.up * 0.8f;
			m_oldPos = newPos;

		}
	}
}
