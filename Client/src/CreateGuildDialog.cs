/*
 * Collects a guild name, tag and description and checks each one locally against configured length
 * limits. One second after each edit, it asks the server over the realtime connection whether the
 * value is acceptable. Each field has its own coroutine, restarted on every change, and its own
 * server-valid flag, which is cleared on edit and set only by the availability reply. The create
 * button stays non-interactable until all three fields pass both checks. Creating hands the
 * founding fee and a send callback to OceanResources.Spend; the callback sends the guild with the
 * chosen membership type, clears the form and waits for guild info before opening the guild view.
 */
using Ocean.Data;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Group = Ocean.Data.Group;

public class CreateGuildDialog : Dialog
{
	public InputField m_name;
	public ToolTip m_nameError;

	public InputField m_tag;
	public ToolTip m_tagError;
	/// <summary>
	/// Built from configuration in OnEnable; ValidateTag tests one character at a time against it,
	/// so the pattern has to accept single characters.
	/// </summary>
	private Regex m_tagValidator;

	public InputField m_description;
	public ToolTip m_descriptionError;

	public CanvasGroup m_create;
	public PriceLabel m_createPrice;

	public bool m_nameServerValid;
	public bool m_tagServerValid;
	public bool m_descriptionServerValid;

	/// <summary>
	/// Membership type sent with the new guild; set only by SetOpen, SetRequest or SetInvite, and
	/// holds the enum's default value until one of them is called.
	/// </summary>
	private Group.GroupFlags m_type;

	private Coroutine m_validateName;
	private Coroutine m_validateTag;
	private Coroutine m_validateDescription;

	private void OnEnable()
	{
		UIUtils.SetInteractable(m_create, false);

		m_tagValidator = new Regex(StaticData.GetConfigString("GUILD_TAG_VALIDATOR"));

		m_createPrice.Prepare(StaticData.GetConfigInt("GUILD_FOUNDING_FEE"), ResourceType.Type.SC_ITEM);

		m_name.characterLimit = StaticData.GetConfigInt("GUILD_NAME_MAXLEN");
		m_name.onValidateInput = null;

		m_tag.characterLimit = StaticData.GetConfigInt("GUILD_TAG_MAXLEN");
		m_tag.onValidateInput = ValidateTag;

		m_description.characterLimit = StaticData.GetConfigInt("GUILD_DESC_MAXLEN");
		m_description.onValidateInput = null;

		SetCreateAllowed();

		m_nameError.SetArguments(StaticData.GetConfigInt("GUILD_NAME_MINLEN"), StaticData.GetConfigInt("GUILD_NAME_MAXLEN"));
		m_tagError.SetArguments(StaticData.GetConfigInt("GUILD_TAG_MINLEN"), StaticData.GetConfigInt("GUILD_TAG_MAXLEN"));
		m_descriptionError.SetArguments(StaticData.GetConfigInt("GUILD_DESC_MAXLEN"));

		// Replies for all three fields arrive through this one handler; OnDisable removes it
		// together with every other listener registered for this object.
		RealtimeConnection.AddListener<Ocean.Proto.GuildNameAvailability>(OnGuildNameAvailability);
	}

