using System;
using UnityEngine;

/// <summary>
/// The contents of the tooltip, to display text.
/// </summary>
public class ToolTipContent : MonoBehaviour
{
	public TextLocalizer m_text;

	private void Update()
	{
		bool open = false;

		for (int i = 0; i < Input.touchCount; ++i)
		{
			// Any touch or mouse release anywhere closes the tooltip, including the release that
			// follows the opening tap.
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				open = true;
                break;
			}
		}

		if (open || Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
