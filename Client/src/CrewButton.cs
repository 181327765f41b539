/*
 * One selectable crew entry that shows the member's button art, whether they are hired, and a
 * status icon. While that member trains or respecs, it also shows a progress bar redrawn every
 * second. It refreshes on CrewController change and captain-level events while enabled, and a
 * click selects its row in CrewUI. A static field tracks the single selected button, so selecting
 * another one deselects the previous one. In the hub tutorial it also spawns guide arrows for crew
 * ids 2 and 3.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CrewButton : MonoBehaviour
{
	public Image m_background;

	public Image m_image;

	public GameObject m_selected;

	public TextLocalizer m_name;

	public Image m_stateIcon;

	public Attributebar m_progress;

	public Sprite m_spriteLocked;

	public Sprite m_spriteTrain;

	public Sprite m_spriteRespec;

	public GameObject m_talentUnpicked;

	/// <summary>
	/// The currently selected button; it is cleared on destroy so it never points at a destroyed
	/// object.
	/// </summary>
	private static CrewButton sm_current;

	private CrewRow m_cm;

	/// <summary>
	/// Crew level row for the next level, or null when none exists.
	/// </summary>
	private CrewLevelRow m_nextLevel;

	private void OnEnable()
	{
		CrewController.OnChanged += Refresh;
		CrewController.OnCaptainLevelChanged += Refresh;
	}

	private void OnDisable()
	{
		CrewController.OnChanged -= Refresh;
		CrewController.OnCaptainLevelChanged -= Refresh;
	}

	private void OnDestroy()
	{
		if (object.ReferenceEquals(sm_current, this))
		{
			sm_current = null;
		}
	}

	public void Clicked()
	{
		SingletonBehaviour<CrewUI>.Instance.Select(m_cm);
		SetSelected(selected: true);
	}

	public void Prepare(CrewRow cm)
	{
		m_cm = cm;
		m_name.TextID = cm.Name;
		m_image.sprite = SceneAssets.Get<Sprite>(cm.Icon + "_button");
		Refresh();
	}

	public void SetSelected(bool selected)
	{
		if (sm_current != null && sm_current != this)
		{
			// The recursive call briefly makes the old button current; the next line replaces it
			// with this one.
			sm_current.SetSelected(selected: false);
		}
		sm_current = this;
		m_selected.SetActive(selected);
	}

	public void Refresh()
	{
		int level = CrewController.GetLevel(m_cm.ID);
		// Matches by IDText and level + 1, so a member at level 2 gets the level 3 row.
		m_nextLevel = Extensions.SingleOrDefault(StaticData.CrewLevels.Data, (CrewLevelRow r) => r.IDText == m_cm.IDText && r.Level == level + 1);
		m_background.color = m_cm.Color;
		if (level > 0)
		{
			m_image.color = Color.white;
		}
		else
		{
			m_image.color = Color.black;
		}
		// The icon is reset to hidden and white before the state checks, so a lock, train icon or
		// red tint from an earlier refresh doesn't linger.
		m_stateIcon.gameObject.SetActive(value: false);
		m_stateIcon.color = Color.white;
		bool anyTraining = CrewController.IsTraining();
		bool anyRespecing = CrewController.IsRespecing();
		bool isTraining = CrewController.IsTraining(m_cm.ID);
		bool isRespecing = CrewController.IsRespecing(m_cm.ID);
		m_progress.gameObject.SetActive(isTraining || isRespecing);
		if (isTraining || isRespecing)
		{
			m_stateIcon.gameObject.SetActive(value: true);
			m_stateIcon.sprite = (isTraining ? m_spriteTrain : m_spriteRespec);
			// Stopping first keeps repeated refreshes from running several update loops at once.
			StopAllCoroutines();
			StartCoroutine(CoUpdate());
			UpdateDuration();
		}
		else if (level == 0 && Captain.Level < m_nextLevel.CaptainRequirement)
		{
			m_stateIcon.gameObject.SetActive(value: true);
			m_stateIcon.sprite = m_spriteLocked;
			m_image.color = Color.black;
		}
		else if (!anyTraining && !anyRespecing && m_nextLevel != null && Captain.Level >= m_nextLevel.CaptainRequirement)
		{
			m_stateIcon.gameObject.SetActive(value: true);
			m_stateIcon.sprite = m_spriteTrain;
			// Red marks a level the captain may train but can't currently pay for.
			if (OceanResources.Get(m_nextLevel.Currency) < m_nextLevel.Price)
			{
				m_stateIcon.color = Color.red;
			}
		}
		m_talentUnpicked.SetActive(CrewController.HasUnactivatedTalents(m_cm.ID));
		if (!HubTutorial.IsTutorial)
		{
			return;
		}
		// Each arrow is made once per tutorial instance and is shown only while the tutorial is in
		// the matching state.
		if (m_cm.ID == 2 && SingletonBehaviour<HubTutorial>.Instance.m_swiftArrow == null)
		{
			GameObject arrow = Object.Instantiate<GameObject>(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
			arrow.name = SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab.name;
			SingletonBehaviour<HubTutorial>.Instance.m_swiftArrow = arrow.transform;
			arrow.SetActive(HubTutorial.State == "CrewSelectSwift");
			arrow.transform.SetParent(transform, worldPositionStays: false);
			HubTutorial.SetArrowFromTop(arrow.transform);
		}
		if (m_cm.ID == 3 && SingletonBehaviour<HubTutorial>.Instance.m_isakArrow == null)
		{
			GameObject arrow = Object.Instantiate<GameObject>(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
			arrow.name = SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab.name;
			SingletonBehaviour<HubTutorial>.Instance.m_isakArrow = arrow.transform;
			arrow.SetActive(HubTutorial.State == "CrewSelectIsak");
			arrow.transform.SetParent(transform, worldPositionStays: false);
			HubTutorial.SetArrowFromTop(arrow.transform);
		}
	}

	private IEnumerator CoUpdate()
	{
		// The loop ends once a later Refresh hides the progress bar.
		while (m_progress.gameObject.activeSelf)
		{
			UpdateDuration();
			yield return new WaitForSeconds(1f);
		}
	}

	private void UpdateDuration()
	{
		if (m_progress.gameObject.activeSelf)
		{
			// Remaining time comes from the controller's shared training or respec timer, not a
			// per-crew one. For example, a total of 600 s with 150 s remaining fills the bar to
			// 450 of 600.
			int remaining = (CrewController.IsTraining(m_cm.ID) ? CrewController.TrainingTimeRemaining() : CrewController.RespecingTimeRemaining());
			int total = (CrewController.IsTraining(m_cm.ID) ? m_nextLevel.TrainingTime : CrewController.GetRespecTime(m_cm.ID).Value);
			m_progress.SetValues(total - remaining, 0f, total, ShopController.DurationToString(remaining, 24));
		}
	}
}
