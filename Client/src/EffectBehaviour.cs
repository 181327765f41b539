/*
 * Destroys its GameObject once every child particle system has finished, whether or not Stop was
 * called. Stop ends emission and marks the effect stopped, so that disabling it later also
 * destroys it.
 */
using UnityEngine;

public class EffectBehaviour : MonoBehaviour {

	private ParticleSystem[] m_particleSystems = null;

	private bool m_stopped = false;

	/// <summary>
	/// Runs after Stop has set m_stopped, for example when the object is deactivated while its
	/// particles are still playing. Destroying it here keeps a stopped effect from lingering in a
	/// pooled or hidden hierarchy.
	/// </summary>
	private void OnDisable () {
		if (m_stopped && (gameObject != null)) {
			Destroy(gameObject);
		}
	}

	public void Stop () {
		// Re-enabling the component lets Update poll for the particles to finish, even if the
		// component had been disabled.
		enabled = true;
		m_stopped = true;
		// An inactive object gets no Update calls, so it is destroyed at once.
		if (!gameObject.activeInHierarchy) {
			Destroy(gameObject);
			return;
		}

        //stop hierarchy particles
		m_particleSystems = GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < m_particleSystems.Length; ++i) {
			// Passing false stops only that system, because GetComponentsInChildren already
			// returned each child system.
			m_particleSystems[i].Stop(false);
		}
	}

	private void Update () {
		// Collected lazily, so Update also cleans up an effect that was never stopped. With no
		// particle systems, the loop below is skipped and the object is destroyed on the first
		// frame.
		if (m_particleSystems == null) {
			m_particleSystems = GetComponentsInChildren<ParticleSystem>();
		}
		for (int i = 0; i < m_particleSystems.Length; ++i) {
			if (m_particleSystems[i].IsAlive(false)) {
				return;
			}
		}
		Destroy(gameObject);
	}

}
