/*
 * Once a second, shows a connection icon. It uses the error sprite when no packet has arrived for
 * over 5 seconds, otherwise the warning sprite when the RTT roundtrip is above 1000000, and
 * otherwise hides the image. The loop starts hidden on each enable and stops with the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Ocean.Proto;

public class ConnectionIndicator : MonoBehaviour
{
    public Image m_image;
    public Sprite m_warning;
    public Sprite m_error;

    void OnEnable()
    {
        m_image.enabled = false;
        StartCoroutine(CoUpdate());
    }

    IEnumerator CoUpdate()
    {
        while (true)
        {
            if (SingletonPersistentBehaviour<RealtimeConnection>.Instance.RTC.TimeSinceLastPacket > 5.0f)
            {
                m_image.enabled = true;
                m_image.sprite = m_error;
            }
            else if (SingletonPersistentBehaviour<RealtimeConnection>.Instance.RTC.RTT.Roundtrip > 1000000)
            {
                m_image.enabled = true;
                m_image.sprite = m_warning;
            }
            else
            {
                m_image.enabled = false;
            }

            yield return new WaitForSeconds(1);
        }
    }
}
