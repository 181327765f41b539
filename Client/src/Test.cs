/*
 * Tilting the device shifts the hue of this object's RawImage material: Start switches the
 * gyroscope on and caches the material, and each Update writes the summed attitude angles into
 * _HueShift.
 */
using UnityEngine;
using UnityEngine.UI;

// Test hue shift of the background image by gyro.
public class Test : MonoBehaviour
{
	private Gyroscope m_gyro;
	private Material m_material;

	private void Start()
	{
		m_gyro = Input.gyro;

		if (m_gyro != null)
		{
			m_gyro.enabled = true;
		}

		m_material = GetComponent<RawImage>().material;
	}

	private void Update()
	{
		if (m_gyro != null)
		{
			var attitude = m_gyro.attitude;
			var euler = attitude.eulerAngles;
			// Turns each angle into a fraction of a turn, e.g. 90 degrees becomes 0.25.
			euler /= 360.0f;
			if (euler.x < 0.0f)
			{
				euler.x += 1.0f;
			}
			if (euler.y < 0.0f)
			{
				euler.y += 1.0f;
			}
			if (euler.z < 0.0f)
			{
				euler.z += 1.0f;
			}
			m_material.SetFloat("_HueShift", euler.x + euler.y + euler.z);
		}
	}
}
