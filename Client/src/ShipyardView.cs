/*
 * The shipyard back button hides its view and pops all dialogs. ShipyardButtonNotification shows a
 * badge when the captain level meets a shipyard starting ship's requirement and no owned ship lies
 * on that ship's path. It rechecks on captain level changes and inventory updates, but first waits
 * until the map is shown and the hub tutorial is over.
 */
using UnityEngine;
using System.Collections;
using Ocean;
using Ocean.Proto;
using System;
using System.Linq;

public class ShipyardBackButton : BackButton
{
  public GameObject m_view;

  public void OnClick()
  {
    m_view.SetActive(false);
    SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
  }
}

public class ShipyardButtonNotification : MonoBehaviour
{
  /// <summary>
  /// Inventory items with this index count as shipyard ships, both for filtering OnAdd events and
  /// for collecting owned ships.
  /// </summary>
  private const int ShipyardIndex = -2;

  public GameObject m_notification;

  private void OnEnable()
  {
    CrewController.OnCaptainLevelChanged += Refresh;
    InventoryController.OnAdd += Refresh;
    InventoryController.OnNewInventory += Refresh;
  }

  private void OnDisable()
  {
    CrewController.OnCaptainLevelChanged -= Refresh;
    InventoryController.OnAdd -= Refresh;
    InventoryController.OnNewInventory -= Refresh;
  }

  private void Refresh()
  {
    // Stopping the earlier checks leaves only the latest run to set the badge.
    StopAllCoroutines();
    StartCoroutine(CoRefresh());
  }

  private void Refresh(InventoryItemBase dummy)
  {
    if (dummy.Index == ShipyardIndex)
    {
      Refresh();
    }
  }

  private IEnumerator CoRefresh()
  {
    while (SingletonBehaviour<InstanceController>.Instance == null || !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled || HubTutorial.IsTutorial)
    {
      yield return null;
    }

    var ships = SingletonBehaviour<InventoryController>.Instance.Items.
      Where(a => a.Value.Index == ShipyardIndex).
      OrderBy(b => b.Value.Context).
      Select(c => c.Value);

    for (int i = 0; i < StaticData.Ships.Data.Count; i++)
    {
      // Only shipyard ships with no ship they upgrade from are checked.
      if (StaticData.Ships.Data[i].UpgradeFromResolved == null && StaticData.Ships.Data[i].InShipyard)
      {
        var owned = ShipsArea.GetOwnedOnThisPath(StaticData.Ships.Data[i], ships);
        if (owned == null && (long)Captain.Level >= StaticData.Ships.Data[i].CaptainRequirement)
        {
          m_notification.SetActive(true);
          // One ship meeting the conditions is enough to show the badge.
          yield break;
        }
      }
    }

    m_notification.SetActive(false);
  }

}
