/*
 * Makes a boat clickable. CreateInputCollider adds a trigger box on the Input layer under the
 * boat's mesh root, copying the root BoxCollider's center and size, together with a
 * ClickableShipPart that relays clicks back here. NotifyShipClicked then raises OnShipClicked with
 * this object's Boat.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickableShip : MonoBehaviour
{
    public delegate void ShipClicked(Boat boat);
    public event ShipClicked OnShipClicked;

    public void CreateInputCollider(Boat boat)
    {
        var newGo = new GameObject("Click area");
        newGo.layer = LayerMask.NameToLayer("Input");
        newGo.AddComponent<ClickableShipPart>();
        // Passing false keeps the new object's default local transform, so it sits at the mesh
        // root's origin and the copied center lines up.
        newGo.transform.SetParent(boat.MeshRoot.transform, false);
        BoxCollider bc = newGo.AddComponent<BoxCollider>();
        BoxCollider bcParent = boat.MeshRoot.GetComponent<BoxCollider>();
        bc.center = bcParent.center;
        bc.size = bcParent.size;
        bc.isTrigger = true;
    }

    public void NotifyShipClicked()
    {
        if (OnShipClicked != null)
            OnShipClicked(GetComponent<Boat>());
    }
}
