/*
 * Creates and drives the PlayerIndicator for the Boat on the same object. Initialize picks a hub,
 * friendly or enemy prefab, parents it under the PlayerIndicators singleton and starts it hidden.
 * Enabling shows it unless the boat is dead, disabling fades it over one second, and destroying
 * destroys it and unsubscribes the static InstanceController handlers that Awake added.
 */
using UnityEngine;
using Ocean.Proto;
using Resources = UnityEngine.Resources;

public class PlayerIndicatorController : MonoBehaviour
{
	GameObject m_indicatorGameObject = null;
	PlayerIndicator m_indicator = null;
	Boat m_boat = null;
	string m_friendlyIndicatorPrefab = "prefabs/FriendlyPlayerIndicator";
	string m_enemyIndicatorPrefab = "prefabs/EnemyPlayerIndicator";
	string m_hubIndicatorPrefab = "prefabs/HubPlayerIndicator";

	void Awake()
	{
		// These events are static, so OnDestroy must remove each of these handlers.
		InstanceController.OnFleetCommand += OnFleetCommand;
		InstanceController.OnAIState += OnAIState;
		InstanceController.OnPlayerDeath += OnDeath;
	}

	/// <summary>
	/// Must run before SetTargeted or ShowHealthChange, which use m_indicator without a null check.
	/// </summary>
	public void Initialize()
	{
		m_boat = GetComponent<Boat>();
		m_indicatorGameObject = CreateIndicator();
		m_indicator = m_indicatorGameObject.GetComponent<PlayerIndicator>();
		m_indicator.Init(m_boat);
		m_indicator.transform.SetParent(PlayerIndicators.Instance.transform, false);
		m_indicator.SetName(m_boat.Player.Name);
		m_indicator.SetVisibility(false);
		SetTargeted(false, false);
	}

	GameObject CreateIndicator()
	{
		// On hub maps the hub prefab is used whatever the team.
		if (InstanceController.MapData.Type == Ocean.Data.MapType.Type.HUB) {
			return Instantiate(Resources.Load<GameObject>(m_hubIndicatorPrefab));
		} else if(m_boat.Player.Team == InstanceController.Instance.PlayerTeam) {
			return Instantiate(Resources.Load<GameObject>(m_friendlyIndicatorPrefab));
		} else {
			return Instantiate(Resources.Load<GameObject>(m_enemyIndicatorPrefab));
		}
	}

	void OnEnable()
	{
		if (m_indicator != null) {
			m_indicator.SetVisibility (!m_boat.Dead);
		}
	}

	void OnDisable()
	{
		if (m_indicator != null) {
			m_indicator.FadeOut (0, 1);
		}
	}

	void OnDestroy()
	{
		if(m_indicator != null) {
			Destroy (m_indicator.gameObject);
		}

		InstanceController.OnFleetCommand -= OnFleetCommand;
		InstanceController.OnAIState -= OnAIState;
		InstanceController.OnPlayerDeath -= OnDeath;
	}

	void OnDeath(InstanceController.DeathReason reason, InstanceController.Player killed, InstanceController.Player killer, uint? item)
	{
		// Matching the killed player's active boat limits this to this boat's indicator: it waits
		// one second, then fades over one second.
		if (killed.ActiveBoat == m_boat) {
			m_indicator.FadeOut (1, 1);
		}
	}

	public void SetTargeted(bool target, bool isLocked = false)
	{
		m_indicator.SetTargeted (target, isLocked);
	}

	public void ShowHealthChange(int amount, bool crit, bool own)
	{
		m_indicator.ShowHealthChange(amount, crit, own);
	}

	void OnFleetCommand(InstanceController.Player source, InstanceController.Player target, Emote.Action action)
	{
		if (m_boat == null || m_indicator == null) {
			return;
		}
		var thisPlayer = m_boat.Player;
		// Shows a command aimed at this player, or one with no target that this player issued.
		if (target == thisPlayer) {
			m_indicator.ShowFleetCommand(source, action);
		} else if(target == null && source == thisPlayer) {
			m_indicator.ShowFleetCommand(source, action);
		}
	}

	void OnAIState(InstanceController.Player target, string state)
	{
	}
}
