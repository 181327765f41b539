/*
 * Tilts a boat in reaction to a shot. The reversed velocity and the position are taken into the
 * hull's low-pivot space, and their cross product gives a torque-like impulse. Its x and z parts,
 * divided by ship mass, go to BoatTilting.
 */
using UnityEngine;

public class ShipRecoil : MonoBehaviour
{
    public float m_velocityMultiplier;

    public void Prepare(Boat boat, Vector3 position, Vector3 velocity)
    {
        BoatPivots pv = boat.MeshRoot.GetComponent<BoatPivots>();

        Vector3 vel = -velocity;

        Vector3 localVel = pv.m_low.InverseTransformVector(vel);
        Vector3 localOffset = pv.m_low.transform.InverseTransformPoint(position);

        BoatTilting bt = boat.MeshRoot.GetComponent<BoatTilting>();
        // Boats without BoatTilting get no recoil.
        if(!bt)
        {
            return;
        }

        Vector3 impulse = Vector3.Cross(localOffset, localVel) * m_velocityMultiplier;

        bt.AddForwardImpulse(impulse.x / boat.ShipRow.Mass);
        bt.AddSidewaysImpulse(impulse.z / boat.ShipRow.Mass);
    }
}
