/*
 * Advances the hub tutorial when the shipyard is shown and after each OpenResult message. The
 * box-opening and equip steps map to their shipyard counterparts, and otherwise a non-empty
 * inventory moves the tutorial to the fuse step.
 */
using Ocean;
using Ocean.Proto;

using UnityEngine;

public class Shipyard : MonoBehaviour
{
    void OnEnable()
    {
        if (HubTutorial.IsTutorial)
        {
            RealtimeConnection.AddListener<OpenResult>(Prepare);

            // The message is unused, so an initial pass runs with null.
            Prepare(null);
        }
    }

    void OnDisable()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    void Prepare(OpenResult result)
    {
        if (HubTutorial.State == "HubShipyardOpenBox")
        {
            HubTutorial.Instance.SetState("ShipyardOpenBox");
        }
        else if (HubTutorial.State == "HubShipyardEquip")
        {
            HubTutorial.Instance.SetState("ShipyardEquip");
        }
        else if (InventoryController.Instance.ItemsInInventory() > 0)
        {
            HubTutorial.Instance.SetState("ShipyardFuse");
        }
    }
}
