/*
 * Tutorial touch pad that counts the pointers held on it. Reaching the required count, two on a
 * mobile device and one in the editor or on other platforms, fires the done event. Lifting every
 * pointer afterwards fires the release event, and the image is green while pressed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TutorialFingerprint : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// These are static, so every instance shares the count and the done flag, and enabling any
    /// instance resets them.
    /// </summary>
    public static int m_currentCount;
    public static bool m_doned;

    [SerializeField]
    private DoneEvent m_onDone = new DoneEvent();
    [SerializeField]
    private ReleaseEvent m_onRelease = new ReleaseEvent();

    [System.Serializable]
    public class DoneEvent : UnityEvent { }
    [System.Serializable]
    public class ReleaseEvent : UnityEvent { }

    private void OnEnable()
    {
        m_currentCount = 0;
        m_doned = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        int requiredFingerCount = Application.isMobilePlatform && !Application.isEditor ? 2 : 1;
        m_currentCount++;
        if (m_currentCount == requiredFingerCount)
        {
            m_onDone.Invoke();
            m_doned = true;
        }

        Image img = GetComponent<Image>();
        img.color = new Color32(0, 202, 0, 255);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        m_currentCount--;
        Image img = GetComponent<Image>();
        img.color = Color.white;

        if (m_currentCount == 0 && m_doned)
        {
            m_onRelease.Invoke();
        }
    }
}
