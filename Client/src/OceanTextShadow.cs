using UnityEngine;
using UnityEngine.UI;

// This exists to avoid adding a UI.Text && UI.Shadow to prefabs/scenes when changing font size,
// (fonts are always plain white). It's exactly a UIShadow and sets it effectDistance
// on start based on UI.Text's font size.
public class OceanTextShadow : Shadow
{
	public float m_multiplier = 1;

	protected override void Start()
	{
		base.Start();
		Refresh();
	}

	public void Refresh()
	{
		Text text = GetComponent<Text>();
		if (text != null)
		{
			// -2 is default, but font size is usually between 40-20. Divide by -45.
			float size = -text.fontSize / 45f;
			// Both axes get the same negative offset, e.g. font size 45 with multiplier 1 gives
			// (-1, -1).
			size *= m_multiplier;
			effectDistance = new Vector2(size, size);
		}
	}
}
