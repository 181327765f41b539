/*
 * Previews and performs the fusing of material items into one target item. Create gets the dialog
 * from Dialog.GetInstance, and Prepare fills in the target's fixed details. RefreshItems takes the
 * current material icons and recomputes the gained XP, projected level, attribute values, damage
 * per second and price. It keeps the icons in m_items and the projected total XP in m_xp, and
 * CanFuse and FuseClicked read both, so they reflect the last RefreshItems call. FuseClicked sends
 * the fuse request and applies its result locally, and Popped undoes the icon and inventory
 * changes that Prepare made.
 */
using Ocean;
using Ocean.Data;
using Ocean.Proto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FuseDialog : Dialog, IDropHandler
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
  public Text m_xpIncrease;
  public Text m_attributeIncrease;
  public CanvasGroup m_fuseButton;
  public TextLocalizer m_comboBonus;
  public TextLocalizer m_talentBonus;
  public PriceLabel m_fusePrice;
  public FuseArea m_fuseArea;
  public GameObject m_dimming;
  public GameObject m_upgradeShipButton;
  private InventoryItem m_item;
  /// <summary>
  /// Inventory icon the dialog was opened from; Prepare dims it with AddAlpha and Popped restores
  /// it with RemoveAlpha, while m_icon is the dialog's own copy with dragging turned off.
  /// </summary>
  private ItemIcon m_iconOriginal;
  /// <summary>
  /// Current material icons, replaced by RefreshItems; it starts empty so CanFuse and Popped work
  /// before any material is added.
  /// </summary>
  private ItemIcon[] m_items = new ItemIcon[0];
  /// <summary>
  /// Target's total XP after fusing the current materials, from the last RefreshItems; FuseClicked
  /// sends it as the new XP and CanFuse compares its level with the maximum.
  /// </summary>
  private int m_xp;

  public static FuseDialog Create(ItemIcon icon)
  {
    FuseDialog instance = Dialog.GetInstance<FuseDialog>(SingletonBehaviour<DialogAssets>.Instance.FuseDialog);
    instance.Prepare(icon);
    return instance;
  }

  private void Prepare(ItemIcon icon)
  {
    // Moves the tutorial from ShipyardFuse to ShipyardFusing; Popped moves it back if the fuse did
    // not finish the tutorial.
    if (HubTutorial.IsTutorial && HubTutorial.State == "ShipyardFuse")
      SingletonBehaviour<HubTutorial>.Instance.SetState("ShipyardFusing");
    this.m_iconOriginal = icon;
    this.m_iconOriginal.GetComponent<Draggable>().AddAlpha();
    this.m_item = icon.Item as InventoryItem;
    // Starts with no materials, so RefreshItems shows the target's current level and values with
    // zero gain and a disabled fuse button.
    this.m_items = new ItemIcon[0];
    this.m_icon.Prepare(icon);
    this.m_icon.DisableDragging();
    ItemRow itemData = this.m_item.ItemData;
    this.m_name.TextID = itemData.Name;
    this.m_rarity.TextID = ItemInfoDialog.GetRarityName(itemData.Rarity);
    this.m_rarity.Text.color = ItemInfoDialog.GetRarityColor(itemData.Rarity);
    this.m_type.TextID = itemData.Category;
    this.m_attributeBarImage.sprite = SceneAssets.GetOrDefault<Sprite>(itemData.ValueIcon);
    this.m_fuseArea.Prepare();
    this.RefreshItems(this.m_items);
    // Greys out inventory entries of this category; Popped re-enables the same category.
    SingletonBehaviour<InventoryArea>.Instance.DisableUncompatibleItems(BaseItemRow.ItemCategory.Item);
  }

  /// <summary>
  /// The dimming and the hidden upgrade ship button last only while the dialog is enabled.
  /// </summary>
  private void OnEnable()
  {
    this.m_dimming.SetActive(true);
    this.m_upgradeShipButton.SetActive(false);
  }

  private void OnDisable()
  {
    // The null checks cover objects that may already be destroyed when the dialog is disabled.
    if (this.m_dimming != null)
      this.m_dimming.SetActive(false);
    if (!(this.m_upgradeShipButton != null))
      return;
    this.m_upgradeShipButton.SetActive(true);
  }

  public void FuseClicked()
  {
    // OceanResources.Spend receives a callback that does all of the work below, together with the
    // price shown in m_fusePrice.
    OceanResources.Spend(() =>
    {
      // The request holds the target's temporary ID plus each material's ID, in m_items order.
      FuseItems fuseItems = new FuseItems()
      {
        target_id = this.m_item.TemporaryID
      };
      for (int index = 0; index < this.m_items.Length; ++index)
        fuseItems.material_ids.Add(this.m_items[index].Item.TemporaryID);
      RealtimeConnection.Send<FuseItems>(fuseItems, Channel.Semantic.Reliable);
      // Materials are removed and the target's XP is set to m_xp locally, matching the request
      // just sent.
      RemoveInventory removeInventory = new RemoveInventory();
      for (int index = 0; index < this.m_items.Length; ++index)
        removeInventory.items.Add(new Item() { transient_id = this.m_items[index].Item.TemporaryID });
      SingletonBehaviour<InventoryController>.Instance.OnRemoveInventory(removeInventory);
      SingletonBehaviour<InventoryController>.Instance.OnUpdateInventory(new UpdateInventory()
      {
        items = {
          new Item() { transient_idSpecified = true, transient_id = this.m_item.TemporaryID, xp =  (uint)this.m_xp, xpSpecified = true }
        }
      });
      // The tutorial step ends only when the fuse emptied the inventory; the state becomes
      // ShipyardFuseDone before Pop, so Popped does not reset it.
      if (HubTutorial.IsTutorial && HubTutorial.State == "ShipyardFusing" && SingletonBehaviour<InventoryController>.Instance.ItemsInInventory() == 0)
      {
        SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
        SingletonBehaviour<HubTutorial>.Instance.SetState("ShipyardFuseDone");
      }
      this.Pop();
    }, null, new Price[] { this.m_fusePrice.Cost });
  }

  public void RefreshItems(ItemIcon[] items)
  {
    this.m_items = items;
    int materialXP = 0;
    int comboCount = 0;
    int fusePrice = 0;
    // The null test makes a null list count as no materials for the totals.
    for (int index = 0; items != null && index < items.Length; ++index)
    {
      InventoryItem item = items[index].Item as InventoryItem;
      materialXP += item.OutputXP;
      fusePrice += item.ItemData.FusePrice;
      // A material counts toward the combo when its fusing group equals the target's, or when
      // either group is ALL.
      if (item.ItemData.FusingGroup == this.m_item.ItemData.FusingGroup || item.ItemData.FusingGroup == "ALL" || this.m_item.ItemData.FusingGroup == "ALL")
        ++comboCount;
    }
    float comboMultiplier = 1f;
    // The multiplier comes from the XPBonus row whose Count equals comboCount exactly; with no
    // match it stays 1. A row with Count 2 and Multiplier 1.2 shows a 20 % combo bonus.
    if (comboCount > 0)
    {
      for (int index = 0; index < StaticData.XPBonus.Data.Count; ++index)
      {
        if (StaticData.XPBonus.Data[index].Count == comboCount)
        {
          comboMultiplier = StaticData.XPBonus.Data[index].Multiplier;
          break;
        }
      }
    }
    this.m_comboBonus.SetArguments(new object[1]{ (float) (((double) comboMultiplier - 1.0) * 100.0) });
    List<TalentRow> talents = CrewController.Talents;
    float talentBonus = 0.0f;
    // Sums FusingGroupBonus of every FUSE talent whose groups include the target's group; a total
    // of 0.1 shows as 10 %.
    for (int index = 0; index < talents.Count; ++index)
    {
      if (talents[index].Type == TalentType.Type.FUSE && Array.IndexOf<string>(talents[index].FusingGroups, this.m_item.ItemData.FusingGroup) != -1)
        talentBonus += talents[index].FusingGroupBonus.Value;
    }
    this.m_talentBonus.SetArguments(new object[1]{ (float) ((double) talentBonus * 100.0) });
    // Combo and talent bonuses are added, not multiplied, and the result is truncated: 150
    // material XP with combo 1.2 and talent 0.1 gives (int)(150 * 1.3) = 195.
    int gainedXP = (int) ((double) materialXP * ((double) comboMultiplier + (double) talentBonus));
    this.m_xp = this.m_item.TotalXP + gainedXP;
    ItemRow itemData = this.m_item.ItemData;
    int level = this.m_item.CalcLevel(this.m_xp);
    this.m_level.SetArguments(new object[2]
    {
      level,
      this.m_item.MaxLevel
    });
    // Below max level the bar shows the XP earned within the projected level against that level's
    // span; at max level it is drawn full with the maxed label.
    if (!this.m_item.CalcIsMaxLevel(level))
      this.m_levelBar.SetValues((float) this.m_item.CalcLevelXP(this.m_xp, level), 0.0f, (float) this.m_item.CalcLevelXPMax(level), Singleton<Localization>.Instance.Get("MI_ITEMINFO_XP_BAR"));
    else
      this.m_levelBar.SetValues(1f, 0.0f, 1f, Singleton<Localization>.Instance.Get("MI_ITEMINFO_XP_MAXED"));
    // Builds an item of the type named by ValueGroupMaxItem, keeping this item's context, index
    // and perks, to supply the top value of the attribute bar.
    Item proto = new Item();
    proto.context = this.m_item.Context;
    proto.index = this.m_item.Index;
    proto.type = BaseItemRow.GetRow<ItemRow>(this.m_item.ItemData.ValueGroupMaxItem).ID;
    proto.perks.AddRange(this.m_item.Perks);
    InventoryItem maxItem = new InventoryItem(proto);
    // The base value is computed four times: now, at the projected XP m_xp, at int.MaxValue XP for
    // this item, and at int.MaxValue XP for the built item.
    float currentValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, this.m_item, new uint?(), new uint?()).Value.FinalValue;
    float fusedValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, this.m_item, new uint?(), new uint?((uint) this.m_xp)).Value.FinalValue;
    float maxLevelValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, this.m_item, new uint?(), new uint?(int.MaxValue)).Value.FinalValue;
    float maxItemValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, maxItem, new uint?(), new uint?(int.MaxValue)).Value.FinalValue;
    // Casting truncates toward zero, so 12.7 shows as 12; all four values are cut so the increase
    // below is whole too.
    if (itemData.TruncateToInteger)
    {
      currentValue = (float) (int) currentValue;
      fusedValue = (float) (int) fusedValue;
      maxLevelValue = (float) (int) maxLevelValue;
      maxItemValue = (float) (int) maxItemValue;
    }
    this.m_attributeBar.SetValues(fusedValue, maxLevelValue, maxItemValue, Singleton<Localization>.Instance.Get(itemData.ValueName));
    // The DPS line is visible only for attack skills, though its text is computed for every skill
    // below.
    this.m_dps.gameObject.SetActive(itemData.Type == ItemType.Type.SKILL && itemData.SlotCategory == ItemSlotCategory.Ctg.ATTACK);
    this.m_xpIncrease.gameObject.SetActive(gainedXP != 0);
    this.m_xpIncrease.text = "+" + gainedXP.ToString();
    float valueIncrease = fusedValue - currentValue;
    this.m_attributeIncrease.gameObject.SetActive(valueIncrease != 0.0);
    // The format string is looked up under the value name plus _DELTA and gets the increase as its
    // only argument.
    this.m_attributeIncrease.text = string.Format(Singleton<Localization>.Instance.Get(itemData.ValueName + "_DELTA"), valueIncrease);
    if (itemData.Type == ItemType.Type.SKILL)
    {
      SkillRow skillRow = SkillRow.Get(itemData.TypeID);
      // The fused value is divided by the tick interval, multiplied by the duration stat, then
      // divided by cooldown: value 100, interval 0.5, duration 3 and cooldown 10 give 100 * (3 /
      // 0.5) / 10 = 60.
      float damageScale = 1f;
      int projectileCount = 1;
      // Projectile count, duration and cooldown use the item's current stats; only fusedValue
      // reflects the fuse.
      if (skillRow.ProjectileCount.HasValue)
        projectileCount = (int) ItemSystem.ComputeStatEx(PerksAttribute.Attribute.PROJECTILE_COUNT, this.m_item, new uint?(), new uint?()).Value.FinalValue;
      string tickIntervalEffect = skillRow.TickIntervalEffect;
      if (tickIntervalEffect != null)
      {
        float? triggerInterval = EffectRow.Get(tickIntervalEffect).TriggerInterval;
        if (triggerInterval.HasValue)
          damageScale /= triggerInterval.GetValueOrDefault();
      }
      string durationEffect = skillRow.DurationEffect;
      if (durationEffect != null)
      {
        float? duration = EffectRow.Get(durationEffect).Duration;
        if (duration.HasValue)
        {
          damageScale *= ItemSystem.ComputeStatEx(PerksAttribute.Attribute.DURATION, this.m_item, new uint?(), new uint?()).Value.FinalValue;
        }
      }
      // With several projectiles the count comes before a styled x, as in 3x60; the damage number
      // is not multiplied by the count.
      if (projectileCount > 1)
        this.m_dps.SetArguments(new object[1]
        {
          projectileCount.ToString() + "<size=45><color=#FFFFFFFF>x</color></size>" + (int) ((double) fusedValue * (double) damageScale / (double) ItemSystem.ComputeStat(this.m_item, PerksAttribute.Attribute.COOLDOWN))
        });
      else
        this.m_dps.SetArguments(new object[1]
        {
          (int) ((double) fusedValue * (double) damageScale / (double) ItemSystem.ComputeStat(this.m_item, PerksAttribute.Attribute.COOLDOWN))
        });
    }
    // Fusing needs at least one material; the price is the sum of the materials' FusePrice in the
    // target's fuse currency.
    UIUtils.SetInteractable(this.m_fuseButton, items != null && items.Length > 0);
    this.m_fusePrice.Prepare(fusePrice, this.m_item.ItemData.FuseCurrency, false, false, false, false, false);
    if (!HubTutorial.IsTutorial || !(HubTutorial.State == "ShipyardFusing"))
      return;
    // During the tutorial the button is enabled only when every inventory item is selected, and
    // the highlight call receives that same condition.
    UIUtils.SetInteractable(this.m_fuseButton, items != null && items.Length == SingletonBehaviour<InventoryController>.Instance.ItemsInInventory());
    if (items.Length <= 0)
      return;
    SingletonBehaviour<HubTutorial>.Instance.SetState("ShipyardFusing");
    SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_doFuseButton, items.Length == SingletonBehaviour<InventoryController>.Instance.ItemsInInventory(), true, 1000, true);
  }

  public bool CanFuse(ItemIcon item)
  {
    // Rejects null, the target itself, an icon already among the materials, a 15th material, and
    // any addition once the level at m_xp has reached MaxLevel.
    return !(item == null) && this.m_item.TemporaryID != item.Item.TemporaryID && (this.m_items.Length < 14 && !Array.Exists<ItemIcon>(this.m_items, i => i.Item.TemporaryID == item.Item.TemporaryID)) && this.m_item.CalcLevel(this.m_xp) < this.m_item.MaxLevel;
  }

  public override void Popped()
  {
    // Each material icon is handed back through ResumeAncestor before the original icon and the
    // greyed-out inventory are restored.
    for (int index = 0; index < this.m_items.Length; ++index)
      this.m_items[index].GetComponent<Draggable>().ResumeAncestor();
    this.m_iconOriginal.GetComponent<Draggable>().RemoveAlpha();
    SingletonBehaviour<InventoryArea>.Instance.EnableUncompatibleItems(BaseItemRow.ItemCategory.Item);
    // If the fuse did not end the tutorial step, the state returns to ShipyardFuse.
    if (!HubTutorial.IsTutorial || !(HubTutorial.State == "ShipyardFusing"))
      return;
    SingletonBehaviour<HubTutorial>.Instance.SetState("ShipyardFuse");
  }

  public void OnDrop(PointerEventData data)
  {
    // Drops that land on the dialog itself are handled as drops on the fuse area.
    this.m_fuseArea.OnDrop(data);
  }
}
