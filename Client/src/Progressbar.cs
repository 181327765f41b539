/*
 * Draws a progress bar whose fill is revealed by a mask sized to Value times the bar width. The
 * displayed value eases up and snaps down.
 */
using UnityEngine;
using UnityEngine.UI;

public class Progressbar: MonoBehaviour
{
	public float Value {
		get;
		set;
	}
	
	public string Status {
		get { return m_text.text; }
		set { m_text.text = value; }
	}
	
	[SerializeField]
	public RectTransform	m_mask;
	
	[SerializeField]
	public Text	m_text;

	float	m_valueAnim;
	float	m_valueAnimVel;
	
	void Start()
	{
		// Sizes the mask once before the first frame is drawn.
		Update();
	}
	
	void Update()
	{
		// Rises are smoothed over about 0.25 seconds; drops are applied at once and reset the
		// velocity.
		if (Value > m_valueAnim)
			m_valueAnim = Mathf.SmoothDamp(m_valueAnim, Value, ref m_valueAnimVel, 0.25f);
		else
		{
			m_valueAnim = Value;
			m_valueAnimVel = 0.0f;
		}
		
		Rect	rect = (transform as RectTransform).rect;
		// With Value 0.5 and a 200-wide bar, the mask is 100 wide while its child stays 200 wide,
		// so the fill is cut off rather than stretched.
		m_mask.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0.0f, rect.width * m_valueAnim);
		(m_mask.GetChild(0).transform as RectTransform).SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0.0f, rect.width);
	}
}
