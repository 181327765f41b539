/*
 * Fades the left and right steering images by direction: 1 lights left fully, -1 lights right
 * fully, and 0 leaves both at alpha 0.3.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurningIndicator : MonoBehaviour
{
	public void SetSteering(float direction)
	{
		this.m_left.color = new Color(1f, 1f, 1f, Mathf.Lerp(0.3f, 1f, direction));
		this.m_right.color = new Color(1f, 1f, 1f, Mathf.Lerp(0.3f, 1f, -direction));
	}

	public Image m_left;

	public Image m_right;
}
