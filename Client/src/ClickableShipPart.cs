/*
 * Forwards a click on this collider to the ClickableShip above it in the hierarchy. If there is
 * none, it uses the ClickableShip on the boat of an enclosing PlayerIndicator, and a click with
 * neither is ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickableShipPart : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        ClickableShip clickableShip = GetComponentInParent<ClickableShip>();
        if (clickableShip == null)
        {
            PlayerIndicator pi = GetComponentInParent<PlayerIndicator>();
            if (pi != null)
            {
                clickableShip = pi.Boat.GetComponent<ClickableShip>();
            }
        }

        if (clickableShip != null)
            clickableShip.NotifyShipClicked();
    }
}
