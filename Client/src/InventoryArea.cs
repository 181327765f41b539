/*
 * Builds the inventory's slot grid from InventoryController's size and adds slots whenever that
 * size grows. It keeps the slots in m_slots in index order and keeps the buy button last in the
 * layout. It also turns vertical scrolling on only once a laid-out frame shows the grid
 * overflowing. As a drop target, it puts items dragged from elsewhere into the first free slot.
 * Its paired Enable/Disable methods dim or restore icons that don't fit a category or perk group.
 */
using Ocean.Data;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class InventoryArea : SingletonBehaviour<InventoryArea>, IDropHandler {

    public GameObject m_slotPrefab;
    public ScrollRect m_scrollArea;
    public RectTransform m_grid;

    public GameObject m_buyInventoryButton;

    List<ItemSlot> m_slots = new List<ItemSlot>();

	private void Start() {

        // Scrolling stays off until ScrollableCheck has measured the grid.
        m_scrollArea.vertical = false;
        OnSizeChange((int)SingletonBehaviour<InventoryController>.Instance.Size);
        // Unsubscribed in OnDestroy, so the static event doesn't call a destroyed instance.
        InventoryController.OnSizeChange += OnSizeChange;
    }

    private void OnEnable()
    {

        StartCoroutine(ScrollableCheck());
    }

    public override void OnDestroy() {

        base.OnDestroy();
        InventoryController.OnSizeChange -= OnSizeChange;
    }

    void OnSizeChange(int size) {

        // The loop counts one grid child as not being a slot. With 10 slots plus one other child,
        // childCount is 11, so size 15 adds indexes 10 to 14. It only adds slots, so a smaller
        // size leaves the grid unchanged.
        for (int i=m_grid.childCount-1; i<size; ++i) {

            var go = GameObject.Instantiate(m_slotPrefab);
            var slot = go.GetComponent<ItemSlot>();

            go.transform.SetParent(m_grid, false);

            slot.Prepare(-1, i);
            m_slots.Add(slot);
        }

        m_buyInventoryButton.transform.SetAsLastSibling();

        // A coroutine can't start on an inactive object. OnEnable runs the check again later.
        if (isActiveAndEnabled) {
            StartCoroutine(ScrollableCheck());
        }
    }

    IEnumerator ScrollableCheck() {

        // Waits one frame so the layout has resized the grid before sizeDelta is read.
        yield return null;
        m_scrollArea.vertical = (m_grid.sizeDelta.y > 0.0f);
    }

    public void DropToFirstEmptySlot(PointerEventData data) {

        for (int i=0; i<m_slots.Count; ++i) {

            var slot = m_slots[i];
            if (slot.Item == null) {

                slot.OnDrop(data);
                break;
            }
        }
    }

    public void OnDrop(PointerEventData data) {

        // Dragged items whose context isn't INVENTORY go to the first empty slot. An inventory
        // icon with no Slot is treated as a leftover copy: its ancestor is resumed and the copy is
        // destroyed.
        BaseItemIcon dragged = Draggable.GetDragged<BaseItemIcon>(data);
        if (dragged != null) {

            if (dragged.Item.Context != (int)InventoryItem.EContext.INVENTORY) {

                DropToFirstEmptySlot(data);
            }
            else {

                if (dragged.Slot == null) {

                    dragged.GetComponent<Draggable>().ResumeAncestor();
                    Destroy(dragged.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Undoes DisableUncompatibleItems for the same category by removing the alpha from every
    /// filled slot whose item is of another category.
    /// </summary>
    public void EnableUncompatibleItems(BaseItemRow.ItemCategory category) {

        for (int i = 0; i < m_slots.Count; i++)
        {
            if (m_slots[i].Item != null)
            {
                if (BaseItemRow.GetType(m_slots[i].Item.TypeID) != category)
                {
                    m_slots[i].Item.GetComponent<Draggable>().RemoveAlpha();
                }
            }
        }
    }

    public void DisableUncompatibleItems(BaseItemRow.ItemCategory category) {

        for (int i = 0; i < m_slots.Count; i++)
        {
            if (m_slots[i].Item != null)
            {
                if (BaseItemRow.GetType(m_slots[i].Item.TypeID) != category)
                {
                    m_slots[i].Item.GetComponent<Draggable>().AddAlpha();
                }
            }
        }
    }

    /// <summary>
    /// Perks are dimmed when their FittingGroup isn't in groups, whatever the category. Other items
    /// are dimmed when their category differs. A perk row that isn't a PerkItemRow would fail on
    /// the cast.
    /// </summary>
    public void DisableUncompatibleItemsAndPerks(BaseItemRow.ItemCategory category, string[] groups)
    {
        for (int i = 0; i < m_slots.Count; i++)
        {
            if (m_slots[i].Item != null)
            {
                if (BaseItemRow.GetType(m_slots[i].Item.TypeID) == BaseItemRow.ItemCategory.Perk)
                {
                    if (!groups.Contains((m_slots[i].Item.Item.BaseData as PerkItemRow).FittingGroup))
                    {
                        m_slots[i].Item.GetComponent<Draggable>().AddAlpha();
                    }
                }
                else
                {
                    if (BaseItemRow.GetType(m_slots[i].Item.TypeID) != category)
                    {
                        m_slots[i].Item.GetComponent<Draggable>().AddAlpha();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirrors the Disable variant with the same tests. It must be called with the same category
    /// and groups to restore exactly the icons that were dimmed.
    /// </summary>
    public void EnableUncompatibleItemsAndPerks(BaseItemRow.ItemCategory category, string[] groups)
    {
        for (int i = 0; i < m_slots.Count; i++)
        {
            if (m_slots[i].Item != null)
            {
                if (BaseItemRow.GetType(m_slots[i].Item.TypeID) == BaseItemRow.ItemCategory.Perk)
                {
                    if (!groups.Contains((m_slots[i].Item.Item.BaseData as PerkItemRow).FittingGroup))
                    {
                        m_slots[i].Item.GetComponent<Draggable>().RemoveAlpha();
                    }
                }
                else
                {
                    if (BaseItemRow.GetType(m_slots[i].Item.TypeID) != category)
                    {
                        m_slots[i].Item.GetComponent<Draggable>().RemoveAlpha();
                    }
                }
            }
        }
    }
}
