/*
 * Message line showing the sender's name, cut to 13 characters, plus a localized command text and
 * icon. It lives 3.5 seconds, counted down with deltaTime, and fades over its final second.
 */
using UnityEngine;
using UnityEngine.UI;
using Ocean.Proto;

public class FleetCommandMessage : MonoBehaviour {
	public FleetCommandIcon m_icon;
	public Text m_player;
	public Text m_message;

	private float m_time = 3.5f;

	public void Prepare (InstanceController.Player source, InstanceController.Player target, Emote.Action action) {
		m_player.text = PlayerName.LimitLength(source.Name, 13) + ":";

		TextLocalizer localizer = m_message.GetComponent<TextLocalizer>();
		// ATTACK with a target uses FLEET_COMMAND_ATTACK_TARGET with the target's name as its
		// argument. Every other case uses FLEET_COMMAND_<ACTION>.
		if (target != null && action == Emote.Action.ATTACK) {
			localizer.TextID = string.Format("FLEET_COMMAND_{0}_TARGET", action.ToString());
			localizer.SetArguments(target.Name);
		} else {
			localizer.TextID = string.Format("FLEET_COMMAND_{0}", action.ToString());
		}

		// DEFEND switches to the _PROTECT text only while a CaptureProgress exists and its
		// background is active and exactly red.
		if (action == Emote.Action.DEFEND) {
			CaptureProgress ci = FindObjectOfType<CaptureProgress>();
			if (ci && ci.m_background.gameObject.activeSelf && ci.m_background.color == Color.red) {
				localizer.TextID = string.Format("FLEET_COMMAND_{0}_PROTECT", action.ToString());
			}
		}

		m_icon.Prepare(action);
	}

	private void Update () {
		GetComponent<CanvasGroup>().alpha = Mathf.Clamp01(m_time);

		m_time -= Time.deltaTime;
		if (m_time <= 0f) {
			Destroy(gameObject);
		}
	}
}
