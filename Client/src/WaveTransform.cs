/*
 * Each frame publishes Time.time as the global shader float g_time and bobs the object vertically
 * by a sine scaled by the shared s_waveAmplitude. That amplitude starts at 0, which holds the
 * object at its local origin until it is set.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class WaveTransform : MonoBehaviour
{
	private void Update()
	{
		Shader.SetGlobalFloat("g_time", Time.time);
		base.transform.localPosition = Vector3.up * Mathf.Sin(Time.time + 0.5f) * WaveTransform.s_waveAmplitude;
	}

	public static float s_waveAmplitude = 0;
}
