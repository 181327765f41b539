/*
 * Runs the Facebook SDK login flow for a persistent singleton. Start initializes the SDK and
 * enables login. Login asks for read permissions or reuses an existing session, and OnLoggedIn
 * passes the access token's user id and token string to Bootstrap.RegisterFaceBook before running
 * the caller's callback. The m_loginEnabled flag gates each step: it is switched off after
 * registration and switched back on by a completed logout.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Facebook.Unity;

using Ocean.Proto;

/* This class handles everything about the FB SDK */
public class FaceBookController : SingletonPersistentBehaviour<FaceBookController> {

  /// <summary>
  /// Instantiated as an AlertBox when, after login, there is no Bootstrap instance or no access
  /// token; dismissing the alert starts a logout.
  /// </summary>
  public GameObject m_FBLoginFailedAlertPrefab;

  /// <summary>
  /// Set by Login and run after registration finishes or after a logout completes; the init and
  /// login failure paths clear it.
  /// </summary>
  private System.Action m_loginCallback = null;
  private bool m_loginEnabled = false;

  /// <summary>
  /// Login stays disabled until FB.Init reports success, so Login calls made before then are
  /// dropped without running the callback. After a reboot the SDK is still initialized, so login
  /// is enabled at once.
  /// </summary>
  void Start() {
    if (!FB.IsInitialized) {
      FB.Init(OnInitComplete);
    } else {
      OnInitComplete();
    }
  }

  public bool IsLoggedIn {
    get {
      // Initialization is checked first so FB.IsLoggedIn is not read before the SDK is ready.
      return FB.IsInitialized && FB.IsLoggedIn;
    }
  }

  public void Login(System.Action callback = null) {
    if (!m_loginEnabled) {
      return;
    }
    try {
      m_loginCallback = callback;
      if (!FB.IsInitialized) {
        FB.Init(OnInitCompleteLogin);
      } else {
        if (!FB.IsLoggedIn) {
          Debug.Log("not logged in, logging in now");
          // The SDK answers asynchronously through OnLoginResult, which checks FB.IsLoggedIn
          // rather than the result object to decide success.
          FB.LogInWithReadPermissions(new List<string>() { "public_profile", "user_friends" }, OnLoginResult);
        } else {
          Debug.Log("already logged in");
          StartCoroutine(OnLoggedIn());
        }
      }
    } catch (System.Exception e) {
      Debug.LogError("fb threw an exception: " + e);
    }
  }

  private void OnLoginResult(ILoginResult result) {
    if (!m_loginEnabled) {
      return;
    }

    Debug.Log("fb login result: " + result.RawResult + " err: " + result.Error);
    if (FB.IsLoggedIn) {
      Debug.Log("fb login succeeded");
      StartCoroutine(OnLoggedIn());
    } else {
      m_loginCallback = null;
      Debug.LogWarning("fb login failed / cancelled");
    }

  }

  private IEnumerator OnLoggedIn() {
    if (!m_loginEnabled) {
      yield break;
    }

    if (Bootstrap.Instance == null || AccessToken.CurrentAccessToken == null) {
      m_loginCallback = null;
      AlertBox FBLoginFailedAlert = Instantiate(m_FBLoginFailedAlertPrefab).GetComponent<AlertBox>();
      FBLoginFailedAlert.ShowAlert(() => { Logout(); });
      yield break;
    }

    yield return Bootstrap.Instance.StartCoroutine(Bootstrap.Instance.RegisterFaceBook(AccessToken.CurrentAccessToken.UserId, AccessToken.CurrentAccessToken.TokenString));

    // With login disabled, later Login calls return at once until FBLogout enables it again.
    m_loginEnabled = false;

    if (m_loginCallback != null) {
      m_loginCallback();
    }
  }

  private void OnInitComplete() {
    if (!FB.IsInitialized) {
      m_loginCallback = null;
      Debug.LogError("fb init failed");
      return;
    }

    Debug.Log("fb init ok");
    m_loginEnabled = true;
  }

  private void OnInitCompleteLogin() {
    if (!FB.IsInitialized) {
      m_loginCallback = null;
      Debug.LogError("fb init failed");
      return;
    }

    Debug.Log("fb init ok");
    m_loginEnabled = true;
    Login();
  }

  public void Logout() {
    StartCoroutine("FBLogout");
  }

  IEnumerator FBLogout() {
    FB.LogOut();
    while (FB.IsLoggedIn) yield return null;
    m_loginEnabled = true;
    if (m_loginCallback != null) {
      m_loginCallback();
    }
    Debug.Log("FB Logout Successful");
  }

}
