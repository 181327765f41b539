/*
 * Snaps an object onto the water just before each render, keeping its starting height as an offset
 * above the sampled water height. With m_useWaterNormal set, it also tilts by the water normal on
 * top of its starting rotation; otherwise only its height changes.
 */
using UnityEngine;

public class WaterSurfaceFloater : MonoBehaviour
{
	private void Awake()
	{
		// The initial world y becomes the fixed offset above the water surface.
		this.m_waterOffset = base.transform.position.y;
		this.m_originalOrientation = base.transform.rotation;
	}

	private void OnWillRenderObject()
	{
		Vector3 position = base.transform.position;
		if (this.m_useWaterNormal)
		{
			float waterHeight;
			Vector3 normal = SingletonBehaviour<SubdivisionWater>.Instance.NormalNonNormalized(position.x, position.z, out waterHeight);
			base.transform.rotation = Quaternion.FromToRotation(Vector3.up, normal) * this.m_originalOrientation;
			position.y = waterHeight + this.m_waterOffset;
		}
		else
		{
			position.y = SingletonBehaviour<SubdivisionWater>.Instance.SampleHeight(position.x, position.z) + this.m_waterOffset;
		}
		base.transform.position = position;
	}

	public bool m_useWaterNormal;

	private float m_waterOffset;

	private Quaternion m_originalOrientation;
}
