/*
 * One perk slot of an inventory item, acting as a drop target. Prepare rebuilds the slot from the
 * item's perk at Index, keeping only the highlight child, and it runs on enable and when the item
 * leaves the inventory. While a fitting icon is dragged and the slot is empty, the highlight is
 * shown. A drop puts a draggable copy of the icon into the slot and turns off auto refresh, so
 * that later Prepare calls leave the copy in place.
 */
using System;
using System.Collections.Generic;
using Ocean.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PerkSlot : MonoBehaviour, IDropHandler {

	//===== Inspector ==============================
	public InventoryItem m_item;
	public GameObject m_highlight;
    [EnumFlags]
    public ItemSlotCategory.Ctg m_slotCategory = ItemSlotCategory.Ctg.PERK;

	//===== Private ================================
	private List<Draggable> m_dragged = new List<Draggable>();

    //===== Public properties ======================
    public int Index { get; set; }

    /// <summary>
    /// While true, Prepare does nothing; OnDrop sets it.
    /// </summary>
    public bool AutoRefreshDisabled { get; set; }

	//==============================================
	void OnEnable() {
		Draggable.OnDragBegin.AddListener(OnDragBegin);
		Draggable.OnDragEnd.AddListener(OnDragEnd);
        InventoryController.OnRemove += OnRemove;
        Prepare();
	}

	//==============================================
	void OnDisable() {
		Draggable.OnDragBegin.RemoveListener(OnDragBegin);
		Draggable.OnDragEnd.RemoveListener(OnDragEnd);
        InventoryController.OnRemove -= OnRemove;
	}

    //===============================================
    void OnRemove(InventoryItemBase item) {
        if (item == m_item) {
            m_item = null;
            Prepare();
        }
    }

	//===============================================
	public void Prepare() {
        if (AutoRefreshDisabled)
            return;

        // Walks the children backwards and destroys every child except the highlight.
        for (var i = transform.childCount - 1; i >= 0; i--) {
            if (transform.GetChild(i).gameObject != m_highlight) {
                Destroy(transform.GetChild(i).gameObject);
            }
        }

        // The slot stays empty when there is no item, no perk list, or Index lies past the end of
        // the list.
        if (m_item != null && m_item.Perks != null && Index < m_item.Perks.Count) {
            var icon = PerkIcon.Create(m_item.Perks[Index]);

            icon.EnableDragging(false);

            // Anchors stretch the icon over the whole slot with zero size and offset, so it fills
            // the slot exactly.
            var rect = icon.GetComponent<RectTransform>();
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.sizeDelta = new Vector2();
            rect.anchoredPosition = new Vector2();

            // A click opens the salvage view for this item and slot.
            icon.OpenInfoFromClick(m_item, (uint)Index);

            icon.transform.SetParent(transform, false);
        }
	}

	//===============================================
	void OnDragBegin(Draggable draggable) {
		if(m_highlight != null && draggable.GetComponent<BaseItemIcon>().Item.CanBeFittedTo(m_slotCategory)) {
			// The slot counts as empty when its only child is the highlight.
			if((m_highlight == null && transform.childCount == 0) || (m_highlight != null && transform.childCount == 1)) {
				m_dragged.Add(draggable);
				// Only the first counted drag turns the highlight on; OnDragEnd turns it off when
				// the last one ends.
				if(m_dragged.Count == 1) {
					m_highlight.SetActive(true);
				}
			}
		}
	}

	//===============================================
	void OnDragEnd(Draggable draggable) {
		// Remove returns false for drags that were not counted here, so those never hide the
		// highlight.
		if(m_highlight != null && m_dragged.Remove(draggable) && m_dragged.Count == 0) {
			m_highlight.SetActive(false);
		}
	}

	//===============================================
	public void OnDrop(PointerEventData data) {
        BaseItemIcon item = Draggable.GetDragged<BaseItemIcon>(data);
        if (item != null && item.Item.CanBeFittedTo(m_slotCategory)) {
			if((m_highlight == null && transform.childCount == 0) || (m_highlight != null && transform.childCount == 1)) {
                // Marks the dragged source so that its alpha is kept after the drag ends.
                Draggable.GetDragged<Draggable>(data).KeepAlphaAfterDrag = true;

				var icon = item.Item.CreateIcon();
				icon.EnableDragging();
				// The copy points back to the dragged icon's object as its ancestor.
				icon.GetComponent<Draggable>().Ancestor = item.gameObject;

				var rect = icon.GetComponent<RectTransform>();
				rect.anchorMin = Vector2.zero;
				rect.anchorMax = Vector2.one;
				rect.sizeDelta = new Vector2();
				rect.anchoredPosition = new Vector2();

				icon.transform.SetParent(transform, false);

                // Keeps later Prepare calls from destroying the dropped copy.
                AutoRefreshDisabled = true;

                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.AddPerkEvent);
            }
		}
	}

	public void SetClickable(bool clickable) {
		var button = GetComponent<Button>();
		if(button != null) {
			button.enabled = clickable;
		}
	}
}
