/*
 * Marker for a player's fleet command. Prepare records the source and action, sets the icon and
 * schedules expiry 8 seconds later. Update then fades the marker out during its final second and
 * destroys it.
 */
using UnityEngine;
using Ocean.Proto;

public class FleetCommandMarker : MonoBehaviour {
	public FleetCommandIcon m_icon;

	private InstanceController.Player m_source;

	public InstanceController.Player Source {
		get { return m_source; }
	}

	private Emote.Action m_action;
	public Emote.Action Action {
		get { return m_action; }
	}

	private float m_time = 8;

	public void Prepare (InstanceController.Player source, Emote.Action action) {
		m_source = source;
		m_action = action;

		m_icon.Prepare(action);

		m_time = Time.time + 8f;
	}

	private void Update () {
		// Alpha stays 1 until the last second, so 0.5 seconds left gives 0.5.
		GetComponent<CanvasGroup>().alpha = Mathf.Clamp01(m_time - Time.time);

		if (m_time - Time.time <= 0f) {
			Destroy(gameObject);
		}
	}
}
