/*
 * Turns and zooms the hub camera from drag, pinch and scroll input. Drag events keep a list of at
 * most two pointers. Whenever that set changes, ResetGesture snapshots the current field of view,
 * the angles and each pointer's position, and UpdateLogic measures turn and zoom against that
 * snapshot. During a gesture, ClampElastic lets values overshoot the limits with damping. Once no
 * pointer is down, Update eases them back inside the limits each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class HubCameraController : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IScrollHandler
{
	public Vector2 m_limitsX;
	public Vector2 m_limitsY;
	public float m_maxFov;
	public float m_minFov;

	private Camera m_camera;
	private float m_initialFov;
	private Vector2 m_initialAngles;
	private List<Pointer> m_pointers = new List<Pointer>();

	private void Start()
	{
		m_camera = GetComponentInParent<Camera>();
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// A third pointer is ignored, and a pointer id already in the list is not added again.
		if (m_pointers.Count == 0 || (m_pointers.Count == 1 && m_pointers[0].pointerId != eventData.pointerId))
		{
			// Existing pointers are rebased to their current positions so the gesture continues
			// from the present view without a jump. The new pointer starts with both positions
			// equal.
			ResetGesture();

			m_pointers.Add(new Pointer(eventData.pointerId, eventData.position));
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		for (int i = m_pointers.Count - 1; i >= 0 ; i--)
		{
			if (m_pointers[i].pointerId == eventData.pointerId)
			{
				m_pointers.RemoveAt(i);
				// Rebasing the remaining pointer lets a pinch turn into a one-finger turn from the
				// current view.
				ResetGesture();
			}
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		for (int i = 0; i < m_pointers.Count; i++)
		{
			if (m_pointers[i].pointerId == eventData.pointerId)
			{
				m_pointers[i].position = eventData.position;
			}
		}

		UpdateLogic();
	}

	private void ResetGesture()
	{
		m_initialFov = m_camera.fieldOfView;
		m_initialAngles = m_camera.transform.localEulerAngles;

		for (int i = 0; i < m_pointers.Count; i++)
		{
			m_pointers[i].positionDown = m_pointers[i].position;
		}
	}

	private void UpdateLogic()
	{
		if (m_pointers.Count == 1)
		{
			// Viewport coordinates span 0 to 1 across the screen, so a drag the full screen width
			// turns the camera by one horizontal field of view.
			Turn(m_camera.ScreenToViewportPoint(m_pointers[0].position) - m_camera.ScreenToViewportPoint(m_pointers[0].positionDown));
		}
		else if (m_pointers.Count == 2)
		{
			float initialDistance = Vector2.Distance(m_pointers[0].positionDown, m_pointers[1].positionDown);
			float currentDistance = Vector2.Distance(m_pointers[0].position, m_pointers[1].position);
			// Spreading the fingers from 100 to 200 pixels gives 0.5, which halves the initial
			// field of view.
			Zoom(initialDistance / currentDistance);

			// Moving the midpoint of the two fingers turns the camera the same way a one-finger
			// drag does.
			Turn(m_camera.ScreenToViewportPoint(0.5f * (m_pointers[0].position + m_pointers[1].position)) - m_camera.ScreenToViewportPoint(0.5f * (m_pointers[0].positionDown + m_pointers[1].positionDown)));
		}
	}

	private void Turn(Vector2 delta)
	{
		float vfov = m_camera.fieldOfView;
		float hfov = Maths.FovVerticalToHorizontal(m_camera.fieldOfView, (float)Screen.width / (float)Screen.height);

		Vector2 newAngles = m_initialAngles;
		newAngles.x = Maths.WrapAngleDeg(newAngles.x + vfov * delta.y);
		newAngles.y = Maths.WrapAngleDeg(newAngles.y - hfov * delta.x);

		// For pitch, m_limitsY is negated and its ends swapped. Half the field of view is taken
		// off each side so the view's edges, rather than its centre, stay inside the limits.
		newAngles.x = ClampElastic(newAngles.x, -m_limitsY.y + vfov / 2f, -m_limitsY.x - vfov / 2f, 0.4f);
		newAngles.y = ClampElastic(newAngles.y, m_limitsX.x + hfov / 2f, m_limitsX.y - hfov / 2f, 0.4f);
		m_camera.transform.localEulerAngles = newAngles;
	}

	private float ClampElastic(float value, float min, float max, float factor)
	{
		if (value < min)
		{
			// Overshoot is compressed by the power of 0.4. For example, 10 degrees past min
			// becomes about 2.5 degrees past it.
			return min - Mathf.Pow(min - value, factor);
		}
		else if (value > max)
		{
			return max + Mathf.Pow(value - max, factor);
		}
		return value;
	}

	private float ClampElasticGradual(float value, float min, float max, float speed)
	{
		if (value < min)
		{
			// Each frame closes deltaTime times speed of the gap. With speed 5 at 60 fps, that is
			// about 8% per frame.
			return value + (min - value) * Time.deltaTime * speed;
		}
		else if (value > max)
		{
			return value + (max - value) * Time.deltaTime * speed;
		}
		return value;
	}

	private void Zoom(float factor)
	{
		// The upper bound is also capped by the vertical limit range, so the view is never taller
		// than the allowed area.
		m_camera.fieldOfView = ClampElastic(m_initialFov * factor, m_minFov, Mathf.Min(m_limitsY.y - m_limitsY.x, m_maxFov), 0.4f);
	}

	private void Update()
	{
		// Runs only while no pointer is down, so it never fights an active gesture.
		if (m_pointers.Count == 0)
		{
			m_camera.fieldOfView = ClampElasticGradual(m_camera.fieldOfView, m_minFov, Mathf.Min(m_limitsY.y - m_limitsY.x, m_maxFov), 5f);

			float vfov = m_camera.fieldOfView;
			float hfov = Maths.FovVerticalToHorizontal(m_camera.fieldOfView, (float)Screen.width / (float)Screen.height);
			Vector2 newAngles = m_camera.transform.localEulerAngles;

			newAngles.x = ClampElasticGradual(Maths.WrapAngleDeg(newAngles.x), -m_limitsY.y + vfov / 2f, -m_limitsY.x - vfov / 2f, 5f);
			newAngles.y = ClampElasticGradual(Maths.WrapAngleDeg(newAngles.y), m_limitsX.x + hfov / 2f, m_limitsX.y - hfov / 2f, 5f);
			m_camera.transform.localEulerAngles = newAngles;
		}
	}

	public void OnScroll(PointerEventData eventData)
	{
		m_initialFov = m_camera.fieldOfView;
		// The base field of view is reset first, so each scroll event zooms relative to the
		// current one. For example, scrollDelta.y of 1 at a deltaTime of 0.016 gives a factor of
		// 0.984.
		Zoom(1.0f - eventData.scrollDelta.y * Time.deltaTime);
	}

	private class Pointer
	{
		public int pointerId;
		public Vector2 positionDown;
		public Vector2 position;

		public Pointer(int id, Vector2 pos)
		{
			pointerId = id;
			// With both positions equal, a new pointer starts with zero delta.
			positionDown = position = pos;
		}
	}
}
