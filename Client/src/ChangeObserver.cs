/*
 * Clicking moves the observer camera to the previous or next boat of the player's team. Candidate
 * boats are the player's own, the one being observed, and any that are not dead, in Players order.
 * The boat whose ObserverCameraController is Current has its controller disabled, and the boat at
 * the index from Maths.WrapIndex has its controller enabled.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Linq;

public class ChangeObserver : MonoBehaviour, IPointerClickHandler
{
    public enum Direction
    {
        Previous,
        Next,
    }

    public Direction m_direction;

    public void OnPointerClick(PointerEventData eventData)
    {
        int offset = m_direction == Direction.Previous ? -1 : 1;

        // The observed boat is kept even if dead, so the loop below can find it and cycling still
        // works from a sunk ship.
        var allBoats = SingletonBehaviour<InstanceController>.Instance.Players
            .Where(p => p.Value.Team == SingletonBehaviour<InstanceController>.Instance.PlayerTeam && (p.Value.ID == InstanceController.PlayerID || p.Value.ActiveBoat.GetComponent<ObserverCameraController>() == ObserverCameraController.Current || !p.Value.ActiveBoat.Dead))
            .Select(p => p.Value.ActiveBoat)
            .ToList();

        for (int i = 0; i < allBoats.Count; i++)
        {
            // If no listed boat is the one being observed, the click does nothing.
            if (allBoats[i].GetComponent<ObserverCameraController>() == ObserverCameraController.Current)
            {
                int nextIndex = Maths.WrapIndex(i + offset, allBoats.Count);
                Boat next = allBoats[nextIndex];

                ObserverCameraController.Current.enabled = false;
                next.GetComponent<ObserverCameraController>().enabled = true;
                break;
            }
        }
    }
}
