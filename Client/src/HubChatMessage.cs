/*
 * Fills one chat line from a ChatMessage: the local HH:mm time, the sender (tinted when it is the
 * local player), the text and the rich-text flag. It keeps the sender id so a click can open that
 * player's info dialog.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class HubChatMessage : MonoBehaviour
{
	public Text m_time;
	public Text m_sender;
	public Text m_message;

	uint m_id;
	
	public void Prepare(HubChatWindow.ChatMessage msg)
	{
		m_id = msg.sender_id;
		// Only highlight the player
		if (m_id == InstanceController.PlayerID)
		{
			m_sender.color = new Color32(149, 249, 105, 255);
		}

		m_time.text = ToLocalTimeString(msg.timestamp_utc);
		m_sender.text = msg.sender;
		m_message.text = msg.message;
		m_message.supportRichText = msg.rich_text;
	}

	public void OpenPlayerInfoDialog()
	{
		PlayerInfoDialog.Create(m_id).Show();
	}

	public static string ToLocalTimeString(long utc)
	{
		DateTime dtUtc = FromTimestamp(utc);
		DateTime dtLocal = TimeZone.CurrentTimeZone.ToLocalTime(dtUtc);
		return dtLocal.ToString("HH:mm");
	}

	public static DateTime FromTimestamp(long timestamp)
	{
		// Reads the timestamp as seconds since the Unix epoch. For example, 90 gives 00:01:30 on
		// that day.
		return new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(timestamp);
	}
}
