/*
 * Shows a running total of damage and healing that fades out. Each AddDamage adds to the total,
 * colours it with m_damage when negative and m_heal otherwise, and restarts a one-second hold
 * followed by a one-second fade. After the fade the total resets to zero and the object hides.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DamageIndicator : MonoBehaviour
{
    public Text m_text;
    public Color m_damage;
    public Color m_heal;
    int m_value;

    void OnEnable()
    {
        StartCoroutine(FadeAway());
    }

    public void AddDamage(int damage)
    {
        // Ignored while the parent is inactive, since the object could not run its fade there.
        if (transform.parent.gameObject.activeInHierarchy)
        {
            m_value += damage;
            // Shows an explicit sign, for example 25 as "+25" and -40 as "-40".
            m_text.text = m_value.ToString("+#;-#");
            m_text.color = m_value < 0 ? m_damage : m_heal;
            // If the object is already showing, the fade restarts; if it is hidden, activating it
            // calls OnEnable, which starts the fade.
            if (gameObject.activeSelf)
            {
                StopAllCoroutines();
                StartCoroutine(FadeAway());
            }
            else
                gameObject.SetActive(true);
        }
    }

    IEnumerator FadeAway()
    {
        m_text.CrossFadeAlpha(1.0f, 0.0f, true);
        yield return new WaitForSeconds(1.0f);

        m_text.CrossFadeAlpha(0.0f, 1.0f, false);
        yield return new WaitForSeconds(1.0f);

        m_value = 0;
        gameObject.SetActive(false);
    }
}
