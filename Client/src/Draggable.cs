/*
 * Lets a UI element be dragged by spawning a faded copy of it on the canvas tagged "TopmostCanvas"
 * and moving that copy with the pointer, while the original is dimmed. When the element sits
 * inside a ScrollRect, a gesture that roughly follows the scroll direction is forwarded to the
 * ScrollRect instead, so the list still scrolls. A null m_scrollRect after OnBeginDrag means this
 * object owns the drag. Static events report when a drag starts and ends, and a static counter
 * tracks active drags across all instances.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Draggable : MonoBehaviour, IDragHandler, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler
{
    public static OceanEvent<Draggable> OnDragBegin = new OceanEvent<Draggable>();
    public static OceanEvent<Draggable> OnDragEnd = new OceanEvent<Draggable>();
    
    public float AlphaOriginal
    {
        get { return m_alphaOriginal; }
        set { m_alphaOriginal = value; }
    }
    
    public float AlphaDragged
    {
        get { return m_alphaDragged; }
        set { m_alphaDragged = value; }
    }

    public bool KeepAlphaAfterDrag
    {
        get;
        set;
    }
    
    public GameObject Ancestor
    {
        get;
        set;
    }

    /// <summary>
    /// Shared by every instance: it goes up when a copy is spawned and down in EndDrag.
    /// </summary>
    public static int CurrentlyDragging
    {
        get;
        private set;
    }

    public void OnInitializePotentialDrag(PointerEventData eventData)
    {
        m_scrollRect = GetComponentInParent<ScrollRect>();
        if(m_scrollRect != null)
            ExecuteEvents.initializePotentialDrag(m_scrollRect, eventData);
    }
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (IsDragging())
            return;

        Vector2 delta = eventData.position - eventData.pressPosition;
        
        // The item drag starts unless the motion is within 20 degrees of an enabled scroll axis.
        // For a vertical scroller, delta (10, 10) gives atan2(10, 10) = 45 degrees, so the item
        // drags; delta (2, 20) gives about 5.7 degrees, so the ScrollRect scrolls.
        if (m_scrollRect == null || 
            (
                (!m_scrollRect.vertical && !m_scrollRect.horizontal) || 
                    (m_scrollRect.vertical && Mathf.Atan2(Mathf.Abs(delta.x), Mathf.Abs(delta.y)) * Mathf.Rad2Deg > 20.0f) ||
                    (m_scrollRect.horizontal && Mathf.Atan2(Mathf.Abs(delta.y), Mathf.Abs(delta.x)) * Mathf.Rad2Deg > 20.0f)))
        {
            m_canvas = GameObject.FindGameObjectWithTag("TopmostCanvas").GetComponent<Canvas>();
            RectTransform dragObjectRT = gameObject.GetComponent<RectTransform>();
            m_draggingIcon = GameObject.Instantiate(gameObject);
            m_draggingIcon.transform.SetParent(m_canvas.transform, false);
            m_draggingIcon.transform.SetAsLastSibling();
            m_draggingIcon.GetComponent<RectTransform>().anchorMin = new Vector2(.5f, 0.5f);
            m_draggingIcon.GetComponent<RectTransform>().anchorMax = new Vector2(.5f, 0.5f);
            // With both anchors at the centre, sizeDelta is the rect size, so the copy matches the
            // original's width and height.
            m_draggingIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(dragObjectRT.rect.width, dragObjectRT.rect.height);
            CanvasGroup cg = m_draggingIcon.AddComponent<CanvasGroup>();
            // The copy sits under the pointer, so it must not catch raycasts or it would hide drop
            // targets from the event system.
            cg.blocksRaycasts = false;
            cg.alpha = AlphaDragged;
            AddAlpha();
            // The copy must not react to drags itself, so the component is removed from the clone
            // and not from this object.
            Destroy(m_draggingIcon.GetComponent<Draggable>());
            m_draggingPlane = m_canvas.transform as RectTransform;
            SetDraggedPosition(eventData);

            // Clearing this routes later OnDrag and OnEndDrag calls to this object instead of the
            // ScrollRect, and skips the forwarding below.
            m_scrollRect = null;

            CurrentlyDragging++;

            OnDragBegin.Invoke(this);
        }

        if (m_scrollRect != null)
            ExecuteEvents.beginDragHandler(m_scrollRect, eventData);

        //Released button previous pointer down
        ExecuteEvents.Execute(eventData.pointerPress, eventData, ExecuteEvents.pointerUpHandler);
        //Cancelling click
        eventData.eligibleForClick = false;
		eventData.pointerPress = null;
		eventData.rawPointerPress = null;
	}

    public void OnDrag(PointerEventData eventData)
    {
        // Null here means this object owns the drag, since OnBeginDrag always starts an item drag
        // when no ScrollRect was found.
        if (m_scrollRect == null)
            SetDraggedPosition(eventData);
        else
            ExecuteEvents.dragHandler(m_scrollRect, eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (m_scrollRect == null)
            EndDrag();
        else
            ExecuteEvents.endDragHandler(m_scrollRect, eventData);
    }

    void OnDisable()
    {
        // If the object is disabled mid-drag, the copy is still destroyed and the counter still
        // goes down.
        EndDrag();
    }

    void EndDrag()
    {
        if (IsDragging())
        {
            GameObject.Destroy(m_draggingIcon);

            CurrentlyDragging--;

            // Listeners run before the alpha check, so one can set KeepAlphaAfterDrag to leave the
            // original dimmed; the flag is reset after every drag.
            OnDragEnd.Invoke(this);

            if (!KeepAlphaAfterDrag)
                RemoveAlpha();
            KeepAlphaAfterDrag = false;
        }
    }

    void SetDraggedPosition(PointerEventData eventData)
    {
        if (IsDragging())
        {
            RectTransform rt = m_draggingIcon.GetComponent<RectTransform>();

            Vector3 globalMousePos;
            // Projects the screen point onto the canvas plane through the canvas camera; if that
            // fails, the copy keeps its last position.
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_draggingPlane, eventData.position, m_canvas.worldCamera, out globalMousePos))
            {
                rt.position = globalMousePos;
                rt.rotation = m_draggingPlane.rotation;
            }
        }
    }

    public void ShowDragged(bool visible)
    {
        if (m_draggingIcon != null)
        {
            m_draggingIcon.SetActive(visible);
        }
    }

    public bool IsDragging()
    {
        return m_draggingIcon != null;
    }

    public GameObject DraggingIcon()
    {
        return m_draggingIcon;
    }

    public void DestroyAncestor()
    {
        if (Ancestor != null)
            Destroy(Ancestor);
    }

    public void ResumeAncestor()
    {
        if (Ancestor != null)
        {
            CanvasGroup cg = Ancestor.GetComponent<CanvasGroup>();
            if (cg != null)
                Destroy(cg);
        }
    }

    public void AddAlpha()
    {
        CanvasGroup cg = gameObject.GetOrAddComponent<CanvasGroup>();
        cg.alpha = AlphaOriginal;
        cg.blocksRaycasts = false;
    }

    public void RemoveAlpha()
    {
        CanvasGroup cg = GetComponent<CanvasGroup>();
        if (cg != null)
            Destroy(cg);
    }

    /// <summary>
    /// For drop handlers: returns T from the pointer's drag object only while that object's
    /// Draggable is mid-drag, otherwise null.
    /// </summary>
    public static T GetDragged<T>(PointerEventData data) where T : Component
    {
        if (data.pointerDrag == null)
            return null;
        
        Draggable dragComponent = data.pointerDrag.GetComponent<Draggable>();
        if (dragComponent == null || !dragComponent.IsDragging())
            return null;

        return data.pointerDrag.GetComponent<T>();
    }

    GameObject m_draggingIcon = null;
    RectTransform m_draggingPlane = null;
    ScrollRect m_scrollRect = null;
    Canvas m_canvas = null;
    float m_alphaOriginal = 0.5f;
    float m_alphaDragged = 0.5f;
}
