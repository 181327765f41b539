/*
 * Draws no vertices, leaving a Graphic that can receive pointer raycasts while rendering nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputReceiver : Graphic
{
	protected override void OnPopulateMesh(VertexHelper helper)
	{
		helper.Clear();
	}
}
