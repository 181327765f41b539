using UnityEngine;

/// <summary>
/// Component which makes the object pulsate.
/// </summary>
public class SinScaler : MonoBehaviour
{
  /// <summary>
  /// The object to scale. If no object is provided the transform of 
  /// this object will be used.
  /// </summary>
  public Transform m_objectToScale;

  /// <summary>
  /// The length of an entire pulsating period. A larger value
  /// means quicker pulsating.
  /// </summary>
  public float m_periodLength = 1;

  /// <summary>
  /// The minimum scale factor. This value is used when the pulsating
  /// object is at its smallest scale.
  /// </summary>
  public float m_minScale = 0.9f;

  /// <summary>
  /// The maximum scale factor. This value is used when the pulsating
  /// object is at its highest scale.
  /// </summary>
  public float m_maxScale = 1.1f;

  /// <summary>
  /// If true the starting phase of the sinus function will 
  /// be randomized.
  /// </summary>
  public bool m_useRandomPhase = true;

  /// <summary>
  /// The random offset to the phase.
  /// </summary>
  private float m_randomPhase = 0;

  /// <summary>
  /// This function is called when the object becomes enabled and active.
  /// </summary>
  private void Start()
  {
    // A random phase of up to PI keeps identical scalers out of step.
    m_randomPhase = m_useRandomPhase ? Random.value * Mathf.PI : 0;
    if (m_objectToScale == null)
    {
      m_objectToScale = transform;
    }
  }

  /// <summary>
  /// This function is called when the behaviour becomes disabled () or inactive.
  /// </summary>
  private void OnDisable()
  {
    if (m_objectToScale != null)
    {
      // Disabling resets the scale to one, not to whatever the scale was before.
      m_objectToScale.localScale = Vector3.one;
    }
  }

  /// <summary>
  /// Updates the scale of the object.
  /// </summary>
  private void Update()
  {
    float factor = (Mathf.Sin((Time.time * Mathf.PI + m_randomPhase) * m_periodLength) + 1) * 0.5f;

    float multiplier = Mathf.Lerp(m_minScale, m_maxScale, factor);

    // Z is kept at 1 so that only the flat X and Y size pulses.
    m_objectToScale.localScale = new Vector3(multiplier, multiplier, 1);
  }
}
