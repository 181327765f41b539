/*
 * Detail panel for the selected crew row: picture, name, level, description, a status line and
 * five action groups (train, respec, hurry, cancel, apply). Their visibility and interactability
 * are recomputed from CrewController state on each Refresh. While this member trains or respecs, a
 * coroutine redraws the progress bar and the hurry price every second. The click handlers hand
 * work to CrewController or OceanResources.Spend. In the hub tutorial, each refresh also moves
 * HubTutorial to the state matching the crew's progress.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using OceanResource = Ocean.Data.ResourceType.Type;

public class CrewPanel : SingletonBehaviour<CrewPanel>
{
	public Image m_crewMemberImage;

	public TextLocalizer m_name;

	public TextLocalizer m_level;

	public TextLocalizer m_desc;

	public TextLocalizer m_status;

	public Attributebar m_progress;

	public CanvasGroup m_train;

	public CanvasGroup m_respec;

	public CanvasGroup m_hurry;

	public CanvasGroup m_cancel;

	public CanvasGroup m_apply;

	public TextLocalizer m_trainTime;

	public PriceLabel m_trainPrice;

	public Text m_respecTime;

	public PriceLabel m_hurryPrice;

	private CrewRow m_row;

	/// <summary>
	/// Next level row, or null at maximum level; it hides the train button and supplies the price,
	/// training time and captain requirement.
	/// </summary>
	private CrewLevelRow m_nextLevel;

	public void Prepare(CrewRow row)
	{
		m_row = row;
		Refresh();
	}

	public void Refresh()
	{
		int level = CrewController.GetLevel(m_row.ID);
		// Unhired members are drawn at half opacity.
		m_crewMemberImage.color = ((level > 0) ? Color.white : new Color(1f, 1f, 1f, 0.5f));
		m_crewMemberImage.sprite = SceneAssets.Get<Sprite>(m_row.Icon);
		if (m_crewMemberImage.sprite != null)
		{
			m_crewMemberImage.SetNativeSize();
		}
		else
		{
			// Without a sprite the image shrinks to zero size instead of keeping the previous
			// member's size.
			m_crewMemberImage.rectTransform.sizeDelta = Vector2.zero;
		}
		m_name.TextID = m_row.Name;
		m_level.gameObject.SetActive(level > 0);
		m_level.SetArguments(level);
		m_desc.TextID = m_row.Description;
		m_nextLevel = Extensions.SingleOrDefault(StaticData.CrewLevels.Data, (CrewLevelRow r) => r.IDText == m_row.IDText && r.Level == level + 1);
		bool anyTraining = CrewController.IsTraining();
		bool isTraining = CrewController.IsTraining(m_row.ID);
		// Counts as met when there is no next level.
		bool captainLevelMet = m_nextLevel == null || Captain.Level >= m_nextLevel.CaptainRequirement;
		bool anyRespecing = CrewController.IsRespecing();
		bool isRespecing = CrewController.IsRespecing(m_row.ID);
		bool anyRespecMode = CrewController.IsRespecMode();
		bool isRespecMode = CrewController.IsRespecMode(m_row.ID);
		// Train needs a next level, no training or respec of this member, and no member in respec
		// mode.
		m_train.gameObject.SetActive(!isTraining && !isRespecing && !anyRespecMode && m_nextLevel != null);
		// Respec is offered only from level 2 upward; a level 1 member never sees it.
		m_respec.gameObject.SetActive(level > 1 && !isTraining && !isRespecing && !anyRespecMode);
		m_hurry.gameObject.SetActive(isTraining || isRespecing);
		m_progress.gameObject.SetActive(isTraining || isRespecing);
		m_cancel.gameObject.SetActive(isRespecMode);
		m_apply.gameObject.SetActive(isRespecMode);
		if (m_train.gameObject.activeSelf || m_respec.gameObject.activeSelf)
		{
			// captainLevelMet is only false when m_nextLevel exists, so the requirement read here
			// is available.
			if (!captainLevelMet)
			{
				m_status.SetTextAndArguments((level == 0) ? "MI_CREW_CAPTAIN_LEVEL_REQUIRED_TO_HIRE" : "MI_CREW_CAPTAIN_LEVEL_REQUIRED_TO_TRAIN", m_nextLevel.CaptainRequirement);
				m_train.SetInteractable(state: false);
			}
			else if (anyTraining || anyRespecing)
			{
				m_status.TextID = (anyTraining ? "MI_CREW_ALREADY_TRAINING" : "MI_CREW_ALREADY_RESPECCING");
				m_train.SetInteractable(state: false);
			}
			else
			{
				m_status.TextID = ((level == 0) ? "MI_CREW_HIRE_DESC" : "MI_CREW_UPGRADE_DESC");
				m_train.SetInteractable(!anyRespecMode);
			}
			// Train is only visible when a next level exists, so its price and time can be read
			// here.
			if (m_train.gameObject.activeSelf)
			{
				m_trainPrice.Prepare(m_nextLevel.Price, m_nextLevel.Currency);
				m_trainTime.SetTextAndArguments((level == 0) ? "MB_HIRE" : "MB_TRAIN", ShopController.DurationToString(m_nextLevel.TrainingTime, (int)(m_trainTime.Text.fontSize * 0.8f)));
			}
			// Respec ignores the captain requirement and is blocked only by any training, respec
			// or respec mode.
			m_respec.SetInteractable(!anyTraining && !anyRespecing && !anyRespecMode);
		}
		else if (m_hurry.gameObject.activeSelf)
		{
			m_status.TextID = (isTraining ? "MI_CREW_HURRY_TRAINING_DESC" : "MI_CREW_HURRY_RESPECCING_DESC");
		}
		else if (isRespecMode)
		{
			m_status.TextID = "MI_CREW_SELECT_RESPEC";
			int? respecTime = CrewController.GetRespecTime(m_row.ID);
			// With no respec time the label is empty and apply stays disabled.
			m_respecTime.text = ((!respecTime.HasValue) ? string.Empty : ShopController.DurationToString(respecTime.Value, (int)(m_respecTime.fontSize * 0.8f)));
			m_apply.SetInteractable(respecTime.HasValue);
		}
		else
		{
			m_status.TextID = string.Empty;
		}
		// Unity can't start a coroutine on an inactive object, so the loop starts only while the
		// panel is active; the duration is still drawn once below.
		if (isActiveAndEnabled)
		{
			StopAllCoroutines();
			StartCoroutine(CoUpdate());
		}
		UpdateDuration();
		// The first matching condition sets the tutorial state, walking crew 1, then 2, then 3.
		// For example, crew 1 at level 1 and not training gives CrewTrainBhurt, and once that
		// training starts it gives CrewHurryBhurt.
		if (HubTutorial.IsTutorial)
		{
			if (CrewController.GetLevel(1u) == 1 && !CrewController.IsTraining(1u))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewTrainBhurt");
			}
			else if (CrewController.GetLevel(1u) == 1 && CrewController.IsTraining(1u))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewHurryBhurt");
			}
			else if (CrewController.GetLevel(1u) == 2 && !CrewController.IsTraining(1u) && CrewController.IsTalentUnpicked(1u, 2))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewSelectBhurtTalent");
			}
			else if (CrewController.GetLevel(1u) == 2 && !CrewController.IsTraining(1u) && !CrewController.IsTalentUnpicked(1u, 2) && CrewController.GetLevel(2u) == 0 && m_row.ID != 2)
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewSelectSwift");
			}
			else if (CrewController.GetLevel(2u) == 0 && !CrewController.IsTraining(2u))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewHireSwift");
			}
			else if (CrewController.GetLevel(2u) == 0 && CrewController.IsTraining(2u))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewHireSwiftStarted");
			}
			else if (HubTutorial.State == "HubCrewMoreTraining" && CrewController.IsTalentUnpicked(2u, 1))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewSelectSwiftTalent");
			}
			else if (!CrewController.IsTalentUnpicked(2u, 1) && m_row.ID != 3)
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewSelectIsak");
			}
			else if (CrewController.GetLevel(3u) == 0 && !CrewController.IsTraining(3u))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewHireIsak");
			}
			else if (CrewController.GetLevel(3u) > 0 || (CrewController.GetLevel(3u) == 0 && CrewController.IsTraining(3u)))
			{
				SingletonBehaviour<HubTutorial>.Instance.SetState("CrewHireIsakStarted");
			}
		}
	}

	/// <summary>
	/// Passes the start of training as the callback to OceanResources.Spend, together with the next
	/// level's currency and price, instead of starting it directly.
	/// </summary>
	public void UpgradeClicked()
	{
		OceanResources.Spend(delegate
		{
			CrewController.StartTraining(m_row.ID);
		}, null, new Price[1]
		{
			new Price(m_nextLevel.Currency, m_nextLevel.Price)
		});
	}

	public void HurryClicked()
	{
		// Hurries whichever shared timer runs, checking training first.
		if (CrewController.IsTraining())
		{
			CrewController.HurryTraining();
		}
		else if (CrewController.IsRespecing())
		{
			CrewController.HurryRespec();
		}
	}

	public void RespecClicked()
	{
		CrewController.EnterRespecMode(m_row.ID);
		Refresh();
	}

	public void CancelRespecClicked()
	{
		CrewController.CancelRespecMode(m_row.ID);
		Refresh();
		// Leaving respec mode also refreshes the talent panel's icon states, which this panel's
		// Refresh doesn't touch.
		SingletonBehaviour<CrewUI>.Instance.m_talentPanel.RefreshIconStates();
	}

	public void StartRespec()
	{
		CrewController.StartRespecting(m_row.ID);
	}

	private IEnumerator CoUpdate()
	{
		// Loops while the bar is active in the hierarchy, so hiding the panel or the bar ends it.
		while (m_progress.gameObject.activeInHierarchy)
		{
			UpdateDuration();
			yield return new WaitForSeconds(1f);
		}
	}

	private void UpdateDuration()
	{
		if (m_progress.gameObject.activeSelf)
		{
			int remaining = (CrewController.IsTraining(m_row.ID) ? CrewController.TrainingTimeRemaining() : CrewController.RespecingTimeRemaining());
			int total = (CrewController.IsTraining(m_row.ID) ? m_nextLevel.TrainingTime : CrewController.GetRespecTime(m_row.ID).Value);
			m_progress.SetValues(total - remaining, 0f, total, ShopController.DurationToString(remaining, 36));
			// Hurry is free for crew 1 at level 1; otherwise OceanResources.TimeToHC turns the
			// remaining seconds into an HC price.
			m_hurryPrice.Prepare((m_row.ID == 1 && CrewController.GetLevel(m_row.ID) == 1) ? 0 : OceanResources.TimeToHC(remaining), OceanResource.HC, false, false, false, false, true);
		}
	}
}
