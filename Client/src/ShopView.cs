/*
 * The shop back button only hides its view. ShopButtonNotification waits until the map is shown
 * and the hub tutorial is over. It then shows a countdown to the shop's expiration and shows an
 * icon while the shop is unseen, refreshing on enable and on every ShopController change.
 */
using System.Collections;
using UnityEngine;
using Ocean;
using Ocean.Data;
using Ocean.Proto;

public class ShopBackButton : BackButton
{
  public GameObject m_view;

  public void OnClick()
  {
    m_view.SetActive(false);
  }
}

public class ShopButtonNotification : MonoBehaviour
{
  public GameObject m_notificationIcon;
  public CountdownTimer m_notificationText;

  private void OnEnable()
  {
    ShopController.OnChanged += Refresh;
    Refresh();
  }

  private void OnDisable()
  {
    ShopController.OnChanged -= Refresh;
  }

  private void Refresh()
  {
    // Restarting keeps one pending wait at a time.
    StopAllCoroutines();
    StartCoroutine(CoRefresh());
  }

  private IEnumerator CoRefresh()
  {
    while (SingletonBehaviour<InstanceController>.Instance == null || !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled || HubTutorial.IsTutorial)
    {
      yield return null;
    }
    m_notificationText.gameObject.SetActive(true);
    m_notificationText.TargetFrame = ShopController.Shop.expiration_time;
    m_notificationIcon.SetActive(!ShopController.Shop.seen);
  }
}
