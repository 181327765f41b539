using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One crew member's button showing locked, train-ready, training or respec state; one selection
/// highlight is shared across all buttons.
/// </summary>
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

	private static CrewButton sm_current;

	private CrewRow m_cm;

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
		// Clears the shared selection so a destroyed button is never deselected later.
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
		// Turns off the highlight on the previously selected button before this one takes over.
		if ((Object)sm_current != (Object)null && (Object)sm_current != (Object)this)
		{
			sm_current.SetSelected(selected: false);
		}
		sm_current = this;
		m_selected.SetActive(selected);
	}

	public void Refresh()
	{
		int level = CrewController.GetLevel(m_cm.ID);
		// m_nextLevel is null when the member is at max level.
		m_nextLevel = Extensions.SingleOrDefault(StaticData.CrewLevels.Data, (System.Predicate<CrewLevelRow>)((CrewLevelRow r) => r.IDText == m_cm.IDText && r.Level == level + 1));
		m_background.color = m_cm.Color;
		if (level > 0)
		{
			m_image.color = Color.white;
		}
		else
		{
			m_image.color = Color.black;
		}
		((Component)m_stateIcon).gameObject.SetActive(value: false);
		m_stateIcon.color = Color.white;
		bool flag = CrewController.IsTraining();
		bool flag2 = CrewController.IsRespecing();
		bool flag3 = CrewController.IsTraining(m_cm.ID);
		bool flag4 = CrewController.IsRespecing(m_cm.ID);
		((Component)m_progress).gameObject.SetActive(flag3 || flag4);
		// Training or respec for this member takes priority over the locked and trainable icons.
		if (flag3 || flag4)
		{
			((Component)m_stateIcon).gameObject.SetActive(value: true);
			m_stateIcon.sprite = (flag3 ? m_spriteTrain : m_spriteRespec);
			((MonoBehaviour)this).StopAllCoroutines();
			((MonoBehaviour)this).StartCoroutine(CoUpdate());
			UpdateDuration();
		}
		else if (level == 0 && Captain.Level < m_nextLevel.CaptainRequirement)
		{
			((Component)m_stateIcon).gameObject.SetActive(value: true);
			m_stateIcon.sprite = m_spriteLocked;
			m_image.color = Color.black;
		}
		else if (!flag && !flag2 && m_nextLevel != null && Captain.Level >= m_nextLevel.CaptainRequirement)
		{
			((Component)m_stateIcon).gameObject.SetActive(value: true);
			m_stateIcon.sprite = m_spriteTrain;
			// A red icon means training is allowed but the player cannot afford the next level
			// yet.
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
		// The tutorial arrows are created only once, stored on HubTutorial, and shown only in
		// their matching step.
		if (m_cm.ID == 2 && (Object)SingletonBehaviour<HubTutorial>.Instance.m_swiftArrow == (Object)null)
		{
			GameObject gameObject = Object.Instantiate<GameObject>(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
			((Object)gameObject).name = ((Object)SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab).name;
			SingletonBehaviour<HubTutorial>.Instance.m_swiftArrow = gameObject.transform;
			gameObject.SetActive(HubTutorial.State == "CrewSelectSwift");
			gameObject.transform.SetParent(((Component)this).transform, worldPositionStays: false);
			HubTutorial.SetArrowFromTop(gameObject.transform);
		}
		if (m_cm.ID == 3 && (Object)SingletonBehaviour<HubTutorial>.Instance.m_isakArrow == (Object)null)
		{
			GameObject gameObject2 = Object.Instantiate<GameObject>(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
			((Object)gameObject2).name = ((Object)SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab).name;
			SingletonBehaviour<HubTutorial>.Instance.m_isakArrow = gameObject2.transform;
			gameObject2.SetActive(HubTutorial.State == "CrewSelectIsak");
			gameObject2.transform.SetParent(((Component)this).transform, worldPositionStays: false);
			HubTutorial.SetArrowFromTop(gameObject2.transform);
		}
	}

	private IEnumerator CoUpdate()
	{
		while (((Component)m_progress).gameObject.activeSelf)
		{
			UpdateDuration();
			yield return (object)new WaitForSeconds(1f);
		}
	}

	private void UpdateDuration()
	{
		if (((Component)m_progress).gameObject.activeSelf)
		{
			int num = (CrewController.IsTraining(m_cm.ID) ? CrewController.TrainingTimeRemaining() : CrewController.RespecingTimeRemaining());
			// Total time: the next level's training time, or this member's respec time when
			// respeccing.
			int num2 = (CrewController.IsTraining(m_cm.ID) ? m_nextLevel.TrainingTime : CrewController.GetRespecTime(m_cm.ID).Value);
			// The bar fills with elapsed time; for example total 60 with 45 left gives 15 of 60.
			m_progress.SetValues(num2 - num, 0f, num2, ShopController.DurationToString(num, 24));
		}
	}
}
