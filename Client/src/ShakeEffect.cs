/*
 * Computes a decaying shake offset. Update advances time and the envelope, Apply turns Perlin
 * noise into a per-axis offset scaled by amplitude and distance falloff, and IsDone reports when
 * the envelope drops below 0.01.
 */
using UnityEngine;

public class ShakeEffect
{
    public Vector3 m_position;
    public float m_frequency;
    public float m_amplitude;
    public float m_decay;
    public float m_minRadius;
    public float m_maxRadius;
    public float m_shakeTime;
    public float m_shakePhase;

	public void Update ()
    {
        m_shakeTime += Time.deltaTime;
        // The envelope is e raised to m_decay times elapsed time; with decay -2 it falls to about
        // 0.01 after 2.3 s.
        m_shakePhase = Mathf.Pow(Mathf.Exp(1f), m_decay * m_shakeTime);
	}

    public Vector3 Apply(Vector3 pos, float seed)
    {
        float dist = (pos - m_position).magnitude;
        // The falloff is 1 within m_minRadius and 0 beyond m_maxRadius, linear between.
        float distributed = Mathf.InverseLerp(m_maxRadius, m_minRadius, dist);
        float p = Time.timeSinceLevelLoad * m_frequency + seed;
        Vector3 res;
        res.x = (Mathf.PerlinNoise(p, 0f) - 0.5f) * m_shakePhase * m_amplitude * distributed;
        res.y = (Mathf.PerlinNoise(0f, p) - 0.5f) * m_shakePhase * m_amplitude * distributed;
        res.z = (Mathf.PerlinNoise(p, p) - 0.5f) * m_shakePhase * m_amplitude * distributed;
        return res;
    }

    public bool IsDone()
    {
        return m_shakePhase < 0.01f;
    }
}
