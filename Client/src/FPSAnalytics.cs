using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Samples the frame rate during a match and reports the average and the worst second to
/// analytics when the match object goes away.
/// </summary>
public class FPSAnalytics : MonoBehaviour
{
    int m_frames;
    float m_time;

    int m_secondFrames;
    float m_secondTime;
    int m_minFPS = int.MaxValue;

    void Update()
    {
        float dt = Time.unscaledDeltaTime;
        m_frames++;
        m_time += dt;

        m_secondFrames++;
        m_secondTime += dt;
        if (m_secondTime >= 1f)
        {
            m_minFPS = Mathf.Min(m_minFPS, Mathf.RoundToInt(m_secondFrames / m_secondTime));
            m_secondFrames = 0;
            m_secondTime = 0;
        }
    }

    void OnDestroy()
    {
        // Less than a second of play gives no meaningful sample.
        if (m_time < 1f || Bootstrap.Instance == null)
        {
            return;
        }

        Bootstrap.Instance.LogAnalytics("fps", new Dictionary<string, string>()
        {
            { "map", Application.loadedLevelName },
            { "average_fps", Mathf.RoundToInt(m_frames / m_time).ToString() },
            { "min_fps", m_minFPS.ToString() },
            { "duration", ((int)m_time).ToString() }
        });
    }
}
