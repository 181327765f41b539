using System;
using System.Collections.Generic;
using Ocean;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dialog used to fit perks to an existing item.
/// </summary>
public class PerkFitDialog : Dialog
{
  public ItemIcon m_icon;
  public TextLocalizer m_name;
  public TextLocalizer m_rarity;
  public TextLocalizer m_type;
  public TextLocalizer m_level;
  public Attributebar m_levelBar;
  public Attributebar m_attributeBar;
  public TextLocalizer m_dps;
  public Image m_attributeBarImage;

  public GameObject m_perkSlotPrefab;
  public Transform m_perks;

  public CanvasGroup m_fitPerksButton;

  public GameObject m_statsIcon;
  public Transform m_stats;
  public GameObject m_statPrefab;

  /// <summary>
  /// Variable containing the dimming object.
  /// </summary>
  public GameObject m_dimming;
  /// <summary>
  /// Variable containing the button to hide when we are showing this dialog.
  /// </summary>
  public GameObject m_upgradeShipButton;

  /// <summary>
  /// Set by Prepare; Update, SlotPerks and Popped all expect it to be set.
  /// </summary>
  private InventoryItem m_item;

  /// <summary>
  /// Creates a perk fit dialog.
  /// </summary>
  /// <param name="icon">The icon that was clicked on the inventory area.</param>
  /// <returns>The created dialog.</returns>
  public static PerkFitDialog Create(ItemIcon icon)
  {
    // Prepare runs before the dialog is returned, so the caller can show it straight away.
    PerkFitDialog dialog = GetInstance<PerkFitDialog>(SingletonBehaviour<DialogAssets>.Instance.PerkFitDialog);
    dialog.Prepare(icon);
    return dialog;
  }

