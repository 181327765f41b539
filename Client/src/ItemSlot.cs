/*
 * Represents one item slot identified by a context and index pair, and shows the inventory item
 * whose Context and Index match it. Prepare binds the slot and looks the item up in
 * InventoryController. Inventory add, remove and update events keep it in sync for the slot's
 * whole lifetime. Drag events light the highlight for acceptable drags, and OnDrop uses
 * IsDropAllowed to move, swap, reinstate or reject an icon, sending MoveItem or SwapItems over
 * RealtimeConnection after the local change. PlaceItem keeps the icon, slot and item fields in
 * step and adjusts the fitting ship's free points, and OnChanged is raised after changes.
 */
using System.Collections.Generic;
using Ocean.Data;
using Ocean.Data.Adapters;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemSlot : MonoBehaviour, IDropHandler, IEventSystemHandler
{
	/// <summary>
	/// Result of IsDropAllowed: the Yes values choose how OnDrop places the icon, and the No values
	/// choose which error dialog, if any, it shows; plain No does nothing.
	/// </summary>
	private enum AllowDropStatus
	{
		YesMove,
		YesSwap,
		YesReinstate,
		No,
		NoOutOfPoints,
		NoMissingTalent,
		NoIncompatibleSlot
	}

	[EnumFlags]
	public ItemSlotCategory.Ctg m_slotCategory;

	/// <summary>
	/// When set, IsDropAllowed skips the talent and slot-point checks.
	/// </summary>
	public bool m_disableSlotCountAndTalentRequirement;

	public GameObject m_highlight;

	public Text m_points;

	private int m_index;

	private BaseItemIcon m_item;

	private int m_context = -3;

	/// <summary>
	/// Ship whose slot points this slot spends; it is null when Prepare was not given one, and then
	/// all point bookkeeping for this slot is skipped.
	/// </summary>
	private FittingShip m_ship;

	/// <summary>
	/// Drags in progress that this slot could accept as a move; the highlight stays on while the
	/// list is non-empty.
	/// </summary>
	private List<Draggable> m_dragged = new List<Draggable>();

	public BaseItemIcon Item => m_item;

	public event System.Action<ItemSlot> OnChanged;

	/// <summary>
	/// Builds a fresh slot from the prefab for the category; categories without a prefab, such as
	/// NONE, give null.
	/// </summary>
	public static ItemSlot Create(ItemSlotCategory.Ctg category)
	{
		switch (category)
		{
		case ItemSlotCategory.Ctg.ATTACK:
			return Object.Instantiate(Resources.Load<GameObject>("prefabs/AttackSlot")).GetComponent<ItemSlot>();
		case ItemSlotCategory.Ctg.CONTROL:
			return Object.Instantiate(Resources.Load<GameObject>("prefabs/ControlSlot")).GetComponent<ItemSlot>();
		case ItemSlotCategory.Ctg.PASSIVE:
			return Object.Instantiate(Resources.Load<GameObject>("prefabs/PassiveSlot")).GetComponent<ItemSlot>();
		case ItemSlotCategory.Ctg.DEFENSE:
			return Object.Instantiate(Resources.Load<GameObject>("prefabs/DefenseSlot")).GetComponent<ItemSlot>();
		case ItemSlotCategory.Ctg.PERK:
			return Object.Instantiate(Resources.Load<GameObject>("prefabs/PerkSlot")).GetComponent<ItemSlot>();
		default:
			return null;
		}
	}

	/// <summary>
	/// Inventory events are hooked from Awake to OnDestroy, so the slot stays in sync while
	/// disabled, whereas drag listeners are held only while enabled.
	/// </summary>
	private void Awake()
	{
		InventoryController.OnAdd += this.OnAdd;
		InventoryController.OnRemove += this.OnRemove;
		InventoryController.OnItemUpdate += this.OnItemUpdate;
	}

	private void OnEnable()
	{
		Draggable.OnDragBegin.AddListener(this.OnDragBegin);
		Draggable.OnDragEnd.AddListener(this.OnDragEnd);
	}

	private void OnDisable()
	{
		Draggable.OnDragBegin.RemoveListener(this.OnDragBegin);
		Draggable.OnDragEnd.RemoveListener(this.OnDragEnd);
	}

	private void OnDestroy()
	{
		InventoryController.OnAdd -= this.OnAdd;
		InventoryController.OnRemove -= this.OnRemove;
		InventoryController.OnItemUpdate -= this.OnItemUpdate;
	}

	private void OnAdd(InventoryItemBase item)
	{
		// An item arriving at this context and index triggers a full re-Prepare with the stored
		// category and ship.
		if (item.Context == m_context && item.Index == m_index)
		{
			Prepare(m_context, m_index, m_slotCategory, m_ship);
		}
	}

	private void OnRemove(InventoryItemBase item)
	{
		// Refunds the item's slot cost to the ship before destroying its icon.
		if (item.Context == m_context && item.Index == m_index && m_item != null)
		{
			if (m_ship != null)
			{
				m_ship.ChangePoints(m_slotCategory, (item.BaseData as ItemRow).SlotCost);
			}
			Object.Destroy(m_item.gameObject);
			NotifyAll();
		}
	}

	private void OnItemUpdate(InventoryItemBase item)
	{
		if (item.Context == m_context && item.Index == m_index && m_item != null)
		{
			m_item.Refresh();
			NotifyAll();
		}
	}

	public void Prepare(int context, int index)
	{
		Prepare(context, index, m_slotCategory);
	}

	/// <summary>
	/// Any current icon is destroyed; then the first inventory item at the new context and index,
	/// if there is one, gets a fresh icon placed here.
	/// </summary>
	public void Prepare(int context, int index, ItemSlotCategory.Ctg category, FittingShip ship = null)
	{
		m_context = context;
		m_index = index;
		m_slotCategory = category;
		m_ship = ship;
		if (m_item != null)
		{
			Object.Destroy(m_item.gameObject);
		}
		foreach (KeyValuePair<uint, InventoryItemBase> entry in SingletonBehaviour<InventoryController>.Instance.Items)
		{
			if (entry.Value.Context == m_context && entry.Value.Index == m_index)
			{
				BaseItemIcon icon = entry.Value.CreateIcon();
				PlaceItem(icon);
				break;
			}
		}
		NotifyAll();
	}

	public void UpdateSlotPoints()
	{
		if (m_ship != null)
		{
			m_points.gameObject.SetActive(value: true);
			int freePoints = m_ship.GetFreePoints(m_slotCategory);
			m_points.text = freePoints.ToString();
			CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
			// An empty slot whose category has zero free points becomes non-interactive, adding a
			// CanvasGroup the first time one is needed; any other state re-enables an existing
			// group.
			bool interactable = freePoints != 0 || m_item != null;
			if (!interactable)
			{
				if (canvasGroup == null)
				{
					canvasGroup = base.gameObject.AddComponent<CanvasGroup>();
				}
				UIUtils.SetInteractable(canvasGroup, enabled: false);
			}
			else if (canvasGroup != null)
			{
				UIUtils.SetInteractable(canvasGroup, enabled: true);
			}
		}
	}

	private void OnDragBegin(Draggable draggable)
	{
		// Only drags that would be plain moves light the highlight, and the first such drag turns
		// it on.
		if (m_highlight != null && IsDropAllowed(this, draggable.GetComponent<BaseItemIcon>()) == AllowDropStatus.YesMove)
		{
			m_dragged.Add(draggable);
			if (m_dragged.Count == 1)
			{
				m_highlight.SetActive(value: true);
			}
		}
	}

	private void OnDragEnd(Draggable draggable)
	{
		// Remove fails for drags that were never tracked, so those cannot switch the highlight off
		// early.
		if (m_highlight != null && m_dragged.Remove(draggable) && m_dragged.Count == 0)
		{
			m_highlight.SetActive(value: false);
		}
	}

	public void OnDrop(PointerEventData data)
	{
		bool categoryChanged = false;
		BaseItemIcon dragged = Draggable.GetDragged<BaseItemIcon>(data);
		AllowDropStatus allowDropStatus = IsDropAllowed(this, dragged);
		if (allowDropStatus == AllowDropStatus.YesMove)
		{
			int context = dragged.Item.Context;
			int index = dragged.Item.Index;
			// Dropping an icon onto the context and index it already has does nothing.
			if (context != m_context || index != m_index)
			{
				// The source slot is read before PlaceItem, because PlaceItem rebinds dragged.Slot
				// to this slot.
				ItemSlot slot = dragged.Slot;
				PlaceItem(dragged);
				if (slot != null)
				{
					slot.NotifyAll();
				}
				NotifyAll();
				// Carries the new context and index that PlaceItem has just written onto the item.
				RealtimeConnection.Send(new Ocean.Proto.MoveItem
				{
					transient_id = dragged.Item.TemporaryID,
					context = dragged.Item.Context,
					index = dragged.Item.Index
				});
				if (slot != null && slot.m_slotCategory != dragged.Slot.m_slotCategory)
				{
					categoryChanged = true;
				}
			}
		}
		else if (allowDropStatus == AllowDropStatus.YesSwap)
		{
			// The occupant is moved out first, and PlaceItem clears its old slot, which is this
			// one. The dragged icon then goes in with clearOldSlot false, so the source slot keeps
			// the occupant just placed there.
			ItemSlot sourceSlot = dragged.Slot;
			BaseItemIcon item = m_item;
			sourceSlot.PlaceItem(m_item);
			PlaceItem(dragged, clearOldSlot: false);
			sourceSlot.NotifyAll();
			NotifyAll();
			// Here item is the former occupant and m_item is now the dragged icon.
			RealtimeConnection.Send(new Ocean.Proto.SwapItems
			{
				transient_id_a = item.Item.TemporaryID,
				transient_id_b = m_item.Item.TemporaryID
			});
			if (sourceSlot.m_slotCategory != dragged.Slot.m_slotCategory)
			{
				categoryChanged = true;
			}
		}
		else if (allowDropStatus == AllowDropStatus.YesReinstate)
		{
			// The icon already belongs to this slot by ID but sits elsewhere, so it is put back
			// without a server message.
			PlaceItem(dragged);
		}
		else if (allowDropStatus == AllowDropStatus.NoMissingTalent)
		{
			TalentRequiredDialog.CreateFitting(dragged as ItemIcon).Show();
		}
		else if (allowDropStatus == AllowDropStatus.NoIncompatibleSlot)
		{
			ConfirmationDialog confirmationDialog = ConfirmationDialog.Create();
			confirmationDialog.SetButtonText("MB_OK");
			confirmationDialog.SetText("MI_ERROR_INCOMPATIBLE_SLOT");
			confirmationDialog.SetOk(delegate
			{
				SingletonBehaviour<DialogManager>.Instance.CloseCurrent();
			});
			confirmationDialog.Show();
		}
		else if (allowDropStatus == AllowDropStatus.NoOutOfPoints)
		{
			int slotCost = (dragged as ItemIcon).ItemData.SlotCost;
			// Free points come from this slot's ship, or from the source slot's ship when this
			// slot has none, since the reverse check in IsDropAllowed can fail on that side.
			int freePoints = ((m_ship != null) ? m_ship.GetFreePoints(m_slotCategory) : dragged.Slot.m_ship.GetFreePoints(dragged.Slot.m_slotCategory));
			ConfirmationDialog outOfPointsDialog = ConfirmationDialog.Create();
			outOfPointsDialog.SetButtonText("MB_OK");
			outOfPointsDialog.SetText("MI_ERROR_OUT_OF_SLOT_POINTS", slotCost, freePoints);
			outOfPointsDialog.SetOk(delegate
			{
				SingletonBehaviour<DialogManager>.Instance.CloseCurrent();
			});
			outOfPointsDialog.Show();
		}
		if (categoryChanged)
		{
			// A move into a NONE-category slot plays the remove sound; any other category change
			// plays the add sound.
			string eventName = ((dragged.Slot.m_slotCategory == ItemSlotCategory.Ctg.NONE) ? SingletonPersistentBehaviour<AudioSettings>.Instance.RemoveItemFromShipEvent : SingletonPersistentBehaviour<AudioSettings>.Instance.AddItemToShipEvent);
			AudioPlayerWrapper.PostEvent(eventName);
		}
	}

	private void PlaceItem(BaseItemIcon item, bool clearOldSlot = true)
	{
		// Stretches the icon to fill the slot with zero offset.
		RectTransform rectTransform = item.GetComponent<RectTransform>();
		rectTransform.anchorMin = Vector2.zero;
		rectTransform.anchorMax = Vector2.one;
		rectTransform.sizeDelta = Vector2.zero;
		rectTransform.anchoredPosition = Vector2.zero;
		rectTransform.SetParent(base.transform, worldPositionStays: false);
		rectTransform.transform.SetAsLastSibling();
		item.OpenInfoFromClick(ItemInfoDialog.Mode.Sell);
		if (m_context == -1)
		{
			item.EnableDragging(isDraggable: true, 0.25f);
		}
		else
		{
			item.EnableDragging(isDraggable: true, 0f);
		}
		item.GetComponent<Draggable>().DestroyAncestor();
		item.Item.Context = m_context;
		item.Item.Index = m_index;
		// The old slot's ship gets the cost back, and this slot's ship is charged it. For example,
		// a cost-3 item moved from a ship slot to a slot with no ship returns 3 to that ship and
		// charges nothing.
		if (item.Slot != null && item.Slot.m_ship != null)
		{
			item.Slot.m_ship.ChangePoints(item.Slot.m_slotCategory, (item.Item.BaseData as ItemRow).SlotCost);
		}
		if (clearOldSlot && item.Slot != null)
		{
			item.Slot.m_item = null;
		}
		item.Slot = this;
		m_item = item;
		if (m_ship != null)
		{
			m_ship.ChangePoints(item.Slot.m_slotCategory, -(item.Item.BaseData as ItemRow).SlotCost);
		}
	}

	private void NotifyAll()
	{
		if (this.OnChanged != null)
		{
			this.OnChanged(this);
		}
	}

	/// <summary>
	/// Checks run in order: category fit, then talent and points for Item-category icons unless
	/// disabled, then occupancy. An occupied slot allows a swap only if the occupant could in turn
	/// be dropped into the dragged icon's slot. That reverse check runs once, with testOther false,
	/// and its failure status is returned as is; a null source slot gives No.
	/// </summary>
	private static AllowDropStatus IsDropAllowed(ItemSlot slot, BaseItemIcon item, bool testOther = true)
	{
		if (item == null || slot == null)
		{
			return AllowDropStatus.No;
		}
		if (!item.Item.CanBeFittedTo(slot.m_slotCategory))
		{
			return AllowDropStatus.NoIncompatibleSlot;
		}
		if (!slot.m_disableSlotCountAndTalentRequirement && BaseItemRow.GetType(item.TypeID) == BaseItemRow.ItemCategory.Item)
		{
			if (!(item as ItemIcon).IsTalentRequirementsMet())
			{
				return AllowDropStatus.NoMissingTalent;
			}
			int requiredPoints = (item as ItemIcon).ItemData.SlotCost;
			// Moving within the same context and category costs no extra points.
			if (item.Slot != null && slot.m_context == item.Slot.m_context && slot.m_slotCategory == item.Slot.m_slotCategory)
			{
				requiredPoints = 0;
			}
			// Points freed by the occupant count toward the cost, so 2 free points plus an
			// occupant costing 3 admit an item costing up to 5.
			int replacedPoints = ((slot.m_item != null) ? (slot.m_item as ItemIcon).ItemData.SlotCost : 0);
			if (slot.m_ship != null && slot.m_ship.GetFreePoints(slot.m_slotCategory) + replacedPoints < requiredPoints)
			{
				return AllowDropStatus.NoOutOfPoints;
			}
		}
		if (slot.m_item == null)
		{
			return AllowDropStatus.YesMove;
		}
		// A matching TemporaryID means the icon is already this slot's item: the drop is No when
		// its Slot is this slot, and a reinstate otherwise.
		if (slot.m_item.Item.TemporaryID == item.Item.TemporaryID)
		{
			return (slot == item.Slot) ? AllowDropStatus.No : AllowDropStatus.YesReinstate;
		}
		if (testOther)
		{
			return IsDropAllowed(item.Slot, slot.m_item, testOther: false);
		}
		return AllowDropStatus.YesSwap;
	}
}
