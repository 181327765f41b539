/*
 * Draws a horizontal bar with a current fill and an optional potential fill, each sized as a
 * fraction of the background width, plus an optional label. SetValues stores the values and
 * redraws. Layout changes redraw the bar while it is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Attributebar : MonoBehaviour {

	public RectTransform m_background;
	public RectTransform m_current;
	public RectTransform m_potential;
	public Text m_text;
	
	float m_currentValue;
	float m_potentialValue;
	float m_maximumValue;
	
	public void SetValues(float current, float potential, float maximum, string format) {
		m_currentValue = current;
		m_potentialValue = potential;
		m_maximumValue = maximum;
		Refresh();
		if (m_text != null) {
			// In the format string, {0} is current, {1} is potential and {2} is maximum.
			m_text.text = string.Format(format, current, potential, maximum);
		}
	}
	
	void Refresh() {
		Rect rect = m_background.rect;
		
		if (m_current != null) {
			// Example: a width of 200 with 50 of 100 gives 100. A maximum of 0 gives a full bar.
			float currentWidth = m_maximumValue != 0 ? rect.width * m_currentValue/m_maximumValue : rect.width;
			// The first child stays at full background width, so it does not scale with the fill
			// width.
			m_current.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, currentWidth);
			(m_current.GetChild(0) as RectTransform).SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, rect.width);
		}
		
		if (m_potential != null) {
			float potentialWidth = m_maximumValue != 0 ? rect.width * m_potentialValue/m_maximumValue : rect.width;
			m_potential.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, potentialWidth);
			(m_potential.GetChild(0) as RectTransform).SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, rect.width);
		}
	}
	
	void OnRectTransformDimensionsChange() {
		if (isActiveAndEnabled) {
			Refresh();
		}
	}
}
