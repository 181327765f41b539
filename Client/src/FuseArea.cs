/*
 * The drop area of the fuse dialog. Each fusible drop adds a new icon under m_items, linked back
 * to the original through Ancestor. Every frame, Update compares the icons under m_items with the
 * last set and passes any change to the dialog's RefreshItems. The area turns yellow while at
 * least one fusible item is being dragged.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class FuseArea : MonoBehaviour, IDropHandler {
    public FuseDialog m_dialog;
    public GameObject m_description;
    public Transform   m_items;

    /// <summary>
    /// Fusible drags in progress. The highlight stays until this list is empty.
    /// </summary>
    List<Draggable> m_dragged = new List<Draggable>();

    ItemIcon[] m_previousItems = new ItemIcon[0];

    public void Prepare() {
        m_items.DestroyChildren();
    }

    public void OnDrop(PointerEventData data) {
        var dragged = Draggable.GetDragged<ItemIcon>(data);

        if (m_dialog.CanFuse(dragged)) {
            var draggable = Draggable.GetDragged<Draggable>(data);
            draggable.KeepAlphaAfterDrag = true;
            
            var icon = dragged.Item.CreateIcon();
            icon.transform.SetParent(m_items, false);

            if (HubTutorial.IsTutorial)
            {
                // During the tutorial the added icon cannot be dragged.
                icon.DisableDragging();
            }
            else
            {
                icon.EnableDragging(true);
            }
            icon.GetComponent<Draggable>().Ancestor = dragged.gameObject;
            // Called directly so the dialog sees the new item this frame, rather than at the next
            // Update.
            Update();

            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.AddFuseEvent);
        }
    }

    void OnEnable()
    {
        Draggable.OnDragBegin.AddListener(OnDragBegin);
        Draggable.OnDragEnd.AddListener(OnDragEnd);
    }

    void OnDisable()
    {
        Draggable.OnDragBegin.RemoveListener(OnDragBegin);
        Draggable.OnDragEnd.RemoveListener(OnDragEnd);
    }

    void OnDragBegin(Draggable draggable)
    {
        if (m_dialog.CanFuse(draggable.GetComponent<ItemIcon>())) {
            m_dragged.Add(draggable);

            // Only the first fusible drag sets the tint.
            if (m_dragged.Count == 1) {
                GetComponent<Image>().color = Color.yellow;
            }
        }
    }
    
    void OnDragEnd(Draggable draggable)
    {
        // Remove returns false for drags that were never added, so unrelated drags leave the tint
        // alone.
        if (m_dragged.Remove(draggable) && m_dragged.Count == 0) {
            GetComponent<Image>().color = Color.white;
        }
    }
    
    void Update()
	{
	    m_description.SetActive(m_items.childCount == 0);

        var items = m_items.GetComponentsInChildren<ItemIcon>();

        // Compares references in order, so the same icons in a new order also count as a change.
        if (!ArrayEquals(items, m_previousItems))
        {
            m_previousItems = items;
            m_dialog.RefreshItems(m_previousItems);
        }
    }
    
    static bool ArrayEquals(ItemIcon[] lhs, ItemIcon[] rhs)
    {
        if ((lhs == null && rhs != null) || (lhs != null && rhs == null))
        {
            return false;
        }

        if (lhs.Length != rhs.Length)
        {
            return false;
        }

        for (var i = 0; i < lhs.Length; ++i)
        {
            if (!ReferenceEquals(lhs[i], rhs[i]))
            {
                return false;
            }
        }

        return true;
    }
}
