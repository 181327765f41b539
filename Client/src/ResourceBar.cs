/*
 * Animates a bar and label toward the current amount of one resource type, restarting whenever
 * OceanResources reports a change to that type and waiting until the map has been shown before
 * drawing.
 */
using System.Collections;
using Ocean.Data;
using UnityEngine;
using UnityEngine.UI;

public class Resourcebar : MonoBehaviour
{
	public ResourceType.Type m_resourceType;
	public RectTransform m_background;
	public RectTransform m_current;
	public Text m_text;

	private float m_currentFloat;
	private float m_currentVelocity;

	void OnEnable ()
	{
		OceanResources.OnChanged += OnChanged;
		OnChanged (m_resourceType);
	}

	void OnDisable ()
	{
		OceanResources.OnChanged -= OnChanged;
	}

	void OnChanged (ResourceType.Type type)
	{
		if (type == m_resourceType) {
			// Stopping first keeps only one animation running per bar.
			StopAllCoroutines ();
			StartCoroutine (CoUpdate ());
		}
	}

	IEnumerator CoUpdate ()
	{
		while (InstanceController.Instance == null || !InstanceController.Instance.HasShowMapCalled) {
			yield return null;
		}

		while (Animate ()) {
			yield return null;
		}
	}

	private bool Animate ()
	{
		int target = OceanResources.Get (m_resourceType);
		m_currentFloat = Mathf.SmoothDamp (m_currentFloat, target, ref m_currentVelocity, 0.3f);
		// The Min step moves at least one unit per frame toward a higher target, so SmoothDamp's
		// slow tail still finishes, and it snaps straight down when the target is lower.
		m_currentFloat = Mathf.Min (m_currentFloat + 1.0f, target);

		int current = Mathf.RoundToInt (m_currentFloat);
		int? cap = OceanResources.Cap (m_resourceType);

		Rect rect = m_background.rect;
		// Without a cap, the fill follows (atan(v/42000)/(π/2))^(1/3): 0 gives 0, 42000 gives
		// about 0.79, and it approaches 1 without reaching it.
		float fraction = cap != null ? m_currentFloat / cap.Value : UncappedCurve (m_currentFloat);
		m_current.SetInsetAndSizeFromParentEdge (RectTransform.Edge.Left, 0.0f, rect.width * fraction);
		(m_current.GetChild (0) as RectTransform).SetInsetAndSizeFromParentEdge (RectTransform.Edge.Left, 0.0f, rect.width);
		m_text.text = PriceLabel.FormatCurrency (current);
		m_text.color = (cap.HasValue && current >= cap.Value) ? Color.red : Color.white;

		if (cap != null) {
			GetComponent<ToolTip> ().SetArguments (new object[] {cap.Value});
		}

		// The coroutine ends once the rounded value equals the target.
		return target != current;
	}

	private float UncappedCurve (float value)
	{
		int fifty_percent_refix = 14000;
		float steepness = 3;

		return Mathf.Pow (Mathf.Atan (value / (fifty_percent_refix * steepness)) / (Mathf.PI / 2), 1 / steepness);
	}
}
