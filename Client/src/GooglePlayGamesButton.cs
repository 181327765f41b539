/*
 * Shows whether a sign-in token for Google Play Games or Game Center is stored and sets the login
 * or logout label. A click signs in to Google Play Games or opens the logout dialog through
 * SocialController.
 */
using UnityEngine;
using UnityEngine.UI;


public class GooglePlayGamesButton : MonoBehaviour
{
  public GooglePlayGamesButton.ServiceType m_service;
  public GameObject m_synchedText;
  public GameObject m_notSynchedText;
  public Text m_loginoutText;
  public string m_loginLocalizationID;
  public string m_logoutLocalizationID;

  private void Awake()
  {
    // Only the Google Play Games variant keeps its parent object visible.
    this.transform.parent.gameObject.SetActive(this.m_service == GooglePlayGamesButton.ServiceType.GOOGLE_PLAY_GAMES);
  }

  private void OnEnable()
  {
    this.UpdateSynchedStatus();
  }

  public void UpdateSynchedStatus()
  {
    // The synced texts depend on a token stored under an environment-specific key, while the label
    // depends on SocialController's current authentication, so the two can disagree.
    bool hasToken = this.m_service == GooglePlayGamesButton.ServiceType.GOOGLE_PLAY_GAMES ? PlayerPrefs.HasKey(ServerEnvironment.GetKey("GOOGLE_PLAY_GAMES_TOKEN")) : PlayerPrefs.HasKey(ServerEnvironment.GetKey("GAME_CENTER_TOKEN"));
    if (this.m_synchedText != null)
      this.m_synchedText.SetActive(hasToken);
    if (this.m_notSynchedText != null)
      this.m_notSynchedText.SetActive(!hasToken);
    bool isAuthenticated = SingletonPersistentBehaviour<SocialController>.Instance != null && SingletonPersistentBehaviour<SocialController>.Instance.IsAuthenticated();
    if (!(this.m_loginoutText != null))
      return;
    this.m_loginoutText.text = Singleton<Localization>.Instance.Get(isAuthenticated ? this.m_logoutLocalizationID : this.m_loginLocalizationID);
  }

  public void Click()
  {
    if (this.m_service != GooglePlayGamesButton.ServiceType.GOOGLE_PLAY_GAMES)
      return;
    if (!SingletonPersistentBehaviour<SocialController>.Instance.IsAuthenticated())
    {
      SingletonPersistentBehaviour<SocialController>.Instance.Authenticate(new System.Action(this.UpdateSynchedStatus));
    }
    else
    {
      // Signing out goes through the shared logout dialog, which is switched to Google Play Games
      // before it is pushed.
      FacebookLogoutDialog logoutDialog = SingletonBehaviour<DialogAssets>.Instance.FacebookLogoutDialog.GetComponent<FacebookLogoutDialog>();
      logoutDialog.SetDialogService(FacebookLogoutDialog.ServiceType.GOOGLE_PLAY_GAMES);
      SingletonBehaviour<DialogManager>.Instance.PushDialog(logoutDialog);
    }
  }

  public enum ServiceType
  {
    GAME_CENTER,
    GOOGLE_PLAY_GAMES,
  }
}
