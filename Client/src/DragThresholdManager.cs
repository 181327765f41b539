using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Sets the pixel drag threshold based on the DPI of the screen
/// </summary>
[RequireComponent(typeof(EventSystem))]
[DisallowMultipleComponent]
public class DragThresholdManager : MonoBehaviour {

	/// <summary>
	/// Reference DPI for the scale; 192 DPI doubles the threshold, e.g. 5 px to 10 px.
	/// </summary>
	float m_currentDPI = 96; // Not in the unity documentation but looks like this is the constant they henceforth use

	void Start () {
		// Scale the threshold with the screen DPI, but never go below the existing threshold
		if (Screen.dpi > 0)
		{
			EventSystem eventSystem = GetComponent<EventSystem>();
			eventSystem.pixelDragThreshold =
				Mathf.Max(eventSystem.pixelDragThreshold,
						  (int)((Screen.dpi / m_currentDPI) * (eventSystem.pixelDragThreshold)));
			// Written after scaling; Start runs once, so it never compounds.
			m_currentDPI = Screen.dpi;
		}
	}
}
