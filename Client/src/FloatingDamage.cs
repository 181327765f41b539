/*
 * Shows one floating health-change number. Prepare sets its text, colour and crit styling and
 * starts the timer. Update then zooms it in over 0.1s, holds it for a second, fades it over the
 * next second and destroys it at 2s. Meanwhile the owning bar calls PushUp each frame to lift it
 * clear of the entry below.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingDamage : MonoBehaviour
{
  public Text m_text;
  public Color m_damage;
  public Color m_ownDamage;
  public Color m_heal;
  public Image m_critIcon;
  public int m_critFontSize;
  public CanvasGroup m_canvasGroup;

  float m_time;
  readonly float FADE_OUT_WAIT_TIME = 1f;
  readonly float FADE_OUT_TIME = 1f;
  readonly float ZOOM_IN_TIME = 0.1f;

  Vector3[] m_cornersArray = new Vector3[4];

  public void Prepare(int amount, bool crit, bool own)
  {
    if (transform.parent.gameObject.activeInHierarchy)
    {
      // The "+#;#" format puts a plus before positives and drops the minus from negatives, so 25
      // shows "+25" and -25 shows "25"; the colour carries the sign instead.
      m_text.text = amount.ToString("+#;#");
      m_text.color = amount < 0 ? (own ? m_ownDamage : m_damage) : m_heal;
      if (crit)
      {
        m_text.fontSize = m_critFontSize;
      }
      if (m_critIcon)
      {
        m_critIcon.gameObject.SetActive(crit);
      }
      m_time = Time.time;
      // Runs one animation step at once so the first frame already starts at scale zero.
      Update();
    }
  }

  void Update()
  {
    if (Time.time - m_time < FADE_OUT_WAIT_TIME + FADE_OUT_TIME)
    {
      // At 1.5s elapsed the alpha is 1 - (1.5 - 1) / 1 = 0.5.
      float animFactor = Mathf.Clamp01(1f - (Time.time - m_time - FADE_OUT_WAIT_TIME) / FADE_OUT_TIME);

      m_canvasGroup.alpha = animFactor;

      if (Time.time - m_time <= ZOOM_IN_TIME)
      {
        transform.localScale = Vector3.one * Mathf.Clamp01((Time.time - m_time) / ZOOM_IN_TIME);
      }
      else
      {
        if (transform.localScale != Vector3.one)
        {
          transform.localScale = Vector3.one;
        }
      }
    }
    else
    {
      Destroy(gameObject);
    }
  }

  public void PushUp(Transform below)
  {
    below.GetComponent<RectTransform>().GetWorldCorners(m_cornersArray);
    float belowMax = Mathf.Max(m_cornersArray[0].y, m_cornersArray[1].y, m_cornersArray[2].y, m_cornersArray[3].y);

    GetComponent<RectTransform>().GetWorldCorners(m_cornersArray);
    float thisMin = Mathf.Min(m_cornersArray[0].y, m_cornersArray[1].y, m_cornersArray[2].y, m_cornersArray[3].y);

    // Overlap only moves this entry upward: if its bottom is at y 100 and the entry below tops out
    // at 120, it moves up 20.
    if (thisMin < belowMax)
    {
      transform.position += new Vector3(0, belowMax - thisMin);
    }
  }
}
