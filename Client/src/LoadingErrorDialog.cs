/*
 * Fills the splash error dialog from Bootstrap's current status. A too-old client gets the
 * separate version dialog with a store link, and every other status gets the general dialog, with
 * title and text chosen per error.
 */
using UnityEngine;

public class LoadingErrorDialog : MonoBehaviour
{
	public GameObject m_dialog;
	public GameObject m_versionDialog;
	public TextLocalizer m_dialogTitle;
	public TextLocalizer m_dialogText;

	public void Prepare(Bootstrap.State state)
	{
		// The two dialogs are mutually exclusive; the choice comes from Bootstrap's Status, not
		// the state argument.
		m_dialog.SetActive(SingletonPersistentBehaviour<Bootstrap>.Instance.Status != Bootstrap.State.ERROR_TOO_OLD);
		m_versionDialog.SetActive(SingletonPersistentBehaviour<Bootstrap>.Instance.Status == Bootstrap.State.ERROR_TOO_OLD);

		switch (SingletonPersistentBehaviour<Bootstrap>.Instance.Status)
		{
		case Bootstrap.State.ERROR_MAINTENANCE:
			m_dialogTitle.TextID = "MT_ERROR";
			m_dialogText.TextID = "SPLASH_ERROR_MAINTENANCE";
			break;
		case Bootstrap.State.ERROR:
			m_dialogTitle.TextID = "MT_ERROR";
			m_dialogText.TextID = "SPLASH_ERROR_CONNECTION";
			break;
		case Bootstrap.State.ERROR_BANNED:
			m_dialogTitle.TextID = "MT_BANNED";
			// With no server message, a fixed text is used; otherwise the message is passed as an
			// argument to a text that includes it.
			if (string.IsNullOrEmpty(SingletonPersistentBehaviour<Bootstrap>.Instance.LoginErrorMessage))
				m_dialogText.TextID = "SPLASH_ERROR_BANNED";
			else
				m_dialogText.SetTextAndArguments("SPLASH_ERROR_BANNED_REASON", SingletonPersistentBehaviour<Bootstrap>.Instance.LoginErrorMessage);
			break;
		case Bootstrap.State.ERROR_SUSPENDED:
			m_dialogTitle.TextID = "MT_SUSPENDED";
			// Suspension follows the same message-or-fixed-text rule as bans.
			if (string.IsNullOrEmpty(SingletonPersistentBehaviour<Bootstrap>.Instance.LoginErrorMessage))
				m_dialogText.TextID = "SPLASH_ERROR_SUSPENDED";
			else
				m_dialogText.SetTextAndArguments("SPLASH_ERROR_BANNED_SUSPENDED", SingletonPersistentBehaviour<Bootstrap>.Instance.LoginErrorMessage);

			break;
		}
	}

	public void OpenStore()
	{
		// Opens the app's store page through the platform URL handler.
		Application.OpenURL("market://details?id=com.cytavik.battlebay");
	}
}
