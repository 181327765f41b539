/*
 * On start, registers one camera shake at this object's position using the inspector values. It
 * does nothing when no SimpleCamera exists, and later field changes have no effect.
 */
using UnityEngine;

public class ApplyShake : MonoBehaviour
{
    public float m_shakeFrequency = 10.0f;
    public float m_shakeAmplitude = 0.1f;
    public float m_shakeDecay = -7.0f;
    public float m_minRadius = 10.0f;
    public float m_maxRadius = 100.0f;

    // Use this for initialization
    void Start()
    {
        if (SimpleCamera.Instance == null)
        {
            return;
        }

        ShakeEffect shakeEffect = new ShakeEffect();
        // The position is copied at start, so moving the object afterwards does not move the
        // shake.
        shakeEffect.m_position = transform.position;
        shakeEffect.m_frequency = m_shakeFrequency;
        shakeEffect.m_amplitude = m_shakeAmplitude;
        shakeEffect.m_decay = m_shakeDecay;
        shakeEffect.m_minRadius = m_minRadius;
        shakeEffect.m_maxRadius = m_maxRadius;

        SimpleCamera.Instance.Shaker.Add(shakeEffect);
    }
}
