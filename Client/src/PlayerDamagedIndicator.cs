/*
 * Flashes a damage overlay whose starting alpha is the square root of the damage fraction, so 0.25
 * gives 0.5. The alpha fades linearly over 0.5 seconds, and then the object deactivates itself.
 */
using UnityEngine;

public class PlayerDamagedIndicator : MonoBehaviour {

	public CanvasGroup m_canvasGroup;

	private const float DURATION = 0.5f;

	private float m_damageFactor;
	private float m_time = DURATION;

	public void DamageReceived(float damageFactor) {

		m_time = DURATION;
		m_damageFactor = Mathf.Sqrt(damageFactor);
		m_canvasGroup.alpha = m_damageFactor * Mathf.Clamp01 (m_time/DURATION);
		gameObject.SetActive (true);

	}

	void Update () {
		m_canvasGroup.alpha = m_damageFactor * Mathf.Clamp01 (m_time / DURATION);
		m_time -= Time.deltaTime;

		if (m_time <= 0.0f) {
			gameObject.SetActive (false);
		}
	
	}

}
