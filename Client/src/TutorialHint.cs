/*
 * Waits m_delay seconds after the object starts, then fires the Animator's TutorialHintEnter
 * trigger.
 */
using System.Collections;
using UnityEngine;

public class TutorialHint : MonoBehaviour
{
    public float m_delay;

    private IEnumerator Start()
    {
        yield return new WaitForSeconds(m_delay);
        GetComponent<Animator>().SetTrigger("TutorialHintEnter");
    }
}
