/*
 * Floats a boat's mesh root on the water each LateUpdate with a small vertical model: buoyancy
 * scaled by how deep the hull sits, constant gravity, damping of downward speed and a share of the
 * surface's own rise speed, integrated in substeps. The mesh is then tilted toward the water
 * normal, smoothed more slowly when the hull is out of the water. Normal exposes the unsmoothed
 * target normal.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class WaterSurfaceFollower : MonoBehaviour
{
	public Vector3 Normal
	{
		get
		{
			return this.m_normalTarget;
		}
	}

	private void Start()
	{
		this.m_boat = base.GetComponent<Boat>();
		this.m_water = SingletonBehaviour<SubdivisionWater>.Instance;
		this.m_pivots = this.m_boat.GetComponentInChildren<BoatPivots>();
	}

	private void LateUpdate()
	{
		// Skipping a zero deltaTime avoids dividing by it when the wave's vertical speed is
		// computed.
		if (this.m_water == null || Time.deltaTime <= 0f)
		{
			return;
		}
		Transform meshRoot = this.m_boat.MeshRoot.transform;
		Vector3 position = meshRoot.position;
		float waterHeight;
		this.m_normalTarget = this.m_water.NormalNonNormalized(position.x, position.z, out waterHeight);
		this.m_verticalSpeedWave = (waterHeight - this.m_oldWaterHeight) / Time.deltaTime;
		float hullDepth = Mathf.Abs(this.m_boat.Bottom * HULL_FRACTION);
		float maxSinkDepth = hullDepth * 0.1f;
		if (this.m_pivots != null && this.m_pivots.m_high != null)
		{
			hullDepth = this.m_pivots.m_high.localPosition.y + this.m_boat.Bottom * HULL_FRACTION;
			maxSinkDepth = this.m_pivots.m_high.localPosition.y;
		}
		float hullBaseOffset = this.m_boat.Bottom * HULL_FRACTION;
		float speed = this.m_boat.Canonical.Velocity.magnitude;
		// Elapsed time is used in steps of DEFAULT_TIMESTEP, 1/30 s, with a shorter final step: a
		// 0.05 s frame runs 0.0333 s and then 0.0167 s.
		this.m_deltaResidual += Time.deltaTime;
		float timeStep = this.DEFAULT_TIMESTEP;
		if (this.m_deltaResidual < timeStep)
		{
			timeStep = this.m_deltaResidual;
		}
		float waterHeightStep = (waterHeight - this.m_oldWaterHeight) * (timeStep / this.m_deltaResidual);
		float interpolatedWaterHeight = this.m_oldWaterHeight + waterHeightStep;
		while (this.m_deltaResidual > 0f)
		{
			if (this.m_deltaResidual < timeStep)
			{
				timeStep = this.m_deltaResidual;
				interpolatedWaterHeight = waterHeight;
			}
			float hullBaseY = position.y - this.m_boat.Bottom * HULL_FRACTION;
			// Submersion is water height minus the hull base, raised by up to 0.1 of hullDepth with
			// speed. Speeds of 0.2 and above add the full 0.1.
			float submersion = waterHeight - hullBaseY;
			submersion += Mathf.Clamp(speed * 0.5f, 0f, 0.1f) * hullDepth;
			// The ratio is submersion divided by Bottom times HULL_FRACTION; negative values
			// become 0, which turns buoyancy off.
			float submersionRatio = submersion / hullBaseOffset;
			if (submersionRatio < 0f)
			{
				submersionRatio = 0f;
			}
			// Only falling is damped, and harder the faster and deeper the hull is: a speed of -1
			// at ratio 0.5 over 1/30 s is scaled by 0.5^0.833, about 0.56.
			if (this.m_verticalSpeedBoat < 0f)
			{
				this.m_verticalSpeedBoat *= Mathf.Pow(1f - Mathf.Clamp(Mathf.Abs(this.m_verticalSpeedBoat) * submersionRatio, 0f, 0.99995f), timeStep * 50f * submersionRatio);
			}
			// At ratio 1, the default buoyancy of 4 exactly cancels gravity of -4.
			this.m_verticalSpeedBoat += this.m_buoyancy * submersionRatio * timeStep;
			this.m_verticalSpeedBoat += this.m_gravity * timeStep;
			// Smoothing time runs from 0.1 s when fully submerged to 5 s at a ratio of 0.02 or
			// less; this overwrites the public field's value on every step.
			this.m_normalDampening = 0.1f / Mathf.Clamp(submersionRatio, 0.02f, 1f);
			float waveSpeed = this.m_verticalSpeedWave * 0.75f;
			float newY = position.y + (this.m_verticalSpeedBoat + waveSpeed) * timeStep;
			// The hull may not sink deeper than maxSinkDepth below the surface. When clamped, downward
			// speed is limited to half of gravity.
			if (waterHeight - newY > maxSinkDepth)
			{
				newY = waterHeight - maxSinkDepth;
				if (this.m_verticalSpeedBoat < this.m_gravity * 0.5f)
				{
					this.m_verticalSpeedBoat = this.m_gravity * 0.5f;
				}
			}
			position.y = newY;
			this.m_deltaResidual -= timeStep;
			interpolatedWaterHeight += waterHeightStep;
		}
		meshRoot.position = position;
		this.m_normal = Vector3.SmoothDamp(this.m_normal, this.m_normalTarget, ref this.m_normalVelocity, this.m_normalDampening);
		// The world-space normal is moved into the parent's space so that the local rotation tilts
		// the mesh up toward it.
		meshRoot.localRotation = Quaternion.FromToRotation(Vector3.up, Quaternion.Inverse(meshRoot.parent.transform.rotation) * this.m_normal);
		// Stored so the next frame can derive the wave's vertical speed.
		this.m_oldWaterHeight = waterHeight;
	}

	private const float HULL_FRACTION = 0.75f;

	private Vector3 m_normal = Vector3.up;

	private Vector3 m_normalTarget = Vector3.up;

	public float m_normalDampening = 0.15f;

	public float m_gravity = -4f;

	public float m_buoyancy = 4f;

	private Boat m_boat;

	private SubdivisionWater m_water;

	private Vector3 m_normalVelocity;

	private float m_verticalSpeedBoat;

	private float DEFAULT_TIMESTEP = 0.033333335f;

	private float m_deltaResidual;

	private float m_verticalSpeedWave;

	private float m_oldWaterHeight;

	private BoatPivots m_pivots;
}
