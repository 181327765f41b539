/*
 * Drives the hub chat panel: it slides the window in from the left, feeds incoming group messages
 * to the global, guild and inbox windows, and keeps an unread badge. Guild history is downloaded
 * only when the guild tab is selected, using the last downloaded sequence and a sequence stored in
 * PlayerPrefs per guild. Standing invites are turned into local messages for the inbox. Listeners
 * are registered in Start and removed in OnDestroy.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public static class GroupExt
{
    /// <summary>
    /// True only for a client address whose user id is the local player's.
    /// </summary>
    public static bool IsSelf(this GroupAddress addr)
    {
        return addr.Type == Ocean.Data.Group.Type.Client && addr.GetUserId() == InstanceController.PlayerID;
    }
}

public class ChatController : MonoBehaviour
{
	public RectTransform m_animationRoot;
	public GameObject m_window;
	public HubChatWindow m_globalChat;
    public HubChatWindow m_guildChat;
    public HubChatWindow m_inbox;

    public CountBubble m_unreadMessages;

	const int MinDownloadMessages = 15;
	/// <summary>
	/// Marks invite messages built locally from standing requests rather than received from the
	/// server.
	/// </summary>
	public const uint SynthesizedMessageSequence = uint.MaxValue;
	/// <summary>
	/// Highest guild sequence downloaded this session; starting at 0 makes the first tab selection
	/// fetch history.
	/// </summary>
	int m_lastDownloadedGuildMessage = 0;

	void Start ()
	{
		m_window.SetActive(false);

		RealtimeConnection.AddListener<GroupMessage>(OnGroupMessage);
        RealtimeConnection.AddListener<GroupMembership>(OnGroupMembership);
        RealtimeConnection.AddListener<LeftGroup>(OnLeftGroup);
        RealtimeConnection.AddListener<StandingGroupRequests>(OnStandingGroupRequests);

		m_globalChat.Group = default(GroupAddress);
        m_guildChat.OnSelect = GuildTabSelected;
        if (GroupController.Instance.GuildInfo != null)
        {
            m_guildChat.Group = GroupAddress.FromRepr(GroupController.Instance.GuildInfo.Group);
            // Counts guild messages that arrived since the sequence last stored as seen.
            StartCoroutine(ShowUnreadGuildMessages());
        }
        m_inbox.Group = new GroupAddress(Ocean.Data.Group.Type.Client, InstanceController.PlayerID);
	}

    void GuildTabSelected(DialogTab<HubChatWindow> tab)
    {
        if (GroupController.Instance.GuildInfo != null)
		{
			var latestSeenMessageSequnce = (int) GroupController.Instance.GuildInfo.latest_message_sequence;
			var current = m_lastDownloadedGuildMessage;
			var end = latestSeenMessageSequnce + 1;
			// Begin is the earlier of the next undownloaded message and 15 before the end, floored
			// at 0. E.g. latest 40 with 30 downloaded gives end 41 and begin min(31, 26) = 26;
			// latest 5 with none downloaded gives min(1, -9) = -9, floored to 0.
			var begin = Math.Max(0, Math.Min(current + 1, end - MinDownloadMessages));
            if (latestSeenMessageSequnce > current)
			{
                RealtimeConnection.Send(new DownloadMessages
				{
                    address = m_guildChat.Group.Value.Repr,
					begin = (uint) begin,
					end = (uint) end
				});

                // Storing the sequence as seen lets ShowUnreadGuildMessages count only newer
                // messages on a later start.
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("latest_seen_guild_message_sequence"), latestSeenMessageSequnce);
                m_lastDownloadedGuildMessage = latestSeenMessageSequnce;
			}
		}
    }

    IEnumerator ShowUnreadGuildMessages()
    {
        while (GroupController.Instance.GuildInfo == null)
        {
            yield return null;
        }

        uint seen_guild = (uint)PlayerPrefs.GetInt(ServerEnvironment.GetKey("latest_seen_guild_message_sequence_guildid"), 0);
        // A different stored guild id means the saved sequence belongs to another guild, so it is
        // reset to 0 and the new id is stored before counting.
        if (seen_guild != GroupController.Instance.GuildAddress.Value.Id)
        {
            PlayerPrefs.SetInt(ServerEnvironment.GetKey("latest_seen_guild_message_sequence"), 0);
            PlayerPrefs.SetInt(ServerEnvironment.GetKey("latest_seen_guild_message_sequence_guildid"), (int)GroupController.Instance.GuildAddress.Value.Id);
        }
        int available = (int)GroupController.Instance.GuildInfo.latest_message_sequence;
        int seen = PlayerPrefs.GetInt(ServerEnvironment.GetKey("latest_seen_guild_message_sequence"), 0);
        if (available > seen)
        {
            // Adds the gap, e.g. 12 available and 9 seen adds 3.
            m_unreadMessages.Count += available - seen;
        }
    }
		
	void OnDestroy()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
	}

    float m_direction;
    float m_time;
    bool m_animating;
    float m_animationLength = 0.5f;

	public void Open()
	{
		if (HubTutorial.IsTutorial)
		{
			return;
		}

		m_unreadMessages.Count = 0;
		m_window.SetActive(true);

        m_direction = 1;
        // The panel width is set to a third of its parent's width before animating.
        m_animationRoot.sizeDelta = new Vector2((m_animationRoot.parent.transform as RectTransform).sizeDelta.x / 3, m_animationRoot.sizeDelta.y);
        
        // A running animation reads the new direction on its next step, so no second coroutine
        // starts.
        if (!m_animating)
        {
            m_animating = true;
            StartCoroutine(AnimateDialog());    
        }
	}

	public void Close()
	{
        m_direction = -1;
        if (!m_animating)
        {
            m_animating = true;
            StartCoroutine(AnimateDialog());
        }
	}

    /// <summary>
    /// Moves m_time toward m_animationLength when opening or toward 0 when closing, one step per
    /// frame, and eases the position between off-screen left and 0. The loop conditions read
    /// m_direction each frame, so calling Open or Close mid-animation reverses it in place.
    /// SmoothStep clamps the ratio, so overshoot past either end holds the position.
    /// </summary>
    IEnumerator AnimateDialog()
    {
        var closed = new Vector2(-m_animationRoot.sizeDelta.x, m_animationRoot.anchoredPosition.y);
        var open = new Vector2(0, m_animationRoot.anchoredPosition.y);
        do
        {
            do
            {
                m_time += Time.deltaTime * m_direction;
                m_animationRoot.anchoredPosition = Vector2.Lerp(closed, open, Mathf.SmoothStep(0, 1, m_time / m_animationLength));
                yield return null;
            }
            while (m_direction < 0 && m_time > 0);
        }
        while (m_direction > 0 && m_time < m_animationLength);

        // The window is hidden only when the animation ended closed.
        if (m_time <= 0)
        {
            m_window.SetActive(false);
        }

        m_animating = false;
    }
        
	void OnGroupMessage(GroupMessage msg)
	{
		// Historical messages and those arriving while the window is open are not counted.
		if (!m_window.activeSelf && !msg.historical)
		{
			++m_unreadMessages.Count;
		}
		m_globalChat.OnMessageReceived(msg);
        m_guildChat.OnMessageReceived(msg);
        var group = GroupAddress.FromRepr(msg.Group);
        // The inbox only gets invites sent to this player that are not approvals.
        if (group.IsSelf() && msg.invite != null && !msg.invite.is_approval)
        {
            m_inbox.OnMessageReceived(msg);
        }
	}

    void OnStandingGroupRequests(StandingGroupRequests msg)
    {
        var group = new GroupAddress(Ocean.Data.Group.Type.Client, (uint)InstanceController.PlayerID);
        foreach (var invite in msg.received_invites)
        {
            // Each standing invite becomes a synthesized non-historical message to the player; it
            // bypasses OnGroupMessage, so the unread count does not change.
            GroupMessage invite_message = new GroupMessage{
                Group = group.Repr,
                historical = false,
                invite = new GroupMessage.InviteParams{
                    Group = invite.Group,
                    group_properties = invite.properties,
                    invitee = InstanceController.PlayerID,
                    is_approval = false},
                sequence = SynthesizedMessageSequence
            };
            m_inbox.OnMessageReceived(invite_message);
        }
    }

	void OnGroupMembership(GroupMembership gm)
	{
		var g = GroupAddress.FromRepr(gm.info.Group);
		if (g.Type == Ocean.Data.Group.Type.Guild)
		{
            // The guild address comes from GroupController's info rather than from this message.
            m_guildChat.Group = GroupAddress.FromRepr(GroupController.Instance.GuildInfo.Group);
		}
	}

	void OnLeftGroup(LeftGroup msg)
	{
		var g = GroupAddress.FromRepr(msg.Group);
		if (g.Type == Ocean.Data.Group.Type.Guild)
		{
			// Leaving the guild clears its history and unsets the guild window's group.
			m_guildChat.ClearHistory();
			m_guildChat.Group = null;
		}
	}
}
