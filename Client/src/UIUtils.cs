using UnityEngine;
using UnityEngine.EventSystems;

using Ocean;

/// <summary>
/// Some helper methods for fiddling with uiobjects.
/// </summary>
public class UIUtils
{
	/// <summary>
	/// Set if a CanvasGroup is interactable or not.
	/// </summary>
	public static void SetInteractable(CanvasGroup group, bool enabled)
	{
		// Dim the display if we're not interactable
		group.alpha = enabled ? 1.0f : 0.5f;
		// Blocking raycasts stops clicks on the group; interactable is left unchanged.
		group.blocksRaycasts = enabled;
	}
}
