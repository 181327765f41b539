/*
 * Shows a system chat entry with a local time string and a localized message, and keeps the id
 * that OpenPlayerInfoDialog passes to PlayerInfoDialog.Create.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemChatMessage : MonoBehaviour
{
    public Text m_time;
    public TextLocalizer m_message;
    public uint m_id;

    public void Prepare(long timestamp, string msg, uint id, params object[] p)
    {
        m_id = id;
        m_time.text = HubChatMessage.ToLocalTimeString(timestamp);
        m_message.SetTextAndArguments(msg, p);
    }

    public void OpenPlayerInfoDialog()
    {
        PlayerInfoDialog.Create(m_id).Show();
    }
}
