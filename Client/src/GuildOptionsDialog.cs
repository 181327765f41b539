/*
 * Lets the player edit their guild's description and join mode. OnEnable fills the name, tag,
 * description and the three join toggles from GroupController's GuildInfo, and it enables the edit
 * group only while the description length is within the configured bounds. ValidateDescription and
 * EndDescription re-check the text as it changes. SetOpen, SetRequest and SetInvite record the
 * chosen mode. Submit sends a SetGuildProperties that carries only the fields that differ from
 * GuildInfo, then pops the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using Ocean.Proto;
using static Ocean.Data.Group;

public class GuildOptionsDialog : Dialog
{
	public Text m_name;
	public Text m_tag;
	public InputField m_description;
	public ToolTip m_descriptionError;
	/// <summary>
	/// Latches true once the description has passed the length check, or once EndDescription forces
	/// it. Until then the error tooltip stays hidden, so a description that starts out too short
	/// shows no error straight away.
	/// </summary>
	private bool m_descriptionHasBeenValid;

	public CanvasGroup m_edit;
	public Toggle m_open;
	public Toggle m_byRequest;
	public Toggle m_inviteOnly;

	/// <summary>
	/// The join mode picked in the dialog. Submit compares it with GuildInfo to decide whether
	/// flags are sent.
	/// </summary>
	private GroupFlags m_type;

	public static GuildOptionsDialog Create()
	{
		return Dialog.GetInstance<GuildOptionsDialog>(
			SingletonBehaviour<DialogAssets>.Instance.GuildOptionsDialog);
	}

	private void OnEnable()
	{
		// Turn everything off at first.
		UIUtils.SetInteractable(m_edit, false);

		m_name.text = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.name;
		m_tag.text = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.tag;

		// Restrict and set description
		m_description.text = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.description;
		m_description.characterLimit = StaticData.GetConfigInt("GUILD_DESC_MAXLEN");
		// Removes any per-character validation callback, so characterLimit is the only input
		// restriction.
		m_description.onValidateInput = null;

		// A toggle is on only when flags equals its value exactly. Flags holding any other value
		// leave all three toggles off.
		m_open.isOn = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.flags == GroupFlags.GROUP_NONE;
		m_byRequest.isOn = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.flags == GroupFlags.GROUP_BYREQUEST;
		m_inviteOnly.isOn = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.flags == GroupFlags.GROUP_INVITEONLY;
		m_type = SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.flags;

		SetSubmitAllowed();
		m_descriptionError.SetArguments(StaticData.GetConfigInt("GUILD_DESC_MAXLEN"));
	}

	public void ValidateDescription()
	{
		bool valid = IsDescriptionValid();
	
		m_descriptionHasBeenValid |= valid;
		// Example with a minimum of 10: typing 3 characters in a fresh dialog keeps the error
		// hidden. Reaching 10 sets the latch, and deleting back to 9 then shows the error.
		m_descriptionError.gameObject.SetActive(m_descriptionHasBeenValid && !valid);
		SetSubmitAllowed();
	}

	public void EndDescription()
	{
		// Do nothing if the field is empty.
		if (m_description.text.Length > 0 && !IsDescriptionValid())
		{
			m_descriptionHasBeenValid = true;
			ValidateDescription();
		}
	}

	public bool IsDescriptionValid()
	{
		// Both bounds are inclusive and are read from config on every call.
		return m_description.text.Length >= StaticData.GetConfigInt("GUILD_DESC_MINLEN") &&
			   m_description.text.Length <= StaticData.GetConfigInt("GUILD_DESC_MAXLEN");
	}

	private void SetSubmitAllowed()
	{
		UIUtils.SetInteractable(m_edit, IsDescriptionValid());
	}

	public void Submit()
	{
		UIUtils.SetInteractable(m_edit, false);

		SetGuildProperties properties = new SetGuildProperties();
		// Only fields that differ from GuildInfo are assigned below. Fields left unassigned keep
		// whatever the new Properties starts with.
		properties.properties = new Properties();

		// Check which changes are desired.
		if (m_description.text != SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.description)
		{
			properties.properties.description = m_description.text;
		}
		if (m_type != SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo.properties.flags)
		{
			properties.properties.flags = m_type;
		}

		// Send to server.
		RealtimeConnection.Send(properties);

		// Close dialog
		Pop();
	}

	public void SetOpen()
	{
		m_type = GroupFlags.GROUP_NONE;
	}

	public void SetRequest()
	{
		m_type = GroupFlags.GROUP_BYREQUEST;
	}

	public void SetInvite()
	{
		m_type = GroupFlags.GROUP_INVITEONLY;
	}
}
