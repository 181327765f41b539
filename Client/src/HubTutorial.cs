using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The first-session hub tutorial as a string state, one of the TutorialStep names, which the
/// views' own scripts move on (e.g. Shipyard sets ShipyardOpenBox). It sits on the object of the
/// hub's HubTutorialFlow and its animator: each new step fires the "Enter" + step trigger there,
/// shows only the arrows that belong to it, and the highlights raise targets above the dimmed
/// interface. The flow destroys the object once no step is left, which ends the tutorial for good.
/// </summary>
public class HubTutorial : SingletonBehaviour<HubTutorial>
{
    public GameObject m_arrowPrefab;
    public Animator m_animator;
    /// <summary>
    /// Played on inventory icons to show they can be dragged onto the ship.
    /// </summary>
    public RuntimeAnimatorController m_iconAnimation;

    // Arrows created by the icons and buttons that need them, once each.
    public Transform m_swiftArrow;
    public Transform m_isakArrow;
    public Transform m_boxArrow;
    public Transform m_fuseTargetItemArrow;
    public Transform m_shopItemArrow;

    // Scene targets.
    public Transform m_shoppingCartArrow;
    public Transform m_buyItemButton;
    public Transform m_fuseItemButton;
    public Transform m_doFuseButton;
    public Transform m_tutorialShipyardDropArea;

    readonly List<Transform> m_highlighted = new List<Transform>();

    /// <summary>
    /// Static so that a new hub scene carries on from the step the last one left.
    /// </summary>
    public static string State { get; private set; }

    public static bool IsTutorial
    {
        get { return Instance != null && State != TutorialStep.HubTutorialComplete; }
    }

    public override void Awake()
    {
        base.Awake();
        // The saved mark is the record of a finished tutorial: the hub's tutorial goes at once.
        if (PlayerPrefs.HasKey(ServerEnvironment.GetKey("TutorialEnded")))
        {
            State = TutorialStep.HubTutorialComplete;
            Destroy(gameObject);
        }
        else if (State == TutorialStep.HubTutorialComplete)
        {
            State = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The flow ends (State.None) only on the shown hub, when no step is left.
        var instance = SingletonBehaviour<InstanceController>.Instance;
        if (HubTutorialFlow.CurrentState == HubTutorialFlow.State.None && instance != null && instance.HasShowMapCalled)
        {
            SetState(TutorialStep.HubTutorialComplete);
        }
    }

    /// <summary>
    /// Moves to the step; setting the current step again does nothing. The last step ends the
    /// tutorial for good.
    /// </summary>
    public void SetState(string state)
    {
        if (state == State)
        {
            return;
        }

        State = state;
        if (m_animator != null)
        {
            m_animator.SetTrigger("Enter" + state);
        }

        SetActive(m_swiftArrow, state == TutorialStep.CrewSelectSwift);
        SetActive(m_isakArrow, state == TutorialStep.CrewSelectIsak);
        SetActive(m_boxArrow, state == TutorialStep.ShipyardOpenBox);
        SetActive(m_fuseTargetItemArrow, state == TutorialStep.ShipyardFuse);
        SetActive(m_shopItemArrow, state == TutorialStep.Shop);
        SetActive(m_tutorialShipyardDropArea, state == TutorialStep.ShipyardEquip);

        if (state == TutorialStep.HubTutorialComplete)
        {
            ClearHighlights();
            PlayerPrefs.SetInt(ServerEnvironment.GetKey("TutorialEnded"), 1);
            PlayerPrefs.Save();
        }
    }

    static void SetActive(Transform target, bool active)
    {
        if (target != null)
        {
            target.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Raises the target above the dimmed interface with its own sorting canvas, optionally
    /// pulsating, or lowers it again. An exclusive highlight first lowers all others.
    /// </summary>
    public void ShowHighlight(Transform target, bool show = true, bool pulsate = true, int sortingOrder = 1000, bool exclusive = false)
    {
        if (show && exclusive)
        {
            ClearHighlights();
        }

        if (!show)
        {
            Lower(target);
            m_highlighted.Remove(target);
            return;
        }

        var canvas = target.gameObject.GetOrAddComponent<TutorialCanvasWorkaround>();
        canvas.SortOrder = sortingOrder;
        if (pulsate)
        {
            target.gameObject.GetOrAddComponent<SinScaler>();
        }
        if (!m_highlighted.Contains(target))
        {
            m_highlighted.Add(target);
        }
    }

    public void ClearHighlights()
    {
        foreach (var target in m_highlighted)
        {
            Lower(target);
        }
        m_highlighted.Clear();
    }

    static void Lower(Transform target)
    {
        // The target may be gone already, e.g. an icon of a rebuilt grid.
        if (target == null)
        {
            return;
        }
        var canvas = target.GetComponent<TutorialCanvasWorkaround>();
        if (canvas != null)
        {
            Destroy(canvas);
        }
        var scaler = target.GetComponent<SinScaler>();
        if (scaler != null)
        {
            Destroy(scaler);
        }
    }

    /// <summary>
    /// Plays the drag hint on an inventory icon.
    /// </summary>
    public void LoadIconAnimation(ItemIcon icon)
    {
        icon.gameObject.GetOrAddComponent<Animator>().runtimeAnimatorController = m_iconAnimation;
    }

    /// <summary>
    /// Places an arrow at the left edge of its parent, pointing right at it.
    /// </summary>
    public static void SetArrowFromLeft(Transform arrow)
    {
        PlaceArrow(arrow, new Vector2(0f, 0.5f), 90f);
    }

    /// <summary>
    /// Places an arrow at the top edge of its parent, pointing down at it.
    /// </summary>
    public static void SetArrowFromTop(Transform arrow)
    {
        PlaceArrow(arrow, new Vector2(0.5f, 1f), 0f);
    }

    static void PlaceArrow(Transform arrow, Vector2 anchor, float angle)
    {
        var rect = arrow as RectTransform;
        if (rect != null)
        {
            rect.anchorMin = anchor;
            rect.anchorMax = anchor;
            rect.anchoredPosition = Vector2.zero;
        }
        else
        {
            arrow.localPosition = Vector3.zero;
        }
        arrow.localEulerAngles = new Vector3(0f, 0f, angle);
    }
}
