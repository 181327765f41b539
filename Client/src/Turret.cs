/*
 * Points a boat turret from the boat's predicted physics state each LateUpdate, turning the base
 * in world space and pitching the barrel locally; Start disables the component when no parent Boat
 * is found.
 */
using UnityEngine;

public class Turret : MonoBehaviour
{
	public Transform Base
	{
		get
		{
			return base.transform;
		}
	}

	private void Start()
	{
		this.m_boat = base.GetComponentInParent<Boat>();
		if (this.m_boat == null)
		{
			base.enabled = false;
		}
	}

	private void LateUpdate()
	{
		if (this.Base == null || this.m_boat == null)
		{
			return;
		}
		PhysicsState physicsState = this.m_boat.Predicted;
		// Orientation and pitch are in radians, and 57.29578 converts them to degrees; pitch is
		// negated for the barrel's local x rotation.
		this.Base.transform.rotation = Quaternion.Euler(0f, 57.29578f * physicsState.TurretOrientation, 0f);
		this.Barrel.transform.localRotation = Quaternion.Euler(-57.29578f * physicsState.TurretPitch, 0f, 0f);
	}

	public Transform Barrel;

	public Transform ShootingPos;

	private Boat m_boat;
}
