/*
 * Fills the disconnect screen on enable with the splash background, the message and the forum-link
 * visibility. It adds a UDP-failure alert once the failure count reaches the configured threshold,
 * and picks the message from the session-end reason. Reconnect reboots the app controller.
 */
using UnityEngine;
using UnityEngine.UI;


using Ocean.Proto;

public class DisconnectedDialog : SingletonBehaviour<DisconnectedDialog>
{
	public RawImage m_background;
	public TextLocalizer m_text;
	public GameObject m_reconnect;
	public GameObject m_udpFailurePrefab;
	public GameObject m_forumLink;
	/// <summary>
	/// Passed as the default to GetConfigIntOrDefault; with it, a second UDP failure is enough to
	/// show the alert.
	/// </summary>
	private const int UdpFailureThreshold = 2;

	public void OnEnable()
	{
		m_background.texture = LoadingScreen.LoadTextureFromStreamingAssets("loading/Splash");

		if (AppController.UdpFailure >= StaticData.GetConfigIntOrDefault("UDP_FAILURE_POPUP_THRESHOLD", UdpFailureThreshold))
		{
			AlertBox alert = Instantiate(m_udpFailurePrefab).GetComponent<AlertBox>();
			alert.ShowAlert(() => { });
		}

		if (SingletonPersistentBehaviour<AppController>.Instance.SessionEnded != null)
		{
			Debug.Log("SessionEnded.reason: " + SingletonPersistentBehaviour<AppController>.Instance.SessionEnded.reason);

			// Only Shutdown hides the reconnect button and Kick keeps it; other reasons leave text
			// and button as they were, while a missing session-end record means a timeout message.
			switch (SingletonPersistentBehaviour<AppController>.Instance.SessionEnded.reason)
			{
				case SessionEnded.Reason.Shutdown:
					m_text.TextID = "SESSION_ENDED_SHUTDOWN";
					m_reconnect.SetActive(false);
					break;
				case SessionEnded.Reason.Kick:
					m_text.TextID = "SESSION_ENDED_KICK";
					break;
				default: break;
			}
		}
		else
			m_text.TextID = "SESSION_ENDED_TIMEOUT";

		m_forumLink.SetActive(Bootstrap.IsForumLinkEnabled);
	}

	public void OpenForumLink()
	{
		SingletonPersistentBehaviour<Bootstrap>.Instance.OpenForumLink();
	}

	public void Reconnect()
	{
		SingletonPersistentBehaviour<AppController>.Instance.Reboot();
	}
}
