/*
 * Drives a health bar. SetValue and SetMaxValue store the new numbers, update the label and mark
 * the bar dirty. LateUpdate then snaps the current mask to the true ratio, while a second mask
 * shows the gap to a smoothed value that trails behind. ShowHealthChange spawns floating numbers
 * into a heal or damage stack, and LateUpdate keeps the entries in those stacks from overlapping
 * every frame. The first call of each setter never animates, so the bar starts at its initial
 * values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Healthbar : MonoBehaviour
{
  public RectTransform m_animationMask;
  public RectTransform m_animationBar;
  public RectTransform m_currentMask;
  public Text m_text;
  public DamageIndicator m_change;
  public Transform m_healStack;
  public Transform m_damageStack;

  public GameObject m_floatingHealPrefab;
  public GameObject m_floatingDamagePrefab;

  int m_value = 0;
  int m_maxValue = 0;
  float m_emptyWidth = 0f;
  float m_fullWidth = 1f;

  float m_valueAnim = 0f;
  float m_valueAnimVel = 0f;
  float m_maxAnim = 0f;
  float m_maxAnimVel = 0f;

  bool m_dirty = false;
  bool m_valueInitialized = false;
  bool m_maxInitialized = false;

  void Awake()
  {
    if (m_change)
    {
      m_change.gameObject.SetActive(false);
    }
  }

  public int Value()
  {
    return m_value;
  }

  public int MaxValue()
  {
    return m_maxValue;
  }

  public void SetValue(int value, bool animate = true)
  {
    if (!m_valueInitialized)
    {
      animate = false;
      m_valueInitialized = true;
    }
    if (m_value != value)
    {
      if (!animate)
      {
        m_valueAnim = value;
        m_valueAnimVel = 0f;
      }
      else
      {
        if (m_change)
        {
          // Passes the signed change to the indicator, e.g. 100 to 70 gives -30.
          m_change.AddDamage(value - m_value);
        }
      }
      m_value = value;
      m_text.text = string.Format("{0} / {1}", m_value, m_maxValue);
      m_dirty = true;
    }
  }

  public void SetMaxValue(int maxValue, bool animate = true)
  {
    if (!m_maxInitialized)
    {
      animate = false;
      m_maxInitialized = true;
    }
    if (m_maxValue != maxValue)
    {
      if (!animate)
      {
        m_maxAnim = maxValue;
        m_maxAnimVel = 0f;
      }
      m_maxValue = maxValue;
      m_text.text = string.Format("{0} / {1}", m_value, m_maxValue);
      m_dirty = true;
    }
  }

  public void ShowHealthChange(int amount, bool crit, bool own)
  {
    if (amount == 0)
    {
      return;
    }

    if (amount < 0)
    {
      GameObject instance = Instantiate(m_floatingDamagePrefab);
      instance.transform.SetParent(m_damageStack, false);
      instance.GetComponent<FloatingDamage>().Prepare(amount, crit, own);
    }
    else
    {
      GameObject instance = Instantiate(m_floatingHealPrefab);
      instance.transform.SetParent(m_healStack, false);
      instance.GetComponent<FloatingDamage>().Prepare(amount, crit, own);
    }
  }

  void Start()
  {
    m_fullWidth = m_animationMask.sizeDelta.x;
    // The mask is taken to start full, so sizeDelta minus its current width is the sizeDelta at
    // which its width would be zero, and Lerp maps ratio 0 to an empty mask.
    m_emptyWidth = m_animationMask.sizeDelta.x - m_animationMask.rect.width;
  }

  void LateUpdate()
  {
    if (m_healStack != null)
    {
      PushDamages(m_healStack);
    }

    if (m_damageStack != null)
    {
      PushDamages(m_damageStack);
    }

    if (!m_dirty)
    {
      return;
    }
    m_valueAnim = Mathf.SmoothDamp(m_valueAnim, m_value, ref m_valueAnimVel, 1f);
    m_maxAnim = Mathf.SmoothDamp(m_maxAnim, m_maxValue, ref m_maxAnimVel, 1f);

    int intValueAnim = Mathf.RoundToInt(m_valueAnim);
    int intMaxAnim = Mathf.RoundToInt(m_maxAnim);

    // A max of zero shows a full bar instead of dividing by zero.
    float ratio = m_maxValue != 0 ? (float)m_value / (float)m_maxValue : 1f;
    Vector2 size = m_currentMask.sizeDelta;
    size.x = Mathf.Lerp(m_emptyWidth, m_fullWidth, ratio);
    m_currentMask.sizeDelta = size;

    // The trailing section starts where the current mask ends and reaches the smoothed ratio; with
    // max 100, value 70 and smoothed 90 its width is Lerp at 0.9 minus Lerp at 0.7. The bar inside
    // is shifted back by the same amount so its graphic stays aligned.
    float animRatio = m_maxAnim != 0f ? (float)intValueAnim / (float)m_maxAnim : 1f;
    Vector2 animSize = m_animationMask.sizeDelta;
    animSize.x = (Mathf.Lerp(m_emptyWidth, m_fullWidth, animRatio) - size.x);
    m_animationMask.sizeDelta = animSize;
    m_animationMask.anchoredPosition = new Vector2(size.x, m_animationMask.anchoredPosition.y);
    m_animationBar.anchoredPosition = new Vector2(-size.x, m_animationBar.anchoredPosition.y);

    // Updating stops only once both smoothed values round to their targets.
    if (m_value == intValueAnim && m_maxValue == intMaxAnim)
    {
      m_dirty = false;
    }
  }

  void PushDamages(Transform container)
  {
    // Walks from the last child down, lifting each earlier sibling above the next one. With three
    // entries, child 1 clears child 2 before child 0 clears child 1, so each push uses an already
    // adjusted position.
    for (int i = container.childCount - 1; i > 0; i--)
    {
      FloatingDamage above = container.GetChild(i - 1).GetComponent<FloatingDamage>();
      above.PushUp(container.GetChild(i));
    }
  }
}
