/*
 * On-screen fire button that drives the currently selected Aiming. Pressing it turns on manual
 * aiming and shows the aim visual, dragging moves the knob, and releasing either fires or cancels.
 * For AIMING_OFFSET the drag becomes the aim offset. Other aiming types forward every pointer
 * event to the Backplane EventTrigger instead. The static OnAim, OnFire and OnCancel events report
 * each phase, and Update tints the button red or green from the selected skill's cooldown.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FireButton : SingletonBehaviour<FireButton>, IPointerDownHandler, IPointerUpHandler, IDragHandler {

    public static event Action OnAim;
    public static event Action OnFire;
    public static event Action OnCancel;

	/// <summary>
	/// Knob clamp radius in local units, set on each press to half the green background's width,
	/// for example 100 for a width of 200.
	/// </summary>
	float m_maxDistance = 0;

	/// <summary>
	/// The same radius mapped through this transform's TransformVector. OnDrag divides pointer
	/// pixel deltas by it.
	/// </summary>
	float m_distOnScreen = 0;

	EventTrigger m_trigger;

    public Button m_button;
    public Image m_fireButton;
    public Image m_redBackground;
    public Image m_greenBackground;

    private Canvas m_canvas;

    private Vector2 previousPosition;

	private void Start () {
        m_canvas = GetComponentInParent<Canvas>();
	}

	private void Update () {
		if (AimingSelector.Instance == null) {
			return;
		}
        if (AimingSelector.Instance.SelectedAiming.GetAimingType() != Aiming.AimingType.AIMING_OFFSET) {
			// Looked up by tag every frame while the aiming type is not offset, so the pointer
			// handlers have a target to forward events to.
			m_trigger = GameObject.FindGameObjectWithTag("Backplane").GetComponent<EventTrigger>();
		}

        Skill skill = AimingSelector.Instance.SelectedAiming.GetSelectedSkill();

        if (skill != null)
        {

            // A TotalCooldown of zero means the skill is ready: green is shown and the button is
            // interactable. Any other value shows red and disables the button.
            if (skill.TotalCooldown() == 0)
            {
                m_greenBackground.enabled = true;
                m_redBackground.enabled = false;
            }
            else
            {

                m_greenBackground.enabled = false;
                m_redBackground.enabled = true;
            }

            // Assigns interactable only when it changes, instead of every frame.
            if (m_button.interactable != (skill.TotalCooldown() == 0))
            {

                m_button.interactable = (skill.TotalCooldown() == 0);
            }
        }
	}
	
	public void OnPointerDown (PointerEventData eventData) {
		m_maxDistance = m_greenBackground.rectTransform.sizeDelta.x * 0.5f;
		// TransformVector applies this hierarchy's scale, so a scale of 1.5 turns 100 into 150.
		m_distOnScreen = transform.TransformVector(m_maxDistance, 0, 0).x;
        previousPosition = eventData.position;
		Aiming aiming = AimingSelector.Instance.SelectedAiming;
		if (aiming != null) {
			aiming.ManualAimingActive = true;
			if (aiming.AimVizObj != null) {
				aiming.AimVizObj.SetActive(true);
			}
			if (aiming.GetAimingType() != Aiming.AimingType.AIMING_OFFSET) {
				ExecuteEvents.pointerDownHandler(m_trigger, eventData);
			}
		}
        if (OnAim != null)
        {
            OnAim();
        }
	}

	public void OnPointerUp (PointerEventData eventData) {

        Aiming aiming = AimingSelector.Instance.SelectedAiming;

        // Releasing near the screen edge cancels the shot. CancelFire clears ManualAimingActive,
        // so the fire branch below is then skipped.
        bool triggerCancel = ShouldCancelFire(eventData);
        if (triggerCancel)
        {
            CancelFire();
            aiming.ZoomDisableTimer = 0;
        }

        if (aiming.ManualAimingActive) {
            // OnFire is raised only when Fire reports success. CancelFire runs afterwards either
            // way, so OnCancel is also raised after a successful shot.
            bool fireStatus = aiming.Fire();

            if (fireStatus && OnFire != null)
            {
                OnFire();
            }

            CancelFire();
		}

		if (aiming != null && aiming.GetAimingType() != Aiming.AimingType.AIMING_OFFSET) {
			ExecuteEvents.pointerUpHandler(m_trigger, eventData);
		}
	}

	public void OnDrag (PointerEventData eventData) {
		Aiming aiming = AimingSelector.Instance.SelectedAiming;
		if (aiming.ManualAimingActive) {
			// Deltas are measured from the press position, not from the previous frame, so the
			// knob follows the total drag.
			float deltaX = eventData.position.x - eventData.pressPosition.x;
			float deltaY = eventData.position.y - eventData.pressPosition.y;
			Vector3 deltaPos = transform.InverseTransformVector(deltaX, deltaY, 0);
			float dist = deltaPos.magnitude;
			// The knob stays inside the radius: a drag of 150 local units with m_maxDistance 100
			// puts it 100 units out in the same direction.
			m_fireButton.transform.localPosition = deltaPos.normalized * UnityEngine.Mathf.Clamp(dist, 0, m_maxDistance);
			if (aiming.GetAimingType() == Aiming.AimingType.AIMING_OFFSET) {
				Vector3 offset = Vector3.zero;
				float zoom = aiming.ZoomLevel;
				// Divides by the screen radius scaled by zoom. With m_distOnScreen 150, zoom 2 and
				// deltaX 60, x is 0.2 and z is 300.
				offset.x = deltaX / (m_distOnScreen * zoom);
				offset.y = deltaY / (m_distOnScreen * zoom);
				offset.z = m_distOnScreen * zoom;
				aiming.Offset = offset;
			}
			previousPosition = eventData.position;
		}

		if (aiming.GetAimingType() != Aiming.AimingType.AIMING_OFFSET) {
			ExecuteEvents.dragHandler(m_trigger, eventData);
		}

	}
    
    private bool ShouldCancelFire(PointerEventData eventData)
    {

        // Insets the canvas pixel rect by 2% on each side. Because each step uses the already
        // shrunk size, a range of 0 to 1000 becomes 20 to 980.4. A release outside that range
        // cancels.
        Rect pixelRect = m_canvas.pixelRect;
        pixelRect.xMin += pixelRect.width * 0.02f;
        pixelRect.yMin += pixelRect.height * 0.02f;
        pixelRect.xMax -= pixelRect.width * 0.02f;
        pixelRect.yMax -= pixelRect.height * 0.02f;

        bool triggerCancel = !pixelRect.Contains(eventData.position);
        return triggerCancel;
    }

    /// <summary>
    /// Also called from OnPointerUp after firing. It clears manual aiming, cancels the Aiming,
    /// recentres the knob, hides the aim visual and raises OnCancel.
    /// </summary>
    public void CancelFire()
    {
        Aiming aiming = AimingSelector.Instance.SelectedAiming;

        aiming.ManualAimingActive = false;
        aiming.CancelFire();
        m_fireButton.transform.localPosition = Vector3.zero;
        if (aiming.AimVizObj != null) {
            aiming.AimVizObj.SetActive(false);
        }

        if (OnCancel != null)
        {
            OnCancel();
        }
    }
}
