using System;
using UnityEngine;

/// <summary>
/// A localized pop-up with one button (ok) or three (for example rate now / never / later). Each
/// button calls its action and closes the pop-up.
/// </summary>
public class AlertBox : MonoBehaviour
{
    public TextLocalizer m_message;

    private Action[] m_actions = new Action[0];

    public string MessageID
    {
        set { if (m_message != null) m_message.TextID = value; }
    }

    public void ShowAlert(Action onOk)
    {
        Show(onOk);
    }

    public void ShowAlert(Action first, Action second, Action third)
    {
        Show(first, second, third);
    }

    private void Show(params Action[] actions)
    {
        m_actions = actions;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Button handler; index 0 is the ok (or first) button.
    /// </summary>
    public void OnButton(int index)
    {
        Action action = index < m_actions.Length ? m_actions[index] : null;
        Destroy(gameObject);
        if (action != null)
            action();
    }
}
