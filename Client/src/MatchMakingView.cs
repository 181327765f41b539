/*
 * Matchmaking screen for the hub. GoToMatchmaking checks that the active ship has attack items and
 * that the server is not in lockdown, then enables this object. OnEnable joins the queue,
 * subscribes to map loading and cancellation, and keeps the screen awake. When LoadMap arrives,
 * AppController loading is held while the map's marker is shown, and released only after
 * SetAnimationDone is called. Cancellation reported by the server restores the hub buttons and
 * hides the view. OnDisable undoes the subscriptions and restores the sleep timeout.
 */
using System.Collections;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;

public class MatchMakingView : SingletonBehaviour<MatchMakingView>
{
	public GameObject m_shipyard;
	public GameObject m_loadingTipPrefab;
	public Transform m_levels;
	public GameObject[] m_uiToDisableWhenMatchFound;

	/// <summary>
	/// Holds the sleep timeout found on enable so OnDisable can restore it.
	/// </summary>
	private int m_sleepTimeout;
	private GameObject m_loadingTip;
	/// <summary>
	/// Set by SetAnimationDone; CoGoToMap waits on it before allowing loading.
	/// </summary>
	private bool m_isAnimationDone;

	public GameObject m_hubButtons;
	public GameObject m_backButton;

	private void OnEnable()
	{
		m_hubButtons.SetActive(false);

		SingletonPersistentBehaviour<AppController>.Instance.OnLoadMapReceived += OnLoadMap;
		RealtimeConnection.AddListener<MatchmakingCanceled>(OnMatchmakingCanceled);

		// Enabling this object is what enters the queue; see GoToMatchmaking.
		RealtimeConnection.Send<JoinMatchmaking>(new JoinMatchmaking());

		DebugMenu.AddAction(this, "Start match", delegate
		{
			DebugFeatures.ShowDebugConsole(false);
			ForceMatchStart();
		});
		DebugMenu.AddAction(this, "Start w/bots", delegate
		{
			DebugFeatures.ShowDebugConsole(false);
			ForceMatchStart(true);
		});

		m_sleepTimeout = Screen.sleepTimeout;
		// -1 is Unity's never-sleep value, keeping the device awake while waiting for a match.
		Screen.sleepTimeout = -1;

		m_loadingTip = Instantiate(m_loadingTipPrefab);

		DisableAllPOIs();

		m_backButton.SetActive(!HubTutorial.IsTutorial);

		// Tutorial state HubBattle1–3 advances to the matching Matchmaking1–3; other states are
		// left unchanged.
		if (HubTutorial.IsTutorial)
		{
			if (HubTutorial.State == "HubBattle1")
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("Matchmaking1");
			}
			else if (HubTutorial.State == "HubBattle2")
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("Matchmaking2");
			}
			else if (HubTutorial.State == "HubBattle3")
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("Matchmaking3");
			}
		}
	}

	private void OnDisable()
	{
		// AppController may already be gone when this object is disabled, so the unsubscribe is
		// guarded.
		if (SingletonPersistentBehaviour<AppController>.Instance != null)
		{
			SingletonPersistentBehaviour<AppController>.Instance.OnLoadMapReceived -= OnLoadMap;
		}
		RealtimeConnection.RemoveListenersForTarget(this);
		DebugMenu.Remove(this);
		Screen.sleepTimeout = m_sleepTimeout;
	}

	public void GoToMatchmaking()
	{
		// Counts items on the active ship whose slot category is ATTACK, skipping entries with
		// Index -2.
		int items = SingletonBehaviour<InventoryController>.Instance.Items.Where(r => r.Value.Context == SingletonBehaviour<InventoryController>.Instance.ActiveShip && r.Value.Index != -2).Where(e => (e.Value.BaseData as ItemRow).SlotCategory == ItemSlotCategory.Ctg.ATTACK).Count();

		if (items <= 0)
		{
			var dialog = ConfirmationDialog.Create();
			dialog.SetButtonText("MI_SHIPYARD");
			dialog.SetText("MI_NO_ATTACK_ITEMS");
			dialog.SetOk(() =>
			{
				SingletonBehaviour<DialogManager>.Instance.PopDialog();
				m_shipyard.SetActive(true);
			});
			dialog.Show();
		}
		else if (ServerMaintenance.IsLockdown())
		{
			var dialog = ConfirmationDialog.Create();
			dialog.SetButtonText("MB_BACK");
			dialog.SetText("MI_LOCKDOWN_MATCHMAKING");
			dialog.SetOk(() =>
			{
				SingletonBehaviour<DialogManager>.Instance.PopDialog();
			});
			dialog.Show();
		}
		else
		{
			// Activation runs OnEnable, which sends JoinMatchmaking.
			gameObject.SetActive(true);
		}
	}

	public void OnBackButton()
	{
		// Only sends the request; the view closes when the server answers with
		// MatchmakingCanceled.
		RealtimeConnection.Send<CancelMatchmaking>(null);
	}

	private void ForceMatchStart(bool fillBots = false)
	{
		RealtimeConnection.Send(new DebugForceStartMatches()
		{
			fill_with_bots = fillBots
		});
	}

	private void OnMatchmakingCanceled(MatchmakingCanceled msg)
	{
		m_hubButtons.SetActive(true);
		gameObject.SetActive(false);
		Destroy(m_loadingTip);
	}

	private void OnLoadMap(LoadMap msg)
	{
		// Loading is held until the map marker animation finishes.
		SingletonPersistentBehaviour<AppController>.Instance.AllowLoading = false;
		// Runs on the persistent AppController, so the wait continues even if this object is
		// deactivated.
		SingletonPersistentBehaviour<AppController>.Instance.StartCoroutine(CoGoToMap(msg));

		for (int i = 0; i < m_uiToDisableWhenMatchFound.Length; i++)
		{
			m_uiToDisableWhenMatchFound[i].SetActive(false);
		}

		if (HubTutorial.IsTutorial)
		{
			// During the tutorial, a per-environment battle counter in PlayerPrefs is incremented
			// and saved at once.
			PlayerPrefs.SetInt(ServerEnvironment.GetKey("BattleCount"), PlayerPrefs.GetInt(ServerEnvironment.GetKey("BattleCount"), 0) + 1);
			PlayerPrefs.Save();
		}
	}

	private IEnumerator CoGoToMap(LoadMap msg)
	{
		m_isAnimationDone = false;
		SingletonPersistentBehaviour<AppController>.Instance.AllowLoading = false;

		// Single throws unless exactly one map row has the received map id.
		string map = StaticData.Maps.Data.Single(r => r.ID == msg.map_id).FileName;
		Transform label = m_levels.FindRecursive(map);
		if (label == null)
		{
			Debug.LogErrorFormat("map location mark missing for {0}", map);
			// A missing marker is logged and the first child under m_levels is used instead.
			label = m_levels.GetChild(0);
		}
		label.gameObject.SetActive(true);

		// Waits frame by frame until SetAnimationDone is called.
		while (!m_isAnimationDone)
		{
			yield return null;
		}

		SingletonPersistentBehaviour<AppController>.Instance.AllowLoading = true;
	}

	public void SetAnimationDone()
	{
		m_isAnimationDone = true;
	}

	/// <summary>
	/// Hides every marker under m_levels so only the chosen map's marker is shown later.
	/// </summary>
	public void DisableAllPOIs()
	{
		for (int i = 0; i < m_levels.childCount; i++)
		{
			m_levels.GetChild(i).gameObject.SetActive(false);
		}
	}
}
