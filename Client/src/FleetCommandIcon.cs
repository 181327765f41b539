/*
 * Loads the icon from the lowercased action name, so ATTACK becomes
 * fleet-commands/fleet_command_attack.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

public class FleetCommandIcon : MonoBehaviour {
	public Image m_icon;

	public void Prepare (Emote.Action action) {
		m_icon.sprite = SceneAssets.Get<Sprite>("fleet-commands/fleet_command_"
													+ action.ToString().ToLower());
	}
}
