/*
 * Runs startup. Awake applies quality options and hides the logo splash. Start waits until
 * m_androidPermissionGranted is set; on Android it then makes sure the main OBB expansion file is
 * present, starting a download if needed and polling until the file appears. After that it shows
 * the splash, loads and creates the Bootstrap prefab asynchronously and turns AppController
 * loading off. GoToTitleSplash and OnClick wait for Bootstrap.Instance, turn loading back on and
 * show a loading screen if none exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class Splashes : MonoBehaviour
{
	[SerializeField]
	public GameObject m_splashCytavik;
	
	/// <summary>
	/// Start makes no progress until something sets this flag to true.
	/// </summary>
	[HideInInspector]
	public bool m_androidPermissionGranted = false;

	void Awake()
	{
		QualityOptions.Apply();
        m_splashCytavik.SetActive(false);
	}
	
	IEnumerator Start ()
	{
		while(!m_androidPermissionGranted)
    	{
    		yield return null;
    	}
		
		Debug.Log("Testing if running on Android");
		if(GooglePlayDownloader.RunningOnAndroid())
        {
        	Debug.Log("Running on Android");
        	string expPath =
            	GooglePlayDownloader.GetExpansionFilePath();
        	Debug.Log("OBB expPath: " + (expPath != null ? expPath : "null"));
        	
        	if (expPath != null)
        	{
	            string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
	            Debug.Log("OBB mainPath: " + (mainPath != null ? mainPath : "null"));
	            if (mainPath == null) {
	                Debug.Log("OBB file missing. Starting download...");
	                GooglePlayDownloader.FetchOBB();
	            }
				
				// Polled once per frame with no timeout, until the main OBB file can be found.
				while (GooglePlayDownloader.GetMainOBBPath(expPath) == null) {
					yield return null;
				}
	        }
	        else
	        {
	        	Debug.Log("expPath == null, failing!");
	        	// Without an expansion path, Start ends here: the splash stays hidden and
	        	// Bootstrap is never loaded.
	        	yield break;
        	}
        }
		
		
		m_splashCytavik.SetActive(true);
		ResourceRequest bootstrap = Resources.LoadAsync("prefabs/Bootstrap");
		while(!bootstrap.isDone)
			yield return null;
		Instantiate(bootstrap.asset as GameObject);

		// Loading stays off until CoGoToTitleSplash turns it back on.
		AppController.Instance.AllowLoading = false;
	}
		
	public void GoToTitleSplash()
	{
		StartCoroutine(CoGoToTitleSplash());
	}
	
	public void OnClick()
    {
        StartCoroutine(CoGoToTitleSplash());
    }

    IEnumerator CoGoToTitleSplash()
	{
		// Checked each frame, so loading is turned back on only after Bootstrap.Instance exists.
		while(Bootstrap.Instance == null)
			yield return null;
		
		AppController.Instance.AllowLoading = true;
		// A new loading screen is shown only when none already exists.
		if(LoadingScreen.Instance == null)
			LoadingScreen.Show(true, null);
	}
}
