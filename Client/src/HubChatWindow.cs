/*
 * Chat tab for one group, optionally narrowed to a single other party. OnSendMessage posts typed
 * text to OtherParty when it is set, and to Group otherwise. OnMessageReceived drops messages for
 * other groups or senders and finds the message's place by sequence number. It skips duplicates
 * and builds a chat line, guild invitation or system line from whichever payload is set. Children
 * of the message root are kept in reverse sequence order, so the newest message sits first.
 * ClearHistory empties both the children and m_history.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using static Ocean.Proto.Channel;
using System;
using Ocean.Proto;
using UnityEngine.EventSystems;

public class HubChatWindow : DialogTab<HubChatWindow>, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
	public GameObject m_messageRoot;
	public GameObject m_messageTemplate;
	public GameObject m_inviteTemplate;
	public GameObject m_systemMessageTemplate;
	public GameObject m_offerTemplate;
	public GameObject m_disabled;
	public GameObject m_enabled;
	public InputField m_editMessage;
	public Image m_selectedHighlight;
	public GameObject m_inputArea;
	public GameObject m_inputAreaDisabled;

	public struct ChatMessage
	{
		public uint sender_id;
		public long timestamp_utc;
		public string sender;
		public string message;
		public bool rich_text;
	}

	/// <summary>
	/// Null means no group. The setter swaps the enabled and disabled panels to match.
	/// </summary>
	private GroupAddress? m_group;
	private HubChatShopOffer m_pendingOffer;
	/// <summary>
	/// Pairs of sequence number and object, sorted ascending by sequence. The stored object is null
	/// for payloads that build nothing, such as offers.
	/// </summary>
	private List<KeyValuePair<uint, GameObject>> m_history = new List<KeyValuePair<uint, GameObject>>();
	private uint m_latestMsgSequence;
	
	public GroupAddress? Group
	{
		get
		{
			return m_group;
		}
		set
		{
			if (m_enabled != null && m_disabled != null)
			{
				m_disabled.SetActive(value == null);
				m_enabled.SetActive(value != null);
				m_inputArea.SetActive(value != null);
				m_inputAreaDisabled.SetActive(value == null);
			}

			m_group = value;
		}
	}

	public GroupAddress? OtherParty
	{
		get;
		set;
	}

	public void OnSendMessage()
	{
		// Empty input is ignored, and nothing is sent without a group.
		if (Group != null && m_editMessage.text != string.Empty)
		{
			Chat chatMessage = new Chat();
			chatMessage.message = m_editMessage.text;

			if (OtherParty != null)
			{
				chatMessage.Group = OtherParty.Value.Repr;
			}
			else
			{
				chatMessage.Group = Group.Value.Repr;
			}

			RealtimeConnection.Send(chatMessage, Semantic.Chat);
			m_editMessage.text = string.Empty;
		}
	}

	public void OnMessageReceived(GroupMessage msg)
	{
		if (Group == null)
		{
			return;
		}

		if (msg.Group != Group.Value.Repr)
		{
			return;
		}

		if (OtherParty != null)
		{
			if (msg.sender != OtherParty.Value.Repr)
			{
				return;
			}
		}

		m_history = m_history ?? new List<KeyValuePair<uint, GameObject>>();

		// Search position to insert at.
		int pos = 0;
		if (msg.sequence == uint.MaxValue)
		{
			// A sequence of uint.MaxValue is appended at the end without a duplicate check.
			pos = m_history.Count;
		}
		else
		{
			if (m_history.Count > 0)
			{
				// A sequence at or below the first key keeps pos at 0. Example: for keys [3,5,9],
				// sequence 7 stops at pos 2 because 5 < 7 ≤ 9, while 12 runs off the end to pos 3
				// and is appended.
				if (msg.sequence > m_history[0].Key)
				{
					pos = 1;
					for (; pos < m_history.Count; pos++)
					{
						if (m_history[pos - 1].Key < msg.sequence && msg.sequence <= m_history[pos].Key)
						{
							break;
						}
					}
				}
			}

			if (pos < m_history.Count)
			{
				// An equal key means the message is already shown, so it is dropped.
				if (msg.sequence == m_history[pos].Key)
				{
					return;
				}
			}
		}

		// Create a message.
		GroupAddress from = GroupAddress.FromRepr(msg.sender);

		GameObject newChatObj = null;
		if (msg.chat != null)
		{
			ChatMessage chatmsg;
			chatmsg.timestamp_utc = msg.timestamp_utc;
			chatmsg.sender_id = from.GetUserId();
			chatmsg.message = msg.chat.text;

			// The server-supplied name is preferred, then a known user name, then the address
			// text.
			if (msg.sender_nameSpecified)
			{
				chatmsg.sender = msg.sender_name;
			}
			else
			{
				string sender_name;
				if (GroupController.KnownUserNames.TryGetValue(from.GetUserId(), out sender_name))
				{
					chatmsg.sender = sender_name;
				}
				else
				{
					chatmsg.sender = from.ToString();
				}
			}
			
			chatmsg.rich_text = msg.allow_rich_text;
			newChatObj = CreateChatMessage(chatmsg);
		}
		else if (msg.invite != null)
		{
			// Only guild invitations addressed to the local player get the accept widget. Every
			// other invite becomes a system line.
			if (msg.invite.invitee == InstanceController.PlayerID && GroupAddress.FromRepr(msg.invite.Group).Type == Ocean.Data.Group.Type.Guild)
			{
				newChatObj = UnityEngine.Object.Instantiate(m_inviteTemplate);
				GuildInvitationMessage invite = newChatObj.GetComponent<GuildInvitationMessage>();
				invite.SetGuild(msg.invite.group_properties.name);
				invite.SetGroup(GroupAddress.FromRepr(msg.invite.Group));
			}
			else
			{
				newChatObj = CreateSystemMessage(msg.timestamp_utc, msg.invite.is_approval ? "GUILD_MSG_USER_ACCEPTED" : "GUILD_MSG_USER_INVITED", msg.invite.invitee_name, msg.invite.member_info.id);
			}
		}
		else if (msg.join != null)
		{
			newChatObj = CreateSystemMessage(msg.timestamp_utc, msg.join.is_request ? "GUILD_MSG_JOIN_REQUESTED" : "GUILD_MSG_JOINED", msg.join.member_info.name, msg.join.member_info.id);
		}
		else if (msg.kick != null)
		{
			newChatObj = CreateSystemMessage(msg.timestamp_utc, "GUILD_MSG_KICKED", msg.kick.kicked_name, msg.kick.kicked);
		}
		else if (msg.leave != null)
		{
			newChatObj = CreateSystemMessage(msg.timestamp_utc, "GUILD_MSG_LEFT", msg.leave.leaver_name, from.GetUserId());
		}
		else if (msg.offer != null)
		{
			// Is handled through send shop offer.
		}
		else if (msg.deny != null)
		{
			newChatObj = CreateSystemMessage(msg.timestamp_utc, "GUILD_MSG_DENIED", msg.deny.denied_name, msg.deny.joiner);
		}

		// Computed before insertion; it is the sibling index counted from the newest end. With
		// keys [3,5,9] and pos 2, newPos is 1, which places the new line right after the 9.
		int newPos = m_history.Count - pos;

		if (pos < m_history.Count)
		{
			if (msg.sequence == m_history[pos].Key)
			{
				return;
			}

			m_history.Insert(pos, new KeyValuePair<uint, GameObject>(msg.sequence, newChatObj));
		}
		else
		{
			m_history.Add(new KeyValuePair<uint, GameObject>(msg.sequence, newChatObj));
		}

		// Render message.
		if (newChatObj == null)
		{
			// An empty placeholder keeps the number of children equal to m_history's count, so
			// later sibling indices still line up.
			newChatObj = new GameObject();
		}

		newChatObj.transform.SetParent(m_messageRoot.transform, false);
		newChatObj.transform.SetSiblingIndex(newPos);
		newChatObj.SetActive(true);

		// Store message sequence.
		m_latestMsgSequence = Math.Max(m_latestMsgSequence, msg.sequence);
	}

	private GameObject CreateChatMessage(ChatMessage chatmsg)
	{
		GameObject obj = GameObject.Instantiate(m_messageTemplate);

		obj.GetComponent<HubChatMessage>().Prepare(chatmsg);

		return obj;
	}

	private GameObject CreateSystemMessage(long timestamp, string text_id, string name, uint id)
	{
		GameObject obj = GameObject.Instantiate(m_systemMessageTemplate);
		SystemChatMessage info= obj.GetComponent<SystemChatMessage>();
		info.Prepare(timestamp, text_id, id, new object[] { name });
		return obj;
	}

	public void ClearHistory()
	{
		m_messageRoot.transform.DestroyChildren();
		m_history.Clear();
	}

	private void CreateOwnOfferMessage(ShopItemIcon item)
	{
		GameObject gameObj = GameObject.Instantiate(m_offerTemplate);

		m_pendingOffer = gameObj.GetComponent<HubChatShopOffer>();
		m_pendingOffer.Item = item;

		// Fill shop offer info.
		m_pendingOffer.Prepare((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, PlayerName.Name, string.Empty);
		m_pendingOffer.transform.SetParent(m_messageRoot.transform, false);
		// The offer goes first, which is the newest-message position.
		m_pendingOffer.transform.SetAsFirstSibling();

		// Copy and position shop item icon.
		ShopItemIcon copyItem = item.Clone();
		// The copy loses its CanvasGroup and Draggable and gets a 104 by 104 layout size. That
		// leaves a fixed display icon that opens view-mode item info when clicked.
		UnityEngine.Object.Destroy(copyItem.GetComponent<CanvasGroup>());
		copyItem.transform.SetParent(m_pendingOffer.transform, false);
		LayoutElement layout = copyItem.gameObject.AddComponent<LayoutElement>();
		layout.preferredWidth = 104f;
		layout.preferredHeight = 104f;
		UnityEngine.Object.Destroy(copyItem.GetComponent<Draggable>());
		copyItem.m_itemIcon.GetComponent<BaseItemIcon>().OpenInfoFromClick(ItemInfoDialog.Mode.View);
		
		gameObj.SetActive(true);
	}

	public void OnDrop(PointerEventData data)
	{
	}

	public void OnPointerEnter(PointerEventData data)
	{
	}

	public void OnPointerExit(PointerEventData data)
	{
	}
}
