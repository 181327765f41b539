/*
 * One kill feed entry: Init fills in the names, colours and weapon icon, and Update fades the
 * entry out and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillMessage : MonoBehaviour 
{
  public Text m_killer;
  public ItemIcon m_item;
  public GameObject m_icon;
  public Text m_killed;

  float m_time = 3.5f;

  public void Init(InstanceController.Player killed,
                   InstanceController.Player killer,
                   uint? item)
  {
    m_killer.text = killer.Name;
    // Red when the victim is on the local player's team, green otherwise; the victim's name reuses
    // this colour.
    m_killer.color = killed.Team == SingletonBehaviour<InstanceController>.Instance.PlayerTeam ? new Color32(255, 40, 40, 255) : new Color32(40, 255, 40, 255);

    // The item icon appears only when the item resolves to a row in the CANNON slot category; a
    // missing row compares as null and falls back to the generic icon.
    if (item != null && (ItemSlotType?)BaseItemRow.GetRow<ItemRow>(item.Value)?.SlotCategory == ItemSlotType.CANNON)
    {
      m_item.Prepare(item.Value);
    }
    else
    {
      m_item.gameObject.SetActive(false);
      m_icon.SetActive(true);
    }

    m_killed.text = killed.Name;
    m_killed.color = m_killer.color;
  }

  void Update()
  {
    // The alpha is clamped from a 3.5s countdown, so the entry stays opaque for 2.5s and fades
    // over the last second.
    GetComponent<CanvasGroup>().alpha = Mathf.Clamp01(m_time);
    m_time -= Time.deltaTime;
    if (m_time <= 0f)
    {
      Destroy(gameObject);
    }
  }
}