	private void OnDisable()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
	}

	/// <summary>
	/// Each typed tag character is upper-cased before the test, so typing "a" inserts "A" if the
	/// pattern accepts it; returning '\0' makes the InputField drop the character.
	/// </summary>
	public char ValidateTag(string input, int charIndex, char addedChar)
	{
		addedChar = char.ToUpperInvariant(addedChar);
		return m_tagValidator.IsMatch(addedChar.ToString()) ? addedChar : '\0';
	}

	public void OnNameChanged()
	{
		// Debounce: every edit cancels the pending check and starts a fresh one, so only the value
		// present one second after the last change is sent. For example, typing five characters
		// within half a second sends a single request.
		m_nameServerValid = false;

		if (m_validateName != null)
		{
			StopCoroutine(m_validateName);
			m_validateName = null;
		}

		// Coroutines can't start on an inactive object, so an edit made while the dialog is hidden
		// only clears the flag and schedules no check.
		if (isActiveAndEnabled)
			m_validateName = StartCoroutine(CoValidateName());

		SetCreateAllowed();
	}

	public void OnTagChanged()
	{
		m_tagServerValid = false;

		if (m_validateTag != null)
		{
			StopCoroutine(m_validateTag);
			m_validateTag = null;
		}

		if (isActiveAndEnabled)
			m_validateTag = StartCoroutine(CoValidateTag());

		SetCreateAllowed();
	}

	public void OnDescriptionChanged()
	{
		m_descriptionServerValid = false;

		if (m_validateDescription != null)
		{
			StopCoroutine(m_validateDescription);
			m_validateDescription = null;
		}

		if (isActiveAndEnabled)
			m_validateDescription = StartCoroutine(CoValidateDescription());

		SetCreateAllowed();
	}

	private bool IsNameLocallyValid()
	{
		return
			m_name.text.Length >= StaticData.GetConfigInt("GUILD_NAME_MINLEN") &&
			m_name.text.Length <= StaticData.GetConfigInt("GUILD_NAME_MAXLEN");
	}

	private bool IsTagLocallyValid()
	{
		return
			m_tag.text.Length >= StaticData.GetConfigInt("GUILD_TAG_MINLEN") &&
			m_tag.text.Length <= StaticData.GetConfigInt("GUILD_TAG_MAXLEN");
	}

	private bool IsDescriptionLocallyValid()
	{
		return
			m_description.text.Length >= StaticData.GetConfigInt("GUILD_DESC_MINLEN") &&
			m_description.text.Length <= StaticData.GetConfigInt("GUILD_DESC_MAXLEN");
	}

	private void SetCreateAllowed()
	{
		// All six conditions must hold; since every edit clears its server flag, the button stays
		// disabled from the change until the matching reply reports the value available.
		UIUtils.SetInteractable(m_create, IsNameLocallyValid() && m_nameServerValid && IsTagLocallyValid() && m_tagServerValid && IsDescriptionLocallyValid() && m_descriptionServerValid);
	}

	public void CreateGuild()
	{
		OceanResources.Spend(() => {
			var gc = new Ocean.Proto.GuildCreate();
			gc.properties = new Group.Properties();
			gc.properties.name = m_name.text;
			gc.properties.tag = m_tag.text;
			gc.properties.description = m_description.text;
			gc.properties.flags = m_type;

			RealtimeConnection.Send(gc);

			m_name.text = string.Empty;
			m_tag.text = string.Empty;
			m_description.text = string.Empty;

			UIUtils.SetInteractable(m_create, false);

			// We have to wait for the server's response
			SingletonPersistentBehaviour<GroupController>.Instance.StartCoroutine(GoToGuildDialog());
		}, null, m_createPrice.Cost);
	}

	/// <summary>
	/// Polls once per frame until the group controller has GuildInfo, then replaces the whole
	/// dialog stack with the guild view through ShowAlone. It runs on the controller's object, so
	/// the wait does not depend on this dialog staying active.
	/// </summary>
	private IEnumerator GoToGuildDialog()
	{
		while (SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo == null ||
			SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo == null)
			yield return null;

		ViewGuildDialog.Create(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo).ShowAlone();
	}

	/// <summary>
	/// Shows the error tooltip if either the local or the server check fails, then refreshes the
	/// button; called from the coroutine on local failure or from the server reply.
	/// </summary>
	private void ValidateName()
	{
		m_nameError.gameObject.SetActive(!(IsNameLocallyValid() && m_nameServerValid));

		SetCreateAllowed();
	}

	private void ValidateTag()
	{
		m_tagError.gameObject.SetActive(!(IsTagLocallyValid() && m_tagServerValid));

		SetCreateAllowed();
	}

	private void ValidateDescription()
	{
		m_descriptionError.gameObject.SetActive(!(IsDescriptionLocallyValid() && m_descriptionServerValid));

		SetCreateAllowed();
	}

	/// <summary>
	/// After the one-second wait, a locally valid name goes to the server and its result returns
	/// through OnGuildNameAvailability; an invalid one shows its error at once and sends nothing.
	/// </summary>
	private IEnumerator CoValidateName()
	{
		yield return new WaitForSeconds(1);

		if (IsNameLocallyValid())
		{
			RealtimeConnection.Send(new Ocean.Proto.CheckGuildNameAvailability { guild_name = m_name.text });
		}
		else
			ValidateName();
	}

	private IEnumerator CoValidateTag()
	{
		yield return new WaitForSeconds(1);

		if (IsTagLocallyValid())
		{
			RealtimeConnection.Send(new Ocean.Proto.CheckGuildNameAvailability { guild_tag = m_tag.text });
		}
		else
			ValidateTag();
	}

	private IEnumerator CoValidateDescription()
	{
		yield return new WaitForSeconds(1);

		if (IsDescriptionLocallyValid())
		{
			// Descriptions use the same availability request as names and tags, with only the
			// description field filled.
			RealtimeConnection.Send(new Ocean.Proto.CheckGuildNameAvailability { guild_description = m_description.text });
		}
		else
			ValidateDescription();
	}

	/// <summary>
	/// A reply may carry any subset of the three results; only fields whose Specified flag is set
	/// update their flag and tooltip, so a tag reply leaves the name state untouched.
	/// </summary>
	private void OnGuildNameAvailability(Ocean.Proto.GuildNameAvailability msg)
	{
		// Guild name
		if (msg.guild_name_availableSpecified)
		{
			m_nameServerValid = msg.guild_name_available;
			ValidateName();
		}

		// Guild tag
		if (msg.guild_tag_availableSpecified)
		{
			m_tagServerValid = msg.guild_tag_available;
			ValidateTag();
		}

		// Guild description
		if(msg.guild_description_availableSpecified)
		{
			m_descriptionServerValid = msg.guild_description_available;
			ValidateDescription();
		}
	}

	public void SetOpen()
	{
		m_type = Group.GroupFlags.GROUP_NONE;
	}

	public void SetRequest()
	{
		m_type = Group.GroupFlags.GROUP_BYREQUEST;
	}

	public void SetInvite()
	{
		m_type = Group.GroupFlags.GROUP_INVITEONLY;
	}
}
