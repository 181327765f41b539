/*
 * Radial fleet-command menu. Pressing opens it, scaling up from button size. Either drag to a
 * sector and release, or tap, release and then press or drag again to choose. The sector comes
 * from the pointer's distance, which picks the inner or outer ring, and its angle. Sending
 * broadcasts an Emote, shows it locally and adds cooldown, which locks the button once it builds
 * up past a threshold.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using Ocean.Proto;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

public class FleetCommandSelection : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler {
	public Color m_defaultColor;
	public Color m_lockedColor;
	public Color m_buttonDefaultColor;
	public Color m_buttonHilightColor;
	public RectTransform m_commandButton;
	public RectTransform m_commandSelection;
	public RectTransform m_innerButtonContainer;
	public RectTransform m_outerButtonContainer;
	public List<GameObject> m_innerButtons;
	public List<GameObject> m_outerButtons;

	/// <summary>
	/// Inner button commands come first and outer ones after, matching the indices returned by
	/// GetSelectedIndex.
	/// </summary>
	private List<FleetCommand> m_fleetCommands = new List<FleetCommand>();

	private int? m_selection;

	/// <summary>
	/// Pointer travel, in pixels, gathered before the first release. Past DRAG_THRESHOLD the
	/// gesture counts as a drag, so lifting the finger sends the command.
	/// </summary>
	private float m_dragDelta = 0;

	private readonly float DRAG_THRESHOLD = 10f;

	private float m_cooldownTime = 0;

	/// <summary>
	/// Each send adds 3.5 seconds, and the button locks once the total exceeds 7. So sends one and
	/// two (3.5, then 7.0) are allowed, and the third (10.5) locks it until the total decays back
	/// to 7.
	/// </summary>
	private readonly float COOLDOWN_SECONDS = 3.5f;

	private readonly float COOLDOWN_THRESHOLD = 7f;

	private bool m_interactable = true;

	private bool m_dragging = false;

	private bool m_initialClickReleased = false;

	private bool m_open = false;

	private readonly float ANIMATION_TIME = 0.075f;

	private float m_selectionScaleMultiplier;

	private void Start () {
		for (int i = 0; i < m_innerButtons.Count; ++i) {
			m_fleetCommands.Add(m_innerButtons[i].GetComponent<FleetCommand>());
		}
		for (int i = 0; i < m_outerButtons.Count; ++i) {
			m_fleetCommands.Add(m_outerButtons[i].GetComponent<FleetCommand>());
		}
		// Closed scale equals the ratio of the button width to the selection width, for example
		// 100/400 = 0.25, so the menu collapses onto the button.
		m_selectionScaleMultiplier = m_commandButton.GetComponent<RectTransform>().sizeDelta.x / m_commandSelection.GetComponent<RectTransform>().sizeDelta.x;
		m_commandSelection.transform.localScale = Vector3.one * m_selectionScaleMultiplier;
		m_commandSelection.gameObject.SetActive(false);
	}

	private void Update () {
		// Cooldown decays only while positive and never goes below 0.
		if (m_cooldownTime > 0) {
			m_cooldownTime = Mathf.Max(m_cooldownTime - Time.deltaTime, 0);
			if (!m_interactable && m_cooldownTime <= COOLDOWN_THRESHOLD) {
				ReleaseCooldown();
			}
		}
	}

	public void OnPointerDown (PointerEventData eventData) {
		if (!m_interactable) {
			return;
		}
		// While open, a new press acts as a drag, so after a tap-release the next touch picks a
		// sector.
		if (m_open) {
			OnDrag(eventData);
			return;
		}
		m_commandSelection.gameObject.SetActive(true);
		m_dragDelta = 0;
		m_dragging = false;
		m_initialClickReleased = false;
		m_open = true;
		m_selection = null;
		// Cancels any running close animation, whose hideAfter would otherwise deactivate the menu
		// just opened. The scale-up starts from the current scale.
		StopAllCoroutines();
		StartCoroutine(AnimateCommandSelection(m_commandSelection.transform.localScale, Vector3.one, ANIMATION_TIME, false));
		HighlightSelectedButton();
	}

	public void OnPointerUp (PointerEventData eventData) {
		if (!m_interactable) {
			return;
		}
		int? selectedIndex = GetSelectedIndex(eventData);
		// First release after a tap without dragging keeps the menu open with nothing selected.
		if (!m_dragging && !m_initialClickReleased) {
			m_selection = null;
			HighlightSelectedButton();
			m_initialClickReleased = true;
		} else {
			StopAllCoroutines();
			StartCoroutine(AnimateCommandSelection(m_commandSelection.transform.localScale, Vector3.one * m_selectionScaleMultiplier, ANIMATION_TIME, true));
			if (selectedIndex.HasValue) {
				SendFleetCommand(m_fleetCommands[selectedIndex.Value].Action);
			}
			m_open = false;
			m_selection = null;
		}
	}

	public void OnDrag (PointerEventData eventData) {
		if (!m_interactable) {
			return;
		}

		if (!m_initialClickReleased && !m_dragging) {
			m_dragDelta += eventData.delta.magnitude;
			if (m_dragDelta > DRAG_THRESHOLD) {
				m_dragging = true;
			}
		}

		int? selection = GetSelectedIndex(eventData);
		if (selection != m_selection) {
			m_selection = selection;
			HighlightSelectedButton();
		}
	}

	private int? GetSelectedIndex (PointerEventData eventData) {
		Vector2 localPoint;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(m_commandSelection.transform as RectTransform, eventData.position, null, out localPoint);
		int? selectedIndex = null;
		float radius = localPoint.magnitude;
		float angle = Mathf.Atan2(localPoint.y, localPoint.x);
		if (radius > m_commandButton.rect.width && radius <= m_innerButtonContainer.rect.width) {
			// Inner-ring sectors start straight up (π/2) and go counter-clockwise, each
			// (π/2)/count wide. With 3 buttons, an angle of 3π/4 gives 1.5, which floors to index
			// 1. Angles below π/2 clamp to 0, and angles beyond π clamp to the last index.
			selectedIndex = Mathf.Clamp(Mathf.FloorToInt((angle - Mathf.PI/2) / ((Mathf.PI/2) / m_innerButtons.Count)), 0, m_innerButtons.Count - 1);
		} else if (radius > m_innerButtonContainer.rect.width && radius <= m_outerButtonContainer.rect.width) {
			// Outer indices are shifted by the inner count. A radius at or below the command
			// button's width, or beyond the outer container's width, selects nothing.
			selectedIndex = m_innerButtons.Count + Mathf.Clamp(Mathf.FloorToInt((angle - Mathf.PI/2) / ((Mathf.PI/2) / m_outerButtons.Count)), 0, m_outerButtons.Count - 1);
		}
		return selectedIndex;
	}

	private void HighlightSelectedButton () {
		for (int i = 0; i < m_fleetCommands.Count; ++i) {
			m_fleetCommands[i].GetComponent<Image>().color = (m_selection.HasValue && m_selection.Value == i) ? m_buttonHilightColor : m_buttonDefaultColor;
		}
	}

	/// <summary>
	/// Only ATTACK carries a target: the current target if there is one, otherwise the offered
	/// target. The command is broadcast, shown locally as coming from the player's own boat, and
	/// then adds cooldown.
	/// </summary>
	private void SendFleetCommand (Emote.Action action) {
		Emote emote = new Emote();
		emote.action = action;

		InstanceController.Player target = null;
		if (action == Emote.Action.ATTACK) {
			Targeting targeting = FindObjectOfType<Targeting>();
			if (targeting != null) {
				if (targeting.CurrentTarget != null) {
					emote.target_boat = targeting.CurrentTarget.ObjectId;
					target = targeting.CurrentTarget.Player;
				} else if (targeting.OfferedTarget != null) {
					emote.target_boat = targeting.OfferedTarget.ObjectId;
					target = targeting.OfferedTarget.Player;
				}
			}
		}

		RealtimeConnection.Send(emote, Channel.Semantic.SEMANTIC_BROADCAST);

		InstanceController.Instance.ShowFleetCommand(InstanceController.Instance.CurrentPlayerBoat.Player, target, emote.action);

		LockCooldown();
	}

	private void LockCooldown () {
		m_cooldownTime += COOLDOWN_SECONDS;
		if (m_cooldownTime > COOLDOWN_THRESHOLD) {
			m_interactable = false;
			m_commandButton.GetComponent<Image>().color = m_lockedColor;
		}
	}

	private void ReleaseCooldown () {
		m_interactable = true;
		m_commandButton.GetComponent<Image>().color = m_defaultColor;
	}

	public IEnumerator AnimateCommandSelection (Vector3 from, Vector3 to, float duration, bool hideAfter = false) {
		float startTime = Time.time;

		// The do-while applies at least one step. The final assignment then snaps exactly to the
		// target scale, and hideAfter deactivates the menu once closed.
		do {
			m_commandSelection.transform.localScale = Vector3.Lerp(from, to, Mathf.Clamp01((Time.time - startTime) / duration));
			yield return new WaitForEndOfFrame();
		} while (Time.time - startTime < duration);

		m_commandSelection.transform.localScale = to;
		if (hideAfter) {
			m_commandSelection.gameObject.SetActive(false);
		}
	}
}
