/*
 * Shows the quests button badge when there are new or claimable quests. It refreshes on enable and
 * on every quest change, waiting until the hub is ready before deciding.
 */
using System.Collections;
using UnityEngine;

public class QuestsButtonNotification : MonoBehaviour {

	//===== Inspector =========================================================
	public GameObject m_notification;

	//=========================================================================
	void OnEnable() {
		QuestsController.OnChanged += Refresh;
		Refresh();
	}
	
	//=========================================================================
	void OnDisable() {
		QuestsController.OnChanged -= Refresh;
	}

    //=========================================================================
    public void Refresh() {
        // Stopping any running coroutine first means only the latest refresh is ever waiting.
        StopAllCoroutines();
        StartCoroutine(CoRefresh());
    }

    //=========================================================================
    IEnumerator CoRefresh() {
        // Waits one frame at a time until the instance controller exists, the map has been shown
        // and the hub tutorial is not running.
        while (SingletonBehaviour<InstanceController>.Instance == null ||
                !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled ||
                HubTutorial.IsTutorial) {
            yield return null;
        }

        if (m_notification != null) {
            m_notification.SetActive(QuestsController.HasNewQuests() || QuestsController.HasClaimableQuests());
        }
    }
}
