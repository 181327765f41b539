/*
 * Sizes a fill image to a fraction of the background width and formats the text with {0} as
 * current and {1} as maximum. The int overload casts to ulong and forwards.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Simple progressbar; used on the pearl, crew and resource purchase dialog.
/// </summary>
public class SimpleProgressbar : MonoBehaviour
{
  public RectTransform m_background;
  public Image m_current;
  public Text m_text;

  public void SetValues(ulong current, ulong maximum, string format, Color color)
  {
    RectTransform curTransform = m_current.transform as RectTransform;
    // The width is background width times current/maximum, clamped by Lerp: 30 of 120 on a
    // 200-wide background gives 50, and a current above maximum fills the whole width.
    curTransform.sizeDelta = new Vector2(Mathf.Lerp(0.0f, m_background.sizeDelta.x, (float)current / maximum), curTransform.sizeDelta.y);
    m_current.color = color;
    m_text.text = string.Format(format, current, maximum);
  }

  public void SetValues(ulong current, ulong maximum, string format)
  {
    RectTransform curTransform = m_current.transform as RectTransform;
    curTransform.sizeDelta = new Vector2(Mathf.Lerp(0.0f, m_background.sizeDelta.x, (float)current / maximum), curTransform.sizeDelta.y);
    // This overload leaves the fill color unchanged.
    m_text.text = String.Format(format, current, maximum);
  }

  public void SetValues(int current, int maximum, string format, Color color)
  {
    SetValues((ulong)current, (ulong)maximum, format, color);
  }
}
