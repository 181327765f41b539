/*
 * Keeps a list of active shake effects, advances each one every Update and drops finished ones,
 * and sums every effect's offset for a given position and seed in Apply.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraShaker {
    List<ShakeEffect> m_effects = new List<ShakeEffect>();

    public void Add(ShakeEffect effect) {
        m_effects.Add(effect);
    }
    public void Update() {
        // Walking backwards lets RemoveAt drop an entry without skipping the next one.
        for(int i=m_effects.Count-1; i>=0; --i) { 
            m_effects[i].Update();
            if(m_effects[i].IsDone())
                m_effects.RemoveAt(i);
        }
    }
    public Vector3 Apply(Vector3 pos, float seed) {
        Vector3 shakeOffset = Vector3.zero;
        for(int i=0; i<m_effects.Count; ++i) {
            shakeOffset += m_effects[i].Apply (pos, seed);
        }
        return shakeOffset;
    }
}
