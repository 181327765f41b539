using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// This component instantiates a tooltip prefab in a UI canvas when the object is clicked.
/// </summary>
public class ToolTip : MonoBehaviour, IPointerClickHandler
{
	[SerializeField, HideInInspector]
	private string m_textID;
	private object[] m_arguments;

	#region Accessors
	/// <summary>
	/// Get / Set the localization ID to display in the tooltip.
	/// </summary>
	public string TextID
	{
		get { return m_textID; }
		set { m_textID = value; }
	}
	#endregion

	/// <summary>
	/// Set the arguments to apply to the localization ID.
	/// </summary>
	/// <param name="arguments">The arguments to apply.</param>
	public void SetArguments(params object[] arguments)
	{
		m_arguments = arguments;
	}

	#region Public overrides
	public void OnPointerClick(PointerEventData eventData)
	{
		// Requires an object tagged TopmostCanvas in the scene; the tooltip lives there so it
		// draws above other UI.
		RectTransform canvas = GameObject.FindGameObjectWithTag("TopmostCanvas").transform as RectTransform;

		// Create the tooltip at the pointer
		var tooltipPrefab = Resources.Load<GameObject>("prefabs/ToolTip");
		var tooltipGO = UnityEngine.Object.Instantiate(tooltipPrefab);
		var tooltip = tooltipGO.GetComponent<RectTransform>();
		tooltipGO.GetComponent<ToolTipContent>().m_text.SetTextAndArguments(m_textID, m_arguments);
		tooltipGO.transform.SetParent(canvas, false);

		// Get the position in local space from the screen point
		Vector2 position;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas, eventData.position, eventData.pressEventCamera, out position);
		tooltip.anchoredPosition = position;

		// Forces layout so the new tooltip's rect has its real size before it is clamped.
		Canvas.ForceUpdateCanvases();

		// Get the canvas rect and tooltip rect in local space, translated to the anchored position
		var canvasRect = canvas.rect;
		var tooltipRect = tooltip.rect;
		// Rect is recentred on the pointer, which assumes a centred pivot.
		tooltipRect.center = position;

		// The distance this tooltip has to shift to remain on screen
		Vector2 shift = Vector2.zero;

		// Ensure that the X coordinate is within the canvas
		const float kEdgeSafety = 40.0f;
		// Keeps the tooltip 40 units inside each canvas edge; if the tooltip is wider than the
		// canvas minus 80 both shifts apply and partly cancel.
		if (tooltipRect.min.x < canvasRect.min.x + kEdgeSafety)
		{
			shift.x += canvasRect.min.x - tooltipRect.min.x + kEdgeSafety;
		}
		if (tooltipRect.max.x > canvasRect.max.x - kEdgeSafety)
		{
			shift.x += canvasRect.max.x - tooltipRect.max.x - kEdgeSafety;
		}

		// Ensure that the Y coordinate is within the canvas
		if (tooltipRect.min.y < canvasRect.min.y + kEdgeSafety)
		{
			shift.y += canvasRect.min.y - tooltipRect.min.y + kEdgeSafety;
		}
		if (tooltipRect.max.y > canvasRect.max.y - kEdgeSafety)
		{
			shift.y += canvasRect.max.y - tooltipRect.max.y - kEdgeSafety;
		}

		tooltip.anchoredPosition += shift;
	}
	#endregion
}
