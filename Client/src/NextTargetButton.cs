/*
 * A UI button that toggles target lock through the scene's Targeting object. A click clears the
 * current target if one is set; otherwise it selects the closest target to the offered one. It
 * also swaps which of two indicator objects is shown. The Targeting reference is looked up lazily
 * on first use.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NextTargetButton : SingletonBehaviour<NextTargetButton>, IPointerDownHandler, IPointerUpHandler, IDragHandler {
	public Targeting.Direction direction = Targeting.Direction.Left;
	private Targeting m_targeting;
	public GameObject m_targetSelected;
	public GameObject m_targetNotSelected;
	/// <summary>
	/// Defaults to false, so the SetEnabled(true) call in Start applies interactability the first
	/// time.
	/// </summary>
	bool m_buttonState;

	// Use this for initialization
	void Start ()
	{
		m_targetNotSelected.SetActive (true);
		m_targetSelected.SetActive (false);
		GetComponent<Button> ().onClick.AddListener (delegate { 
			ToggleTarget (Targeting.Direction.Center);
		});

		SetEnabled (true);
	}

	public void TargetState (bool targetSelected)
	{
		if (targetSelected) {
			m_targetNotSelected.SetActive (false);
			m_targetSelected.SetActive (true);
		}
		else {
			m_targetNotSelected.SetActive (true);
			m_targetSelected.SetActive (false);
		}
	}

	void ToggleTarget(Targeting.Direction direction)
	{
		if (m_targeting == null) {
			m_targeting = GameObject.FindObjectOfType<Targeting> ();
		}

		// With a target set, a click only releases it. Selection happens only from the no-target
		// state.
		if (m_targeting.CurrentTarget != null) {
			m_targeting.CurrentTarget = null;
			m_targetNotSelected.SetActive (true);
			m_targetSelected.SetActive (false);
		} else {
			var target = m_targeting.FindClosestTarget(m_targeting.OfferedTarget);
			if (target != m_targeting.CurrentTarget)
			{
				m_targeting.CurrentTarget = target;
				m_targetNotSelected.SetActive (false);
				m_targetSelected.SetActive (true);
			}
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerUp(PointerEventData eventData)
	{
	}

	public void OnDrag(PointerEventData eventData)
	{
	}

	void MoveToNext(Targeting.Direction direction)
	{
		if (m_targeting == null) {
			m_targeting = GameObject.FindObjectOfType<Targeting> ();
		}

		var dir = direction;
		// With no current target, the search uses Center instead of the requested direction.
		if (m_targeting.CurrentTarget == null) {
			dir = Targeting.Direction.Center;
		}

		var target = m_targeting.FindTarget(dir, m_targeting.CurrentTarget);
		if (target != m_targeting.CurrentTarget) {
			m_targeting.CurrentTarget = target;
		}
	}

	public void SetEnabled (bool state)
	{
		// The CanvasGroup is touched only when the state differs from the last one applied.
		if (state != m_buttonState) {
			UIUtils.SetInteractable (GetComponent<CanvasGroup>(), state);		
			m_buttonState = state;
		}
	}
}
