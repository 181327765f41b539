/*
 * Plays random clips from m_clips on this object's AudioSource in a loop, waiting each clip's
 * length plus a random gap between m_minDelay and m_maxDelay; the loop ends once the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;

public class AudioRandomizer : MonoBehaviour
{
    public List<AudioClip> m_clips = new List<AudioClip>();
    public float m_minDelay;
    public float m_maxDelay;

    private IEnumerator Start()
    {        
        AudioSource source = GetComponent<AudioSource>();
        while (m_clips.Count > 0)
        {
            source.clip = m_clips[UnityEngine.Random.Range(0, m_clips.Count)];
            source.Play();
            yield return new UnityEngine.WaitForSeconds(source.clip.length + UnityEngine.Random.Range(m_minDelay, m_maxDelay));
        }
    }
}
