/*
 * Shows a detail dialog for one item icon. Create fetches the shared dialog instance and stores
 * the icon, mode and optional shop icon. Prepare runs on enable, and again whenever
 * InventoryController reports a change to the same item; it fills the labels, bars, stat rows,
 * perk slots and slot badge from the item's data row and computed stats. The mode then picks the
 * visible action group: Buy shows the shop price, Sell shows the sell, fuse and evolve controls,
 * and the other modes show neither. Button handlers hand off to ShopController or open follow-up
 * dialogs for the same source item, and Popped restores tutorial highlights when the dialog
 * closes.
 */
using System.Collections.Generic;
using Ocean.Data;
using Ocean.Data.Adapters;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemInfoDialog : Dialog
{
	public enum Mode
	{
		Buy,
		Sell,
		View,
		Salvage
	}

	public TextLocalizer m_name;

	public TextLocalizer m_rarity;

	public TextLocalizer m_type;

	public Transform m_slots;

	public ItemSlot m_slot;

	public TextLocalizer m_level;

	public Attributebar m_levelBar;

	public Attributebar m_attributeBar;

	public TextLocalizer m_dps;

	public Image m_attributeBarImage;

	public ItemIcon m_icon;

	public TextLocalizer m_description;

	public GameObject m_sellGroup;

	public GameObject m_buyGroup;

	public GameObject m_sellButton;

	public GameObject m_fuseButton;

	public GameObject m_evolveButton;

	public GameObject m_statsIcon;

	public Transform m_stats;

	public GameObject m_statPrefab;

	public Image m_crewIcon;

	public Transform m_perks;

	public GameObject m_perkSlotPrefab;

	public GameObject m_perksIcon;

	public PriceLabel m_buyPriceLabel;

	public PriceLabel m_sellPriceLabel;

	private Mode m_mode;

	private ShopItemIcon m_shopIcon;

	private ItemIcon SourceItem { get; set; }

	/// <summary>
	/// Prepare reads these three fields, so they are set here before the caller shows the dialog;
	/// the shop icon is only read in Buy mode and by BuyClicked.
	/// </summary>
	public static ItemInfoDialog Create(ItemIcon icon, Mode mode, ShopItemIcon shopicon = null)
	{
		ItemInfoDialog instance = Dialog.GetInstance<ItemInfoDialog>(SingletonBehaviour<DialogAssets>.Instance.ItemInfoDialog);
		instance.SourceItem = icon;
		instance.m_mode = mode;
		instance.m_shopIcon = shopicon;
		return instance;
	}

	/// <summary>
	/// The subscription lasts only while the dialog is enabled, so a hidden dialog does not rebuild
	/// on inventory changes.
	/// </summary>
	private void OnEnable()
	{
		InventoryController.OnItemUpdate += OnItemUpdate;
		Prepare();
	}

	private void OnDisable()
	{
		InventoryController.OnItemUpdate -= OnItemUpdate;
	}

	/// <summary>
	/// Rebuilds only when the changed item is the one shown, compared by reference.
	/// </summary>
	private void OnItemUpdate(InventoryItemBase item)
	{
		if (SourceItem != null && item == SourceItem.Item)
		{
			Prepare();
		}
	}

	private void Prepare()
	{
		if (!(SourceItem == null))
		{
			// An icon with no inventory item behind it gets a throwaway InventoryItem built from
			// the type ID alone, so the same path can read its row, level and stats.
			InventoryItem inventoryItem = ((!(SourceItem.Item != null)) ? new InventoryItem(new Ocean.Proto.Item
			{
				type = SourceItem.TypeID
			}) : (SourceItem.Item as InventoryItem));
			ItemRow itemData = inventoryItem.ItemData;
			m_name.TextID = itemData.Name;
			m_rarity.TextID = GetRarityName(itemData.Rarity);
			m_rarity.Text.color = GetRarityColor(itemData.Rarity);
			m_type.TextID = itemData.Category;
			m_icon.Prepare(SourceItem);
			m_icon.DisableDragging();
			m_description.TextID = itemData.Description;
			int level = inventoryItem.Level;
			m_level.SetArguments(level, inventoryItem.MaxLevel);
			// Below max level the bar shows XP within the current level; at max level it is drawn
			// full as 1 of 1 with the maxed label.
			if (!inventoryItem.IsMaxLevel)
			{
				m_levelBar.SetValues(inventoryItem.LevelXP, 0f, inventoryItem.LevelXPMax, Singleton<Localization>.Instance.Get("MI_ITEMINFO_XP_BAR"));
			}
			else
			{
				m_levelBar.SetValues(1f, 0f, 1f, Singleton<Localization>.Instance.Get("MI_ITEMINFO_XP_MAXED"));
			}
			// A copy of the item with the same context, index and perks but the type of the row
			// named by ValueGroupMaxItem; its stat becomes the bar's third value.
			Ocean.Proto.Item maxItemData = new Ocean.Proto.Item();
			maxItemData.context = inventoryItem.Context;
			maxItemData.index = inventoryItem.Index;
			maxItemData.type = BaseItemRow.GetRow<ItemRow>(inventoryItem.ItemData.ValueGroupMaxItem).ID;
			maxItemData.perks.AddRange(inventoryItem.Perks);
			InventoryItem maxItem = new InventoryItem(maxItemData);
			// The three BASE_VALUE figures feed the attribute bar in order: this item as it is,
			// this item with the extra ComputeStatEx argument, and the group-max copy with that
			// same argument.
			float currentValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, inventoryItem).Value.FinalValue;
			float maxLevelValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, inventoryItem, null, 2147483647u).Value.FinalValue;
			float groupMaxValue = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.BASE_VALUE, maxItem, null, 2147483647u).Value.FinalValue;
			// Truncation toward zero, so 12.8 becomes 12 and whole-number stats show no fraction.
			if (itemData.TruncateToInteger)
			{
				currentValue = (int)currentValue;
				maxLevelValue = (int)maxLevelValue;
				groupMaxValue = (int)groupMaxValue;
			}
			m_attributeBarImage.sprite = SceneAssets.GetOrDefault<Sprite>(itemData.ValueIcon);
			m_attributeBar.SetValues(currentValue, maxLevelValue, groupMaxValue, Singleton<Localization>.Instance.Get(itemData.ValueName));
			m_stats.DestroyChildren();
			// The DPS label appears only for attack-slot skills, and its visibility is then reused
			// as the condition for computing it.
			m_dps.gameObject.SetActive(itemData.Type == ItemType.Type.SKILL && itemData.SlotCategory == ItemSlotCategory.Ctg.ATTACK);
			if (m_dps.gameObject.activeSelf)
			{
				SkillRow skillRow = SkillRow.Get(itemData.TypeID);
				// DPS is currentValue times damageMultiplier divided by the COOLDOWN stat,
				// truncated to int. For example, a value of 100 with a tick interval of 0.5 gives
				// a multiplier of 2, and a DURATION stat of 3 raises it to 6. A cooldown of 4 then
				// yields 100 × 6 / 4 = 150.
				float damageMultiplier = 1f;
				int projectileCount = 1;
				if (skillRow.ProjectileCount.HasValue)
				{
					projectileCount = (int)ItemSystem.ComputeStatEx(PerksAttribute.Attribute.PROJECTILE_COUNT, inventoryItem).Value.FinalValue;
				}
				string tickIntervalEffect = skillRow.TickIntervalEffect;
				if (tickIntervalEffect != null)
				{
					EffectRow tickEffectRow = EffectRow.Get(tickIntervalEffect);
					if (tickEffectRow.TriggerInterval.HasValue)
					{
						damageMultiplier /= tickEffectRow.TriggerInterval.Value;
					}
				}
				string durationEffect = skillRow.DurationEffect;
				if (durationEffect != null)
				{
					EffectRow durationEffectRow = EffectRow.Get(durationEffect);
					if (durationEffectRow.Duration.HasValue)
					{
						float durationMultiplier = ItemSystem.ComputeStatEx(PerksAttribute.Attribute.DURATION, inventoryItem).Value.FinalValue;
						damageMultiplier *= durationMultiplier;
					}
				}
				// With more than one projectile the count is prefixed, so 3 projectiles and 150
				// show as 3x150 with a small white x; the figure itself is not multiplied by the
				// count.
				if (projectileCount > 1)
				{
					m_dps.SetArguments(projectileCount + "<size=45><color=#FFFFFFFF>x</color></size>" + (int)(currentValue * damageMultiplier / ItemSystem.ComputeStat(inventoryItem, PerksAttribute.Attribute.COOLDOWN)));
				}
				else
				{
					m_dps.SetArguments((int)(currentValue * damageMultiplier / ItemSystem.ComputeStat(inventoryItem, PerksAttribute.Attribute.COOLDOWN)));
				}
			}
			// Hidden first so that AddStats can turn it back on only when at least one stat row
			// was added; non-skill items leave it hidden.
			m_statsIcon.SetActive(false);
			if (itemData.Type == ItemType.Type.SKILL)
			{
				AddStats(inventoryItem);
			}
			Sprite sprite = SceneAssets.Get<Sprite>(itemData.CrewIcon);
			if (sprite != null)
			{
				m_crewIcon.enabled = true;
				m_crewIcon.sprite = sprite;
				// Converts the sprite's pixel pivot to the normalized pivot RectTransform expects,
				// so the image lines up on the sprite's own pivot; for example, pivot (32, 0) on a
				// 64×64 sprite becomes (0.5, 0).
				m_crewIcon.rectTransform.pivot = new Vector2(sprite.pivot.x / sprite.rect.width, sprite.pivot.y / sprite.rect.height);
				m_crewIcon.SetNativeSize();
			}
			else
			{
				m_crewIcon.enabled = false;
				m_crewIcon.sprite = null;
			}
			// Perk slots are rebuilt on each Prepare, one per PerkSlots entry with its index, and
			// they accept clicks only in Sell mode.
			m_perks.DestroyChildren();
			m_perksIcon.SetActive(itemData.PerkSlots > 0);
			for (int i = 0; i < itemData.PerkSlots; i++)
			{
				GameObject perkSlotObject = Object.Instantiate(m_perkSlotPrefab);
				PerkSlot perkSlot = perkSlotObject.GetComponent<PerkSlot>();
				perkSlot.m_item = inventoryItem;
				perkSlot.Index = i;
				perkSlotObject.transform.SetParent(m_perks, false);
				perkSlotObject.gameObject.SetActive(value: true);
				perkSlot.SetClickable(m_mode == Mode.Sell);
			}
			// The previous badge is destroyed before a new one is made, so repeated Prepare calls
			// leave a single slot badge, placed last among the slots' children.
			if (m_slot != null)
			{
				Object.Destroy(m_slot.gameObject);
			}
			// The badge is display-only: its ItemSlot component is disabled, and its points text
			// shows the item's slot cost instead of free ship points.
			m_slot = ItemSlot.Create(itemData.SlotCategory);
			m_slot.enabled = false;
			m_slot.m_points.text = itemData.SlotCost.ToString();
			m_slot.m_points.gameObject.SetActive(value: true);
			LayoutElement layoutElement = m_slot.gameObject.AddComponent<LayoutElement>();
			layoutElement.preferredWidth = 70f;
			layoutElement.preferredHeight = 70f;
			Shadow shadow = m_slot.gameObject.AddComponent<Shadow>();
			shadow.effectDistance = new Vector2(-2f, -2f);
			m_slot.transform.SetParent(m_slots, false);
			m_slot.transform.SetAsLastSibling();
			// Both groups start hidden; View and Salvage match no case, so they show neither.
			m_buyGroup.SetActive(value: false);
			m_sellGroup.SetActive(value: false);
			switch (m_mode)
			{
			case Mode.Buy:
				m_buyGroup.SetActive(value: true);
				m_buyPriceLabel.Prepare(m_shopIcon.Price, false, false, false, false, false);
				if (HubTutorial.IsTutorial)
				{
					SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_buyItemButton, HubTutorial.State == "Shop");
				}
				break;
			case Mode.Sell:
				m_sellGroup.SetActive(value: true);
				// Fusing is offered until max level. Evolving is offered only at max level and
				// when CanEvolve reports anything but NO_EVOLUTION, including MISSING_TALENT,
				// which EvolveClicked routes to a talent dialog.
				m_fuseButton.SetActive(!inventoryItem.IsMaxLevel);
				ItemSystem.EvolveStatus evolveStatus = ItemSystem.CanEvolve(itemData);
				m_evolveButton.SetActive(inventoryItem.IsMaxLevel && evolveStatus != ItemSystem.EvolveStatus.NO_EVOLUTION);
				m_sellPriceLabel.Prepare((int)SourceItem.ItemData.SellPrice, SourceItem.ItemData.BuyCurrency, true, false, false, false, false);
				// During the tutorial the sell button is hidden and the fuse button is passed to
				// ShowHighlight instead.
				m_sellButton.SetActive(!HubTutorial.IsTutorial);
				if (HubTutorial.IsTutorial)
				{
					SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_fuseItemButton, HubTutorial.State == "ShipyardFuse");
				}
				break;
			}
		}
	}

	private void AddStats(InventoryItemBase item)
	{
		// Each AddStat result is ORed in, so the stats icon turns on if any row was created.
		bool anyStatAdded = false;
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.COOLDOWN);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.MAX_RANGE);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.DURATION);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.PROJECTILE_COUNT);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.CRITICAL_CHANCE);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.PROC_RATE);
		anyStatAdded |= AddStat(item, PerksAttribute.Attribute.DURATION);
		if (anyStatAdded)
		{
			m_statsIcon.SetActive(value: true);
		}
	}

	private bool AddStat(InventoryItemBase item, PerksAttribute.Attribute attr)
	{
		// A stat with no value is skipped without adding a row.
		ItemSystem.Stat? stat = ItemSystem.ComputeStatEx(attr, item);
		if (!stat.HasValue)
		{
			return false;
		}
		// A zero critical chance, a single projectile and a zero range are hidden rather than
		// shown as rows.
		if (attr == PerksAttribute.Attribute.CRITICAL_CHANCE && stat.Value.FinalValue == 0f)
		{
			return false;
		}
		if (attr == PerksAttribute.Attribute.PROJECTILE_COUNT && stat.Value.FinalValue <= 1f)
		{
			return false;
		}
		if (attr == PerksAttribute.Attribute.MAX_RANGE && stat.Value.FinalValue == 0f)
		{
			return false;
		}
		GameObject statObject = Object.Instantiate(m_statPrefab);
		statObject.GetComponent<Stat>().Prepare(item, attr, stat.Value);
		statObject.transform.SetParent(m_stats, false);
		return true;
	}

	public void BuyClicked()
	{
		ShopController.BuyItem(m_shopIcon);
	}

	public void SellClicked()
	{
		ShopController.SellItem(SourceItem.Item);
	}

	public void FuseClicked()
	{
		FuseDialog.Create(SourceItem).Show();
	}

	public void EvolveClicked()
	{
		// MISSING_TALENT opens the talent requirement dialog; every other status goes to the
		// evolution dialog.
		if (ItemSystem.CanEvolve(SourceItem.ItemData) == ItemSystem.EvolveStatus.MISSING_TALENT)
		{
			TalentRequiredDialog.CreateEvolution(SourceItem).Show();
		}
		else
		{
			EvolutionDialog.Create(SourceItem).Show();
		}
	}

	public void FitPerksClicked()
	{
		PerkFitDialog.Create(SourceItem).Show();
	}

	/// <summary>
	/// Ranks 1 to 5 each have a fixed color, and any other rank falls back to the same color as
	/// rank 1.
	/// </summary>
	public static Color GetRarityColor(int rarity)
	{
		switch (rarity)
		{
		case 1:
			return new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		case 2:
			return new Color32(0, byte.MaxValue, 0, byte.MaxValue);
		case 3:
			return new Color32(0, 200, byte.MaxValue, byte.MaxValue);
		case 4:
			return new Color32(byte.MaxValue, 145, byte.MaxValue, byte.MaxValue);
		case 5:
			return new Color32(byte.MaxValue, 223, 51, byte.MaxValue);
		default:
			return new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
		}
	}

	/// <summary>
	/// Returns a localization key, not display text; Prepare assigns it to a TextLocalizer.
	/// </summary>
	public static string GetRarityName(int rarity)
	{
		switch (rarity)
		{
		case 1:
			return "RARITY_COMMON";
		case 2:
			return "RARITY_UNCOMMON";
		case 3:
			return "RARITY_RARE";
		case 4:
			return "RARITY_EPIC";
		case 5:
			return "RARITY_LEGENDARY";
		default:
			return "RARITY_UNKNOWN";
		}
	}

	public override void Popped()
	{
		base.Popped();
		// After the dialog closes during the tutorial, the Shop step re-highlights the shop item
		// arrow's grandparent. The fuse steps return to ShipyardFuse only while the inventory
		// still holds items.
		if (HubTutorial.IsTutorial)
		{
			if (HubTutorial.State == "Shop" && SingletonBehaviour<HubTutorial>.Instance.m_shopItemArrow != null)
			{
				SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_shopItemArrow.parent.parent);
			}
			else if (HubTutorial.State == "ShipyardFuse" || HubTutorial.State == "ShipyardFusing")
			{
				if (SingletonBehaviour<InventoryController>.Instance.ItemsInInventory() > 0)
				{
					SingletonBehaviour<HubTutorial>.Instance.SetState("ShipyardFuse");
				}
			}
		}
	}
}
