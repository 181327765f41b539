using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A UI Canvas scaling script that tries to keep Unity's UI similar sized across platforms and devices.
/// It calculates the required DPI based on a predetermined design DPI and resolution. This DPI is then
/// used to shrink the size if required, so that the actual DPI is matched. Scale factor is clamped to
/// avoid having UI too small which would be unusable.
/// 
/// This script should be attached to any root Unity UI Canvas.
/// </summary>
[RequireComponent(typeof(Canvas))]
[ExecuteInEditMode]
public class OceanCanvasScaler : UIBehaviour
{
	private Canvas m_canvas;

	public bool m_override;
	[Range(0, 2)]
	public float m_ScaleFactor = 1;	// For testing.
	public float m_minScaleFactor = 1;
	public float m_maxScaleFactor = 1.2f;

	public Vector2 m_referenceResolution = new Vector2(2048, 1536);

	/// <summary>
	/// Design (target) DPI used by all UI inside the canvas.
	/// </summary>
	public float m_designDPI = 264;

	/// <summary>
	/// Track state.
	/// </summary>
	private float m_prevScaleFactor = 1;

	public bool m_clamp = true;

	protected OceanCanvasScaler()
	{
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		m_canvas = GetComponent<Canvas>();
		CalculateScale();
	}

	protected override void OnDisable()
	{
		// Restores a scale of 1 so a disabled scaler leaves no leftover scaling.
		SetScaleFactor(1);
		base.OnDisable();
	}

	// Calculates the scale factor so that the UI is rendered at the estimated screen DPI.
	private void CalculateScale()
	{
		if (m_canvas == null || !m_canvas.isRootCanvas)
		{
			return;
		}

		// Base scale fits the reference height, e.g. a 768-pixel screen gives 768 / 1536 = 0.5.
		float scaleFactor = Screen.height / m_referenceResolution.y;

		float DPI = Screen.dpi;
		// Screen.dpi is 0 when unknown; then only the resolution scale applies.
		if (DPI > 0)
		{
			float actualSizeOnScreen = m_referenceResolution.y / m_designDPI;	// Assumed DPI.
			float expectedSizeOnScreen = Screen.height / DPI;	// Actual DPI.

			// With the defaults, a 1536-pixel-high 326-dpi screen gives (1536 / 264) / (1536 /
			// 326) ≈ 1.23, clamped to 1.2.
			float factor = actualSizeOnScreen / expectedSizeOnScreen;

			if (m_override)
			{
				factor = m_ScaleFactor;
			}
			if (m_clamp)
			{
				factor = Mathf.Clamp(factor, m_minScaleFactor, m_maxScaleFactor);
			}

			scaleFactor *= factor;
		}

		SetScaleFactor(scaleFactor);
	}

	protected void SetScaleFactor(float scaleFactor)
	{
		// Skips writing the canvas when the value is unchanged.
		if (scaleFactor == m_prevScaleFactor)
		{
			return;
		}

		m_canvas.scaleFactor = scaleFactor;
		m_prevScaleFactor = scaleFactor;
	}
}
