/*
 * Shows whether a Facebook token is saved and sets the button label to log in or log out. On click
 * it either starts a Facebook login or opens the logout dialog set to Facebook.
 */
using UnityEngine;
using UnityEngine.UI;

public class FBButton : MonoBehaviour
{
    public GameObject m_synchedText = null;
    public GameObject m_notSynchedText = null;
    public Text m_loginoutText = null;
    public string m_loginLocalizationID = null;
    public string m_logoutLocalizationID = null;

    private void OnEnable()
    {
        UpdateSynchedStatus();
    }

    public void UpdateSynchedStatus()
    {
        // Synced means a token key exists in PlayerPrefs; this is checked apart from the
        // controller's logged-in state below.
        bool synced = PlayerPrefs.HasKey(ServerEnvironment.GetKey("FACE_BOOK_TOKEN"));

        if (m_synchedText != null)
        {
            m_synchedText.SetActive(synced);
        }

        if (m_notSynchedText != null)
        {
            m_notSynchedText.SetActive(!synced);
        }

        // A missing controller counts as logged out, so the label falls back to the login text.
        bool isLoggedIn = (SingletonPersistentBehaviour<FaceBookController>.Instance != null && SingletonPersistentBehaviour<FaceBookController>.Instance.IsLoggedIn);

        if (m_loginoutText != null)
        {
            m_loginoutText.text = Localization.Instance.Get(isLoggedIn ? m_logoutLocalizationID : m_loginLocalizationID);
        }
    }

    public void Click()
    {
        if (!SingletonPersistentBehaviour<FaceBookController>.Instance.IsLoggedIn)
        {
            // Refreshes the labels once the login callback runs.
            SingletonPersistentBehaviour<FaceBookController>.Instance.Login(() => { UpdateSynchedStatus(); });
        }
        else
        {
            FacebookLogoutDialog service = SingletonBehaviour<DialogAssets>.Instance.FacebookLogoutDialog.GetComponent<FacebookLogoutDialog>();
            service.SetDialogService(FacebookLogoutDialog.ServiceType.FACEBOOK);
            SingletonBehaviour<DialogManager>.Instance.PushDialog(service);
        }
    }
}
