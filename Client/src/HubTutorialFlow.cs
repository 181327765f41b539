/*
 * Runs the hub tutorial as a state machine. Refresh picks the first matching step from achievement
 * progress, captain level, talents and inventory. It then enables only that step's button, fires
 * the step's animator trigger and records the step in the static CurrentState that other scripts
 * read. Nothing runs until the first ShowMap message arrives, and later events (training
 * completed, talents changed, item bought, GoToFittedState) move the state and animation forward
 * between refreshes. When no step matches, the state becomes None, every button is enabled without
 * pulsing, and the animator object and this component are destroyed.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Ocean.Data;
using Ocean.Proto;

public class HubTutorialFlow : SingletonBehaviour<HubTutorialFlow> {
	public enum State {
		None,
		Crew,
		Talent,
		TalentDone,
		Shop,
		Shipyard,
		ShipyardDone,
		Battle
	}

	/// <summary>
	/// Static so other components can check tutorial progress without a reference; it is None by
	/// default and after teardown.
	/// </summary>
	public static State CurrentState { get; private set; }

	public CanvasGroup m_achievements;
	public CanvasGroup m_leaderboards;
	public CanvasGroup m_options;
	public CanvasGroup m_chat;
	public CanvasGroup m_shipyard;
	public CanvasGroup m_crew;
	public CanvasGroup m_battle;
	public CanvasGroup m_shop;
	public CanvasGroup m_guilds;
	public CanvasGroup m_iapShop;
	public Animator m_animation;

	/// <summary>
	/// Set by the first ShowMap message; until then Refresh returns at once, so OnEnable alone
	/// cannot start the flow.
	/// </summary>
	bool m_initialized = false;

	void Start() {
		RealtimeConnection.AddListener<ShowMap>(OnShowMap);
		RealtimeConnection.AddListener<AddInventory>(OnAddInventory);
		CrewController.OnTrainingCompleted += OnTrainingCompleted;
		CrewController.OnTalentsChanged += OnTalentsChanged;
	}

	public override void OnDestroy() {
		base.OnDestroy();

		RealtimeConnection.RemoveListenersForTarget(this);

		CrewController.OnTrainingCompleted -= OnTrainingCompleted;
		CrewController.OnTalentsChanged -= OnTalentsChanged;
	}

	void OnShowMap(ShowMap msg) {
		m_initialized = true;
		Refresh();
	}

	void OnEnable() {
		Refresh();
	}

	void Refresh() {
		if(!m_initialized) {
			return;
		}

		// The player counts as having battled if achievement 2 has progress or the HasBattles
		// preference key exists; each tutorial step below applies only while this is false.
		bool userHasBattled = (AchievementsController.GetAchievementStatus(2).Progress > 0) || PlayerPrefs.HasKey("HasBattles");
		ulong shopAchState = AchievementsController.GetAchievementStatus(34).Progress;

		// Branches are tested in order and the first match wins, so a level-1 captain who has not
		// battled always gets the Crew step, whatever the inventory holds.
		if (!userHasBattled && Captain.Level == 1) {
			SetStateAll(false);
			SetState(m_crew, true);
			// Removing before adding keeps repeated Refresh calls from stacking duplicate click
			// handlers.
			m_crew.GetComponentInChildren<Button>().onClick.RemoveListener(EnterCrew);
			m_crew.GetComponentInChildren<Button>().onClick.AddListener(EnterCrew);
			m_animation.SetTrigger("EnterHubWelcome");
			CurrentState = State.Crew;
		}
		else if (!userHasBattled && Captain.Level > 1 && CrewController.IsTalentUnpicked(1, 1)) {
			SetStateAll(false);
			SetState(m_crew, true);
			m_crew.GetComponentInChildren<Button>().onClick.RemoveListener(EnterPickTalent);
			m_crew.GetComponentInChildren<Button>().onClick.AddListener(EnterPickTalent);
			m_animation.SetTrigger("EnterHubGoActivateTalent");
			CurrentState = State.Talent;
		}
		else if (!userHasBattled && shopAchState == 0 && SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.TypeID == 1).Count() == 0) {
			SetStateAll(false);
			SetState(m_shop, true);
			m_shop.GetComponentInChildren<Button>().onClick.RemoveListener(EnterShop);
			m_shop.GetComponentInChildren<Button>().onClick.AddListener(EnterShop);
			m_animation.SetTrigger("EnterHubShop");
			CurrentState = State.Shop;
		}
		else if (!userHasBattled && SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.Context == -1 && r.Value.TypeID == 1).Count() >= 1 && SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.Context == 0 && r.Value.TypeID == 1).Count() == 0) {
			SetStateAll(false);
			SetState(m_shipyard, true);
			m_shipyard.GetComponentInChildren<Button>().onClick.RemoveListener(EnterShipyard);
			m_shipyard.GetComponentInChildren<Button>().onClick.AddListener(EnterShipyard);
			m_animation.SetTrigger("EnterHubShipyard");
			CurrentState = State.Shipyard;
		}
		else if (!userHasBattled && SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.Context == 0 && r.Value.TypeID == 1).Count() >= 1) {
			SetStateAll(false);
			SetState(m_battle, true);
			m_animation.SetTrigger("EnterHubBattle");
			CurrentState = State.Battle;
		}
		else {
			CurrentState = State.None;
			SetStateAll(true, false);
			Destroy(m_animation.gameObject);
			Destroy(this);
		}
	}

	/// <summary>
	/// Each click handler removes itself, so it fires its trigger once per Refresh that registered
	/// it.
	/// </summary>
	void EnterCrew() {
		m_crew.GetComponentInChildren<Button>().onClick.RemoveListener(EnterCrew);
		m_animation.SetTrigger("EnterCrew");
	}

	void EnterPickTalent()
	{
		m_crew.GetComponentInChildren<Button>().onClick.RemoveListener(EnterPickTalent);
		m_animation.SetTrigger("EnterCrewActivateTalent");
	}

	void EnterShop() {
		m_shop.GetComponentInChildren<Button>().onClick.RemoveListener(EnterShop);
		m_animation.SetTrigger("EnterShop");
	}

	void EnterShipyard() {
		m_shipyard.GetComponentInChildren<Button>().onClick.RemoveListener(EnterShipyard);
		m_animation.SetTrigger("EnterShipyard");
	}

	/// <summary>
	/// Passing false for pulsate lets teardown enable every button without adding the pulsing
	/// scaler.
	/// </summary>
	void SetStateAll(bool state, bool pulsate = true) {
		SetState(m_achievements, state, pulsate);
		SetState(m_leaderboards, state, pulsate);
		SetState(m_options, state, pulsate);
		SetState(m_chat, state, pulsate);
		SetState(m_shipyard, state, pulsate);
		SetState(m_crew, state, pulsate);
		SetState(m_battle, state, pulsate);
		SetState(m_shop, state, pulsate);
		SetState(m_guilds, state, pulsate);
		SetState(m_iapShop, state, pulsate);
	}

	/// <summary>
	/// A SinScaler is added only to a button that is both enabled and pulsing; otherwise any
	/// existing scaler is removed, so a disabled button never keeps pulsing.
	/// </summary>
	void SetState(CanvasGroup button, bool state, bool pulsate = true) {
		UIUtils.SetInteractable(button, state);

		if (pulsate && state) {
			button.gameObject.GetOrAddComponent<SinScaler>();
		} else {
			SinScaler scaler = button.GetComponent<SinScaler>();
			if (scaler != null) {
				Destroy(scaler);
			}
		}
	}

	/// <summary>
	/// The coroutine is started on AppController, so it is not stopped if this component is
	/// disabled.
	/// </summary>
	void OnTrainingCompleted() {
		if(CurrentState == State.Crew) {
			CurrentState = State.Talent;
			AppController.Instance.StartCoroutine(CoWaitForCaptainLevelUpDismissed());
		}
	}

	/// <summary>
	/// Polls once per frame until no dialog is showing, then fires the talent trigger.
	/// </summary>
	IEnumerator CoWaitForCaptainLevelUpDismissed() {
		while(DialogManager.Instance.IsShowingDialog()) {
			yield return null;
		}
		m_animation.SetTrigger("EnterCrewActivateTalent");
	}

	/// <summary>
	/// Fires the bought trigger at most once per message, at the first added item of type 1.
	/// </summary>
	void OnAddInventory(AddInventory msg) {
		if(CurrentState == State.Shop) {
			for(int i = 0; i < msg.items.Count; ++i) {
				if(msg.items[i].type == 1) {
					m_animation.SetTrigger("EnterShopItemBought");
					break;
				}
			}
		}
	}

	/// <summary>
	/// Called by HubTutorialFlowMonitor when the state is Shipyard and a TypeID 1 item with Context
	/// 0 appears.
	/// </summary>
	public void GoToFittedState() {
		CurrentState = State.ShipyardDone;
		m_animation.SetTrigger("EnterShipyardDone");
	}

	/// <summary>
	/// Only advances from Talent; talent changes in any other state are ignored.
	/// </summary>
	public void OnTalentsChanged() {
		if (CurrentState == State.Talent)
		{
			CurrentState = State.TalentDone;
			m_animation.SetTrigger("EnterTalentDone");
		}
	}
}