  /// <summary>
  /// Prepares this dialog.
  /// </summary>
  /// <param name="icon">The icon of the item that this dialog is showing perks for.</param>
  private void Prepare(ItemIcon icon)
  {
    // Cache item
    m_item = icon.Item as InventoryItem;

    // Cleanup perk gameobjects
    m_perks.DestroyChildren();

    // Name, description
    m_icon.Prepare(icon);
    m_icon.DisableDragging();
    ItemRow info = m_item.ItemData;
    m_name.TextID = info.Name;

    // Rarity
    m_rarity.TextID = ItemInfoDialog.GetRarityName(info.Rarity);
    m_rarity.Text.color = ItemInfoDialog.GetRarityColor(info.Rarity);

    // Item type
    m_type.TextID = info.Category;

    // Level
    int level = m_item.Level;
    m_level.SetArguments(level, m_item.MaxLevel);
    // Progress
    if (!m_item.IsMaxLevel)
    {
      // A maxed item shows a full 1 of 1 bar with the maxed label instead of its XP.
      m_levelBar.SetValues(m_item.LevelXP, 0, m_item.LevelXPMax, Localization.Instance.Get("MI_ITEMINFO_XP_BAR"));
    }
    else
    {
      m_levelBar.SetValues(1, 0, 1, Localization.Instance.Get("MI_ITEMINFO_XP_MAXED"));
    }
    
    // Simulate the max level item for comparison with the base
    Item maxItem = new Item()
    {
      context = m_item.Context,
      index = m_item.Index,
      type = BaseItemRow.GetRow<ItemRow>(m_item.ItemData.ValueGroupMaxItem).ID
    };
    // The simulated item keeps the same context, index and perks but uses the max item type, so
    // the bar compares like with like.
    maxItem.perks.AddRange(m_item.Perks);
    InventoryItem maxInventoryItem = new InventoryItem(maxItem);

    float value = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, m_item).Value.FinalValue;
    // Passing int.MaxValue as the level asks for the value at the highest level.
    float maxValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, m_item, exp_override: (uint)int.MaxValue).Value.FinalValue;
    float maxItemValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, maxInventoryItem, exp_override: (uint)int.MaxValue).Value.FinalValue;

    // Truncation toward zero is applied to all three values so the bar and its label agree.
    if (info.TruncateToInteger)
    {
      value = (int)value;
      maxValue = (int)maxValue;
      maxItemValue = (int)maxItemValue;
    }

    m_attributeBar.SetValues(value, maxValue, maxItemValue, Localization.Instance.Get(info.ValueName));
    m_attributeBarImage.sprite = SceneAssets.GetOrDefault<Sprite>(info.ValueIcon);

    // DPS is shown only for primary skills.
    m_dps.gameObject.SetActive(info.Type == ItemType.Type.SKILL && info.SlotCategory == ItemSlotCategory.Ctg.ATTACK);

    string[] groups = null;

    // Stats
    m_stats.DestroyChildren();
    m_statsIcon.SetActive(false);
    if (info.Type == ItemType.Type.SKILL)
    {
      AddStats(m_item);
    }
    
    // Skill
    if (info.Type == ItemType.Type.SKILL)
    {
      SkillRow skillRow = SkillRow.Get(info.TypeID);

      // Multiplier starts at one; it is divided by the tick interval and then scaled by the
      // duration multiplier.
      float multiplier = 1.0f;
      int projectileCount = 1;
      if (skillRow.ProjectileCount != null)
      {
        projectileCount = (int)ItemSystem.ComputeStatEx(PerksAttribute.Attribute.PROJECTILE_COUNT, m_item).Value.FinalValue;
      }
      var tickIntervalEffectName = skillRow.TickIntervalEffect;
      if (tickIntervalEffectName != null)
      {
        var tickIntervalEffect = EffectRow.Get(tickIntervalEffectName);
        if (tickIntervalEffect.TriggerInterval != null)
          multiplier /= tickIntervalEffect.TriggerInterval.Value;
      }
      var durationEffectName = skillRow.DurationEffect;
      if (durationEffectName != null)
      {
        var durationEffect = EffectRow.Get(durationEffectName);
        if (durationEffect.Duration != null)
        {
          var value1 = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.DURATION, m_item).Value.FinalValue;
          multiplier *= value1;
        }
      }
      // Both branches compute DPS as value times the multiplier divided by Charge; with several
      // projectiles the count is prefixed, as in "3x120".
      if (projectileCount > 1)
      {
        var value1 = value * multiplier;
        var dps = (int)(value1 / ItemSystem.ComputeStat(m_item, PerksAttribute.Attribute.COOLDOWN));
        m_dps.SetArguments(projectileCount + "<size=45><color=#FFFFFFFF>x</color></size>" +dps);
      }
      else
      {
        var value1 = value * multiplier;
        var dps = (int)(value1 / ItemSystem.ComputeStat(m_item, PerksAttribute.Attribute.COOLDOWN));
        m_dps.SetArguments(dps);
      }
      // Groups decide which perks stay enabled in the inventory; they stay null for other item
      // types.
      groups = skillRow.Group;
    }
    // Stats
    else if (info.Type == ItemType.Type.STAT)
    {
      StatsRow stats = StatsRow.Get(info.TypeID);
      groups = stats.Group;
    }

    // Populate perk slot gameobjects
    for (int i = 0; i < m_item.ItemData.PerkSlots; ++i)
    {
      GameObject gameObject = Instantiate(m_perkSlotPrefab);
      PerkSlot slot = gameObject.GetComponent<PerkSlot>();
      slot.m_item = m_item;
      slot.Index = i;
      gameObject.AddComponent<ToolTip>().TextID = "TOOLTIP_ITEM_PERK_SLOT";
      gameObject.transform.SetParent(m_perks, false);
    }

    // Dim items that are not compatible.
    SingletonBehaviour<InventoryArea>.Instance.DisableUncompatibleItemsAndPerks(BaseItemRow.ItemCategory.Perk, groups);
  }

  /// <summary>
  /// This function is called when the object becomes enabled and active.
  /// </summary>
  private void OnEnable()
  {
    m_dimming.SetActive(true);
    m_upgradeShipButton.SetActive(false);
  }

  /// <summary>
  /// This function is called when the behaviour becomes disabled () or inactive.
  /// </summary>
  private void OnDisable()
  {
    if (m_dimming != null)
    {
      m_dimming.SetActive(false);
    }

    if (m_upgradeShipButton != null)
    {
      m_upgradeShipButton.SetActive(true);
    }
  }

  /// <summary>
  /// Update this instance.
  /// </summary>
  private void Update()
  {
    // A perk in a slot at or past Perks.Count was dropped in but not yet fitted, and this enables
    // the fit button.
    bool anyToFit = false;
    for (int i = 0; i < m_perks.childCount; ++i)
    {
      var perk = m_perks.GetChild(i).GetComponentInChildren<PerkIcon>();
      if (perk != null && i >= m_item.Perks.Count)
      {
        anyToFit = true;
        break;
      }
    }

    UIUtils.SetInteractable(m_fitPerksButton, anyToFit);
  }

  /// <summary>
  /// Performs the perk slotting operation on the server.
  /// </summary>
  public void SlotPerks()
  {
    for (int i = 0; i < m_perks.childCount; ++i)
    {
      var perk = m_perks.GetChild(i).GetComponentInChildren<PerkIcon>();
      if (perk != null && i >= m_item.Perks.Count)
      {
        // One SlotPerk message is sent for each newly dropped perk; perks already fitted are
        // skipped.
        RealtimeConnection.Send(new SlotPerk()
        {
          target_id = m_item.TemporaryID,
          source_id = perk.Item.TemporaryID
        });
      }
    }

    Pop();
  }

  /// <summary>
  /// Gets called when this dialog gets removed from the dialog stack
  /// </summary>
  public override void Popped()
  {
    // Stop dragging if you were dragging the perk icon
    for (int i = 0; i < m_perks.childCount; ++i)
    {
      // Icons still being dragged are returned to their ancestor before the slots go away.
      var drag = m_perks.GetChild(i).GetComponentInChildren<Draggable>();
      if (drag != null)
      {
        drag.ResumeAncestor();
      }
    }

    // Get the groups that we want to enable items from
    ItemRow itemRow = m_item.ItemData;
    // The groups are worked out the same way as in Prepare, so the same items are enabled again.
    string[] groups = null;

    // Skill
    if (itemRow.Type == ItemType.Type.SKILL)
    {
      SkillRow skillRow = SkillRow.Get(itemRow.TypeID);
      groups = skillRow.Group;
    }
    // Stats
    else if (itemRow.Type == ItemType.Type.STAT)
    {
      StatsRow stats = StatsRow.Get(itemRow.TypeID);
      groups = stats.Group;
    }

    // Make items available in the inventory area again
    SingletonBehaviour<InventoryArea>.Instance.EnableUncompatibleItemsAndPerks(BaseItemRow.ItemCategory.Perk, groups);
  }

  private void AddStats(InventoryItemBase item)
  {
    // The stats icon is shown only when at least one stat row was added.
    bool statsAdded = false;

    statsAdded |= AddStat(item, PerksAttribute.Attribute.COOLDOWN);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.MAX_RANGE);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.DURATION);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.PROJECTILE_COUNT);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.CRITICAL_CHANCE);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.PROC_RATE);
    statsAdded |= AddStat(item, PerksAttribute.Attribute.DURATION);

    if (statsAdded)
    {
      m_statsIcon.SetActive(true);
    }
  }

  private bool AddStat(InventoryItemBase item, PerksAttribute.Attribute attr)
  {
    // Get the stat
    var stat = ItemSystem.ComputeStatEx(attr, item);
    if (stat == null)
    {
      return false;
    }

    // Exceptions
    if (attr == PerksAttribute.Attribute.CRITICAL_CHANCE)
    {
      if (stat.Value.FinalValue == 0)
      {
        return false;
      }
    }

    if (attr == PerksAttribute.Attribute.PROJECTILE_COUNT)
    {
      if (stat.Value.FinalValue <= 1)
      {
        return false;
      }
    }

    if (attr == PerksAttribute.Attribute.MAX_RANGE)
    {
      if (stat.Value.FinalValue == 0)
      {
        return false;
      }
    }

    // Add stat object
    var gameObject = Instantiate(m_statPrefab);
    gameObject.GetComponent<Stat>().Prepare(item, attr, stat.Value);
    gameObject.transform.SetParent(m_stats, false);
    return true;
  }

}
