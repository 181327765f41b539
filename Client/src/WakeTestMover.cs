/*
 * Test component that moves its object around a unit circle about its starting local position, one
 * lap every 8 seconds, and turns its heading to match. At start it sets the altitude of an
 * attached ShipWake.
 */
using UnityEngine;

/// Wake test
class WakeTestMover : MonoBehaviour {
	Vector3 m_basepos;

	/// Initialization work
	public void Start() {
		m_basepos = transform.localPosition;

		var wake = GetComponent<ShipWake>();

		if (wake != null) {
			wake.Altitude = 0.2f;
		}
	}

	/// Rotate the attached object around
	public void Update() {
		var t = Time.timeSinceLevelLoad;

		var eul = transform.localEulerAngles;

		// The yaw counts down from 360 degrees; for example, at t = 2 the angle is π/2, which
		// gives 270.
		eul.y = Mathf.Rad2Deg * (2 * Mathf.PI - t / 4.0f * Mathf.PI % (2 * Mathf.PI));

		transform.localEulerAngles = eul;

		transform.localPosition = m_basepos + new Vector3(Mathf.Cos(t / 4.0f * Mathf.PI), 0,
														  Mathf.Sin(t / 4.0f * Mathf.PI));
	}
}
