/*
 * Sets the narrator's localized text and, if the component is active, restarts the Narrator
 * animation from its beginning.
 */
using UnityEngine;

public class TutorialNarrator : MonoBehaviour
{
    public TextLocalizer m_text;
    public Animator m_animator;

    public void SetText(string id)
    {
        m_text.TextID = id;
        if (isActiveAndEnabled)
        {
            m_animator.Play("Narrator",0,0);
        }
    }
}
