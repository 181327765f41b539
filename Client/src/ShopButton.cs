/*
 * Shows the shop notification only after the tutorial has ended, when a shop exists and is unseen;
 * it refreshes on enable and on each OnChanged.
 */
using UnityEngine;

public class ShopButton : MonoBehaviour
{
    public GameObject m_notification;

	void OnEnable()
	{
		ShopController.OnChanged += Refresh;
		Refresh();
	}

	void OnDisable()
	{
		ShopController.OnChanged -= Refresh;
	}

    void Refresh()
    {
        m_notification.SetActive((HubTutorialFlow.CurrentState == HubTutorialFlow.State.None) && (ShopController.Shop != null) && !ShopController.Shop.seen);
    }
}
