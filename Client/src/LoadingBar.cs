/*
 * Drives the splash progress bar every frame from Bootstrap progress and scene loading, and
 * changes the status text only when Bootstrap's state changes.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour
{
	public LoadingScreen m_loadingScreen;
	public Progressbar m_progressBar;

	private Bootstrap.State m_previousStatus;

	private void Update()
	{
		// Nothing is updated until the Bootstrap singleton exists.
		if (SingletonPersistentBehaviour<Bootstrap>.Instance == null)
		{
			return;
		}

		// Bootstrap fills the first quarter of the bar and scene loading the remaining three
		// quarters; Lerp clamps both inputs to 0–1.
		float bootstrapProgress = Mathf.Lerp(0.0f, 0.25f, SingletonPersistentBehaviour<Bootstrap>.Instance.Progress);
		// Dividing by 0.9 lets a load progress of 0.9 reach the full 0.75; with Bootstrap at 1 and
		// load at 0.45, the total is 0.25 + 0.375 = 0.625.
		float levelLoadingProgress = Mathf.Lerp(0.0f, 0.75f, m_loadingScreen.SceneLoadProgress() / 0.9f);
		float total = bootstrapProgress + levelLoadingProgress;

		m_progressBar.Value = total;

		// The text lookup runs only on a state change; m_previousStatus starts at the enum's
		// default value.
		if (SingletonPersistentBehaviour<Bootstrap>.Instance.Status == m_previousStatus)
		{
			return;
		}

		m_previousStatus = SingletonPersistentBehaviour<Bootstrap>.Instance.Status;

		switch(SingletonPersistentBehaviour<Bootstrap>.Instance.Status)
		{
		case Bootstrap.State.ACCOUNT_SELECTION:
		case Bootstrap.State.LOADING_DATA:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_INITIAL");
			break;
		case Bootstrap.State.LOGGING_HATCH:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_LOADING_HATCH");
			break;
		case Bootstrap.State.LOGGING_GAME:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_LOGGING_IN");
			break;
		case Bootstrap.State.CONNECTING_REALTIME:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_CONNECTING");
			break;
		case Bootstrap.State.DONE:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_LOADING_LEVEL");
			break;
		// Every error state shares one generic status text.
		case Bootstrap.State.ERROR:
		case Bootstrap.State.ERROR_TOO_OLD:
		case Bootstrap.State.ERROR_MAINTENANCE:
		case Bootstrap.State.ERROR_BANNED:
		case Bootstrap.State.ERROR_SUSPENDED:
			m_progressBar.Status = Singleton<Localization>.Instance.Get("SPLASH_STATUS_ERROR");
			break;
		}
	}
}
