/*
 * Keeps the crew button's badge and status line in step with crew state, recomputing on enable and
 * whenever the crew or captain level changes. Each refresh waits frame by frame until the instance
 * controller exists, the map has been shown and the hub tutorial is over, then reads
 * CrewController. The status line then shows a countdown to training or respec completion, is
 * hidden at max crew level, or otherwise shows localized text.
 */
using Ocean.Proto;
using System.Collections;
using UnityEngine;

public class CrewButtonNotification : MonoBehaviour
{
	public GameObject m_notificationIcon;
	public CountdownTimer m_notificationText;
	public TextLocalizer m_localizer;

	void OnEnable()
	{
		CrewController.OnCrewLevelChanged += Refresh;
		CrewController.OnCaptainLevelChanged += Refresh;
		Refresh();
	}

	void OnDisable()
	{
		CrewController.OnCrewLevelChanged -= Refresh;
		CrewController.OnCaptainLevelChanged -= Refresh;
	}

	void Refresh()
	{
		// Stops an earlier refresh that may still be waiting, so only the latest one applies its
		// result.
		StopAllCoroutines();
		StartCoroutine(CoRefresh());
	}

	IEnumerator CoRefresh()
	{
		while (SingletonBehaviour<InstanceController>.Instance == null || !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled || HubTutorial.IsTutorial)
			yield return null;

		// Enable notification icon if player can hire new crew-members or can pick a talent for one of his crew-members
		m_notificationIcon.SetActive(CrewController.CanHire() || CrewController.HasUnactivatedTalents() != null);

		m_notificationText.gameObject.SetActive(true);

		m_localizer.enabled = !CrewController.IsCrewMaxLevel() && !CrewController.IsTraining() && !CrewController.IsRespecing();
		m_notificationText.enabled = !m_localizer.enabled;

		// Training is checked before respec, so if both report true the countdown targets the
		// training end.
		if (CrewController.IsTraining())
		{
			m_localizer.enabled = false;
			m_notificationText.gameObject.SetActive(true);
			m_notificationText.TargetFrame = CrewController.CurrentlyTraining().training_finishes_at;
		}
		else if (CrewController.IsRespecing())
		{
			m_localizer.enabled = false;
			m_notificationText.gameObject.SetActive(true);
			m_notificationText.TargetFrame = CrewController.CurrentlyRespecing().respec_finishes_at;
		}
		else if (CrewController.IsCrewMaxLevel())
		{
			m_notificationText.gameObject.SetActive(false);
		}
		else
		{
			m_notificationText.gameObject.SetActive(true);
			m_localizer.enabled = true;
			m_localizer.RefreshText();
		}
	}
}
