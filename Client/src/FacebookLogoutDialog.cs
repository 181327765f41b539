/*
 * Confirms a logout from Facebook or Google Play Games: SetDialogService picks the header text and
 * icon, and LogoutClicked closes the dialog, logs out of the chosen service and refreshes that
 * service's button.
 */
using UnityEngine;
using UnityEngine.UI;

public class FacebookLogoutDialog : Dialog
{
	public TextLocalizer m_headerText = null;
	public Image m_icon = null;

	public string m_facebookLocalizationID = null;
	public Sprite m_facebookIcon = null;
	/// <summary>
	/// Refreshed after a Facebook logout so its labels show the logged-out state.
	/// </summary>
	public FBButton m_fbButton = null;

	public string m_googlePlayGamesLocalizationID = null;
	public Sprite m_googlePlayGamesIcon = null;
	public GooglePlayGamesButton m_googlePlayButton = null;

	public enum ServiceType
	{
		FACEBOOK,
		GOOGLE_PLAY_GAMES
	}
	private ServiceType m_service;

	public static FacebookLogoutDialog Create()
	{
		var dialog = Dialog.GetInstance<FacebookLogoutDialog>(SingletonBehaviour<DialogAssets>.Instance.FacebookLogoutDialog);
		return dialog;
	}

	public void SetDialogService(ServiceType service)
	{
		m_service = service;
		switch (m_service)
		{
			case ServiceType.FACEBOOK:
				m_headerText.TextID = m_facebookLocalizationID;
				m_icon.sprite = m_facebookIcon;
				break;
			case ServiceType.GOOGLE_PLAY_GAMES:
				m_headerText.TextID = m_googlePlayGamesLocalizationID;
				m_icon.sprite = m_googlePlayGamesIcon;
				break;
		}
	}

	public ServiceType GetDialogService()
	{
		return m_service;
	}

	public void LogoutClicked()
	{
		// The dialog is popped first; the logout and button refresh then run for the stored
		// service, which is FACEBOOK, the enum's first value, if SetDialogService was never
		// called.
		Pop();
		switch (m_service)
		{
			case ServiceType.FACEBOOK:
				SingletonPersistentBehaviour<FaceBookController>.Instance.Logout();
				m_fbButton.UpdateSynchedStatus();
				break;
			case ServiceType.GOOGLE_PLAY_GAMES:
				SingletonPersistentBehaviour<SocialController>.Instance.Logout();
				m_googlePlayButton.UpdateSynchedStatus();
				break;
		}
	}
}
