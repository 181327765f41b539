/*
 * Loops a clip on an AudioSource it adds at Start, restarting the clip whenever it stops, and sets
 * volume to the boat's canonical speed clamped to 0..1.
 */
using UnityEngine;

public class BoatSailSound : MonoBehaviour {
    public AudioClip m_clip;
    AudioSource m_audioSource;
    Boat m_boat;

    void Start() {
        m_audioSource = gameObject.AddComponent<AudioSource>();
        m_boat = GetComponent<Boat>();
    }

    void Update() {
        if (!m_audioSource.isPlaying) {
            m_audioSource.clip = m_clip;
            m_audioSource.Play();
        } else {
            var state = m_boat.Canonical;
            m_audioSource.volume = Mathf.Clamp01(state.Velocity.magnitude);
        }
    }
}
