using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using Ocean;
using Ocean.Data;
using Ocean.Proto;
using static Ocean.Proto.Channel;
using Ocean.Extensions.Group;

public class ViewGuildDialog : Dialog
{
	// View/modify the guild with this info
	private GroupInfo m_guild;

	// Information about the guild
	public Text m_name;
	public Text m_tag;
	public Text m_description;

	// Back button
	public GameObject m_back;

	// Join guild button
	public CanvasGroup m_join;
	public PriceLabel m_joinPrice;

	// Players in this guild
	public Transform m_players;
	public GameObject m_playerPrefab;

	// Options - the guild we're displaying is your guild
	public GameObject m_options;

	// Are we loading
	public GameObject m_loading;

	// The content of the dialog
	public GameObject m_content;

	// Is a back button to be shown?
	private bool m_showBack;

	#region Static functions
	/// <summary>
	/// Open up this dialog view the specified guild.
	/// </summary>
	public static ViewGuildDialog Create(GroupInfo guild)
	{
		var dialog = Dialog.GetInstance<ViewGuildDialog>(SingletonBehaviour<DialogAssets>.Instance.ViewGuildDialog);
		dialog.Prepare(guild);
		return dialog;
	}

	/// <summary>
	/// Open up this dialog view the guild of the specified guild id.
	/// </summary>
	public static ViewGuildDialog Create(UInt64 guild, bool showBack)
	{
		var dialog = Dialog.GetInstance<ViewGuildDialog>(SingletonBehaviour<DialogAssets>.Instance.ViewGuildDialog);
		dialog.Prepare(guild, showBack);
		return dialog;
	}
	#endregion

	private void OnEnable()
	{
		RealtimeConnection.AddListener<Ocean.Proto.GroupInfo>(OnGroupInfo);

		// Group changes are followed only for the player's own guild, and only when a guild is
		// already set on enabling.
		if (m_guild != null && SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null && m_guild.Group == SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.Group)
		{
			SingletonPersistentBehaviour<GroupController>.Instance.OnGroupChanged += OnGroupChanged;
		}
	}

	private void OnDisable()
	{
		if (SingletonPersistentBehaviour<GroupController>.Instance != null)
		{
			SingletonPersistentBehaviour<GroupController>.Instance.OnGroupChanged -= OnGroupChanged;
		}
		
		RealtimeConnection.RemoveListenersForTarget(this);
	}

	private void OnGroupChanged(Group.Type type, GroupInfo guildInfo)
	{
		// Rebuilds the view with the latest info, keeping the back-button choice.
		Prepare(guildInfo, m_showBack);
	}

	private void OnGroupInfo(GroupInfo msg)
	{
		// Every GroupInfo message received while enabled replaces the view, whatever guild it is
		// for.
		Prepare(msg, m_showBack);
	}

	private void Prepare(System.UInt64 guildid, bool showBack)
	{
		m_showBack = showBack;

		m_loading.SetActive(true);
		m_content.SetActive(false);

		// The content stays hidden behind the loading view until a GroupInfo reply arrives.
		RealtimeConnection.Send(new GetGuildInfo() { Group = guildid });
	}

	private void Prepare(GroupInfo guild, bool showBack = false)
	{
		m_loading.SetActive(false);
		m_content.SetActive(true);

		m_guild = guild;

		m_back.SetActive(showBack);
		// Join is shown only to players in no guild; flag bit 1 on the guild blocks joining.
		m_join.gameObject.SetActive(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo == null);

		UIUtils.SetInteractable(m_join, ((int)guild.properties.flags & 1) == 0);

		// Description
		m_name.text = guild.properties.name;
		m_tag.text = guild.properties.tag;
		m_description.text = guild.properties.description;

		// Show options if the user is looking at his own guild
		if (SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo != null && SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.Group == guild.Group)
		{
			// Hide the back arrow
			m_back.SetActive(false);

			// Show options if the user is an officer or higher in the guild
			m_options.SetActive(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.IsUserOfficerOrHigher(InstanceController.PlayerID));
		}
		else
		{
			// Hide options
			m_options.SetActive(false);
		}
		
		// Members
		guild.members.Sort((Ocean.Proto.MemberInfo a, Ocean.Proto.MemberInfo b) => {
			return b.infamy.CompareTo(a.infamy);
		});
		// Members, invites and join requests share one container and each restarts its index at 0.
		m_players.DestroyChildren();
		for (int i = 0; i < guild.members.Count; ++i)
		{
			var member = guild.members[i];
			var playerGO = Instantiate(m_playerPrefab);
			playerGO.transform.SetParent(m_players, false);
			var playerObject = playerGO.GetComponent<GuildMemberEntry>();
			playerObject.Prepare(i, member);
		}

		// Invites
		guild.invites.Sort((Ocean.Proto.MemberInfo a, Ocean.Proto.MemberInfo b) => {
			return b.name.CompareTo(a.name);
		});
		for (int i = 0; i < guild.invites.Count; ++i)
		{
			var member = guild.invites[i];
			var playerGO = Instantiate(m_playerPrefab);
			playerGO.transform.SetParent(m_players, false);
			var playerObject = playerGO.GetComponent<GuildMemberEntry>();
			// Show the invite flag on all the invites in the list
			member.flags |= Group.MemberFlags.MEMBER_INVITEE;
			playerObject.Prepare(i, member);
		}

		// Join requests
		guild.join_requests.Sort((Ocean.Proto.MemberInfo a, Ocean.Proto.MemberInfo b) => {
			return b.name.CompareTo(a.name);
		});
		for (int i = 0; i < guild.join_requests.Count; ++i)
		{
			var member = guild.join_requests[i];
			var playerGO = Instantiate(m_playerPrefab);
			playerGO.transform.SetParent(m_players, false);
			var playerObject = playerGO.GetComponent<GuildMemberEntry>();
			// Show the request to join flag on all the requests in the list
			member.flags |= Group.MemberFlags.MEMBER_JOIN_REQUEST;
			playerObject.Prepare(i, member);
		}

		// Prepare the price
		m_joinPrice.Prepare(StaticData.GetConfigInt("GUILD_JOINING_FEE"), Ocean.Data.ResourceType.Type.HC, false);
	}

	/// <summary>
	/// Called, when the join button is physically pressed, to open up a confirmation prompt for joining a guild.
	/// </summary>
	public void JoinGuild()
	{
		OceanResources.CheckSpend(() =>
		{
			// Send the join request
			RealtimeConnection.Send(new JoinGroup() { Group = m_guild.Group } );

			// Destroy all
			PopAll();

			// Check if the group needs the request approved, and show appropriate dialog
			if (((int)m_guild.properties.flags & 2) != 0)
			{
				var confirm = ConfirmationDialog.Create();
				confirm.SetText("GUILD_JOIN_REQUEST_SENT");
				confirm.ShowButton(false);
				confirm.Show();
			}
			else
			{
				// Otherwise load the main guild page
				SingletonPersistentBehaviour<GroupController>.Instance.StartCoroutine(GoToGuildDialog());
			}

		}, null, m_joinPrice.Cost);
	}

	private IEnumerator GoToGuildDialog()
	{
		// Waits a frame at a time until the player's guild info exists, with no time limit.
		while (SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo == null || SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo == null)
		{
			yield return null;
		}

		Create(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo)
			.ShowAlone();
	}

	/// <summary>
	/// Called when options are physically pressed, to open up the options dialog.
	/// </summary>
	public void OnOpenOptions()
	{
		var options = GuildOptionsDialog.Create();
		options.Show();
	}
}
