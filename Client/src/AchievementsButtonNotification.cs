/*
 * Shows or hides a badge for unclaimed achievements, either in one group or across all groups, and
 * re-checks whenever AchievementsController raises OnChanged while this component is enabled.
 */
using System.Collections;
using UnityEngine;
using Ocean.Data;

public class AchievementsButtonNotification : MonoBehaviour
{
    public GameObject m_notification;
    public Achievement.Group m_group;

    private void OnEnable()
    {
        AchievementsController.OnChanged += Refresh;
        Refresh();
    }

    private void OnDisable()
    {
        AchievementsController.OnChanged -= Refresh;
    }

    private void Refresh()
    {
        // Stopping earlier coroutines leaves only one pending check after rapid change events.
        // That check waits until the map has been shown and the hub tutorial is over.
        StopAllCoroutines();
        StartCoroutine(CoRefresh());
    }

    private IEnumerator CoRefresh()
    {
        while (InstanceController.Instance == null || !InstanceController.Instance.HasShowMapCalled || HubTutorial.IsTutorial)
        {
            yield return null;
        }

        if (m_group == Achievement.Group.ALL)
        {
            m_notification.SetActive(AchievementsController.HasUnclaimedAchievements());
        }
        else
        {
            m_notification.SetActive(AchievementsController.HasUnclaimedAchievements(m_group));
        }
    }
}
