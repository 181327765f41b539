/*
 * Forwards drops on this tutorial area to the FittingShip's own OnDrop handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TutorialShipyardDropArea : MonoBehaviour, IDropHandler
{
    public FittingShip m_fittingShip;

    public void OnDrop(PointerEventData data)
    {
        m_fittingShip.OnDrop(data);
    }
}
