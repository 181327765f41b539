using UnityEngine;

/// <summary>
/// Component which makes the object pulsate.
/// </summary>
public class SinColorLerpper : MonoBehaviour
{
  /// <summary>
  /// The graphic whose color is pulsated.
  /// </summary>
  public UnityEngine.UI.Graphic m_objectToScale;

  /// <summary>
  /// The length of an entire pulsating period. A larger value
  /// means quicker pulsating.
  /// </summary>
  public float m_periodLength = 1;

  /// <summary>
  /// The minimum color of the pulsating object.
  /// </summary>
  public Color m_minColor = Color.white;

  /// <summary>
  /// The maximum color of the pulsating object.
  /// </summary>
  public Color m_maxColor = Color.white;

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
  /// The original color of the graphics object. This is used
  /// for restoring the original color when disabling the component.
  /// </summary>
  private Color m_originalColor;

  /// <summary>
  /// This function is called when the object becomes enabled and active.
  /// </summary>
  private void Start()
  {
    // The random phase spreads many pulsing objects apart so they do not pulse in step.
    m_randomPhase = m_useRandomPhase ? Random.value * Mathf.PI : 0;
    // The color is captured once, at Start, and restored on disable.
    m_originalColor = m_objectToScale.color;
  }

  /// <summary>
  /// This function is called when the behaviour becomes disabled () or inactive.
  /// </summary>
  private void OnDisable()
  {
    if (m_objectToScale != null)
    {
      m_objectToScale.color = m_originalColor;
    }
  }

  /// <summary>
  /// Updates the color of the object.
  /// </summary>
  private void Update()
  {
    // The sine is mapped to 0 to 1; Time.time times PI gives a cycle of 2 seconds divided by
    // m_periodLength, so larger values pulse faster.
    float factor = (Mathf.Sin((Time.time * Mathf.PI + m_randomPhase) * m_periodLength) + 1) * 0.5f;
    m_objectToScale.color = Color.Lerp(m_minColor, m_maxColor, factor);
  }
}
