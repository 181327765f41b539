/*
 * Fills the attached localized text with the account GUID on start, and copies that same GUID to
 * the clipboard on request.
 */
using UnityEngine;

public class AccountID : MonoBehaviour
{
    public AlertBox m_copySucceededAlert;
    
    void Start()
    {
        GetComponent<TextLocalizer>().SetArguments(Bootstrap.AccountGUID);
    }

    public void CopyIDToClipboard()
    {
        ClipboardTool.ExportString(Bootstrap.AccountGUID, m_copySucceededAlert);
    }
}
