/*
 * Adds its own Canvas and raycaster so the object sorts at SortOrder and receives UI clicks, but
 * only when no canvas exists yet. m_startCalled makes OnDestroy remove only the components it
 * added. SortOrder must be set before Start reads it.
 */
using UnityEngine;
using UnityEngine.UI;


public class TutorialCanvasWorkaround : MonoBehaviour
{
    public int SortOrder { get; set; }

    bool m_startCalled;

    void Start()
    {
        if (gameObject.GetComponent<Canvas>() == null)
        {
            Canvas c = gameObject.AddComponent<Canvas>();

            c.overrideSorting = true;
            c.sortingOrder = SortOrder;

            gameObject.AddComponent<GraphicRaycaster>();

            m_startCalled = true;
        }
    }

    void OnDestroy()
    {
        if (m_startCalled)
        {
            Destroy(GetComponent<GraphicRaycaster>());
            Destroy(GetComponent<Canvas>());
        }
    }
}
