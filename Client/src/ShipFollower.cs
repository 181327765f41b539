/*
 * Moves this object to the assigned boat's hull position each frame, leaving rotation alone; it
 * does nothing while Boat is null.
 */
using UnityEngine;

public class ShipFollower : MonoBehaviour
{
    public Boat Boat
    {
        get;
        set;
    }

    private void Update()
    {
        if (Boat != null)
        {
            Vector3 position = Boat.MeshRoot.transform.position;
            transform.position = position;
        }
    }
}
