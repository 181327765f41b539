using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button component which triggers an event when it is double-clicked.
/// </summary>
public class DoubleClickButton : MonoBehaviour, IPointerDownHandler
{
	private float m_lastDownTime;
	[SerializeField]
	private DoubleClickedEvent m_onDoubleClick = new DoubleClickedEvent();

	[System.Serializable]
	public class DoubleClickedEvent : UnityEvent
	{
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		// Start time is 0, so a press within the first half second of play counts as a double
		// click.
		if (Time.time - m_lastDownTime <= 0.5f) // Two taps/clicks were made within 0.5 seconds
		{
			// Resetting stops a third quick press from counting as a second double click.
			m_lastDownTime = 0;
			DoubleClick();
		}
		else
			m_lastDownTime = Time.time;
	}

	private void DoubleClick()
	{
		if (!isActiveAndEnabled)
			return;

		m_onDoubleClick.Invoke();
	}
}
