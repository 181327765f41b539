/*
 * Shows a shop offer line in chat with its local time, sender and message. Item holds the offered
 * ShopItemIcon.
 */
using UnityEngine;
using UnityEngine.UI;

public class HubChatShopOffer : MonoBehaviour
{
	public Text m_time;
	public Text m_sender;
	public Text m_message;

	public ShopItemIcon Item
	{
		get;
		set;
	}

	public void Prepare(long timestamp, string sender, string message)
	{
		m_time.text = HubChatMessage.ToLocalTimeString(timestamp);

		m_sender.text = sender;

		m_message.text = message;
	}
}
