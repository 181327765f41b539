/*
 * Shows a notification object when the chosen achievement group has unclaimed achievements, or any
 * group has them when the group is ALL, but only while the hub tutorial state is None. It
 * refreshes on enable and on each OnChanged while enabled.
 */
using UnityEngine;
using Ocean.Data;

public class AchievementsNotification : MonoBehaviour
{
    public GameObject m_notification;
    public Ocean.Data.Achievement.Group m_group;

	void OnEnable()
	{
		AchievementsController.OnChanged += Refresh;
		Refresh();
	}

	void OnDisable()
	{
		AchievementsController.OnChanged -= Refresh;
	}

	public void Refresh()
	{
		if (m_group == Ocean.Data.Achievement.Group.ALL)
		{
            m_notification.SetActive(HubTutorialFlow.CurrentState == HubTutorialFlow.State.None && AchievementsController.HasUnclaimedAchievements());
		}
		else
		{
            m_notification.SetActive(HubTutorialFlow.CurrentState == HubTutorialFlow.State.None && AchievementsController.HasUnclaimedAchievements(m_group));
		}
	}
}
