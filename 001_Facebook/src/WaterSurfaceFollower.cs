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
		// Skips paused or zero-length frames, which would otherwise divide by deltaTime below.
		if (this.m_water == null || Time.deltaTime <= 0f)
		{
			return;
		}
		Transform transform = this.m_boat.MeshRoot.transform;
		Vector3 position = transform.position;
		float num;
		this.m_normalTarget = this.m_water.NormalNonNormalized(position.x, position.z, out num);
		this.m_verticalSpeedWave = (num - this.m_oldWaterHeight) / Time.deltaTime;
		// Defaults take the hull depth as 75% of Bottom and the cap at a tenth of that. A pivot
		// with m_high replaces both with its local height.
		float num2 = Mathf.Abs(this.m_boat.Bottom * 0.75f);
		float num3 = num2 * 0.1f;
		if (this.m_pivots != null && this.m_pivots.m_high != null)
		{
			num2 = this.m_pivots.m_high.localPosition.y + this.m_boat.Bottom * 0.75f;
			num3 = this.m_pivots.m_high.localPosition.y;
		}
		float num4 = this.m_boat.Bottom * 0.75f;
		PhysicsState canonical = this.m_boat.Canonical;
		float magnitude = canonical.Velocity.magnitude;
		// Leftover frame time is consumed in steps of at most 1/30 s, so a 0.05 s frame runs one
		// 1/30 s step and one about 0.0167 s step.
		this.m_deltaResidual += Time.deltaTime;
		float num5 = this.DEFAULT_TIMESTEP;
		if (this.m_deltaResidual < num5)
		{
			num5 = this.m_deltaResidual;
		}
		float num6 = (num - this.m_oldWaterHeight) * (num5 / this.m_deltaResidual);
		float num7 = this.m_oldWaterHeight + num6;
		while (this.m_deltaResidual > 0f)
		{
			if (this.m_deltaResidual < num5)
			{
				num5 = this.m_deltaResidual;
				num7 = num;
			}
			float num8 = position.y - this.m_boat.Bottom * 0.75f;
			// Submersion is water height minus the hull base, raised by up to 0.1 of num2 with
			// speed. Speeds of 0.2 and above add the full 0.1.
			float num9 = num - num8;
			num9 += Mathf.Clamp(magnitude * 0.5f, 0f, 0.1f) * num2;
			float num10 = num9 / num4;
			// Out of the water there is no buoyancy, so only gravity acts.
			if (num10 < 0f)
			{
				num10 = 0f;
			}
			if (this.m_verticalSpeedBoat < 0f)
			{
				// Falling speed is damped more the deeper and faster the hull sinks. The clamp
				// below 1 keeps the base of Pow from reaching zero.
				this.m_verticalSpeedBoat *= Mathf.Pow(1f - Mathf.Clamp(Mathf.Abs(this.m_verticalSpeedBoat) * num10, 0f, 0.99995f), num5 * 50f * num10);
			}
			this.m_verticalSpeedBoat += this.m_buoyancy * num10 * num5;
			this.m_verticalSpeedBoat += this.m_gravity * num5;
			// Normal smoothing is slow when barely submerged: 0.1/0.02 gives 5 s, and full
			// submersion gives 0.1 s.
			this.m_normalDampening = 0.1f / Mathf.Clamp(num10, 0.02f, 1f);
			float num11 = this.m_verticalSpeedWave * 0.75f;
			float num12 = position.y + (this.m_verticalSpeedBoat + num11) * num5;
			// The hull may not sink deeper than num3 below the surface. When clamped, downward
			// speed is limited to half of gravity.
			if (num - num12 > num3)
			{
				num12 = num - num3;
				if (this.m_verticalSpeedBoat < this.m_gravity * 0.5f)
				{
					this.m_verticalSpeedBoat = this.m_gravity * 0.5f;
				}
			}
			position.y = num12;
			this.m_deltaResidual -= num5;
			num7 += num6;
		}
		transform.position = position;
		this.m_normal = Vector3.SmoothDamp(this.m_normal, this.m_normalTarget, ref this.m_normalVelocity, this.m_normalDampening);
		// The smoothed world normal is moved into the parent's space because the rotation is set
		// locally.
		transform.localRotation = Quaternion.FromToRotation(Vector3.up, Quaternion.Inverse(transform.parent.transform.rotation) * this.m_normal);
		// Stored for the next frame's wave vertical speed and interpolation.
		this.m_oldWaterHeight = num;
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
