/*
 * General-purpose confirmation dialog. Create resets the instance to no handler, a hidden price
 * and a visible button. Callers then set the text, button text and an optional OK handler.
 */
using UnityEngine;

public class ConfirmationDialog : Dialog
{
    public delegate void OkHandler();
    public TextLocalizer m_text;
    public TextLocalizer m_buttonText;
    public PriceLabel m_price;
    public GameObject m_buttonGroup;
    private OkHandler m_okHandler;

    /// <summary>
    /// True when the DialogAssets singleton has its ConfirmationDialog set, so callers can check
    /// before calling Create.
    /// </summary>
    public static bool Available
    {
        get { return SingletonBehaviour<DialogAssets>.Instance.ConfirmationDialog != null; }
    }

    public static ConfirmationDialog Create()
    {
        var dialog = GetInstance<ConfirmationDialog>(SingletonBehaviour<DialogAssets>.Instance.ConfirmationDialog);
        dialog.SetOk(null);
        dialog.ShowPrice(false);
        dialog.ShowButton(true);
        return dialog;
    }

    public void SetText(string text, params object[] list)
    {
        m_text.SetTextAndArguments(text, list);
    }

    public void ShowPrice(bool show)
    {
        m_price.gameObject.SetActive(show);
    }

    public void SetButtonText(string text)
    {
        m_buttonText.TextID = text;
    }

    public void SetOk(OkHandler handler)
    {
        m_okHandler = handler;
    }

    /// <summary>
    /// Only runs the handler; closing the dialog is left to the handler or to other code.
    /// </summary>
    public void OkClicked()
    {
        if (m_okHandler != null)
        {
            m_okHandler();
        }
    }

    public void ShowButton(bool show)
    {
        m_buttonGroup.SetActive(show);
    }
}
