/*
 * Shows a resource price as an icon and formatted text, red when the player holds less than the
 * cost unless it is a gain or the color is overridden. Prepare stores the display flags and the
 * Price, then calls Refresh. While enabled, the label listens to OceanResources.OnChanged and
 * redraws when the amount of its own resource type changes.
 */
using System;
using Ocean;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helper script used to easily manage icon/label cost buttons
/// </summary>
public class PriceLabel : MonoBehaviour
{
  public Text m_price;
  public Image m_icon;

  private bool m_gain;
  private bool m_overrideColor;
  private bool m_showZeroAsFree;
  private bool m_largeIcon;
  private bool m_showIconWhenZero;

  public Price Cost
  {
    get; private set;
  }

  private void OnEnable()
  {
    OceanResources.OnChanged += Refresh;
    // Cost stays null until Prepare runs, so a label enabled before that shows nothing until it is
    // prepared.
    if (Cost != null)
    {
      Refresh(Cost.Type);
    }
  }

  private void OnDisable()
  {
    OceanResources.OnChanged -= Refresh;
  }

  public void Prepare(int price, ResourceType.Type type, bool gain = false, bool overrideColor = false, bool showZeroAsFree = false, bool largeIcon = false, bool showIconWhenZero = false)
  {
    Prepare(new Price(type, price), gain, overrideColor, showZeroAsFree, largeIcon, showIconWhenZero);
  }

  public void Prepare(Price price, bool gain = false, bool overrideColor = false, bool showZeroAsFree = false, bool largeIcon = false, bool showIconWhenZero = false)
  {
    m_gain = gain;
    m_overrideColor = overrideColor;
    m_showZeroAsFree = showZeroAsFree;
    m_largeIcon = largeIcon;
    m_showIconWhenZero = showIconWhenZero;

    Cost = price;
    Refresh(price.Type);
  }

  public void Prepare(Resource res, bool gain = false, bool overrideColor = false, bool showZeroAsFree = false, bool largeIcon = false, bool showIconWhenZero = false)
  {
    Prepare(new Price(res.type, (int)res.amount), gain, overrideColor, showZeroAsFree, largeIcon, showIconWhenZero);
  }

  private void Refresh(ResourceType.Type type)
  {
    // Changes to other resource types are ignored; Prepare passes the cost's own type so that its
    // first draw passes this check.
    if (Cost != null && Cost.Type == type)
    {
      // A zero cost hides the icon unless showIconWhenZero was set.
      m_icon.gameObject.SetActive(m_showIconWhenZero || Cost.Value != 0);
      m_price.text = m_showZeroAsFree && Cost.Value == 0 ? Localization.Instance.Get("MI_FREE") : FormatCurrency(Cost.Value, m_gain);
      if (!m_overrideColor)
      {
        // Affordable means the cost is at most the held amount: a cost of 100 is white with 100
        // held and red with 99 held. Gains are always white.
        m_price.color = Cost.Value <= OceanResources.Get(Cost.Type) || m_gain ? Color.white : Color.red;
      }
      if (m_largeIcon)
      {
        m_icon.sprite = OceanResources.GetLargeIcon(Cost.Type);
      }
      else
      {
        m_icon.sprite = OceanResources.GetIcon(Cost.Type);
      }
    }
  }

  public int FontSize
  {
    get { return m_price.fontSize; }
    set { m_price.fontSize = value; }
  }

  public static string FormatCurrency(int price, bool showPlusSign = false)
  {
    if (showPlusSign)
    {
      // Gains get a leading plus sign in front of the separated digits.
      return "+" + price.ToStringWithThousandSeparators();
    }
    return price.ToStringWithThousandSeparators();
  }
}
