using System.Collections;
using System.IO;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Resources = UnityEngine.Resources;

/// <summary>
/// The loading overlay: loads the scene of the map a LoadMap names and reports the progress of
/// that load. The first ("early") load runs while Bootstrap is still logging in; meanwhile the
/// overlay shows the login's error dialog or the account choice when the login ends in one.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
    public static LoadingScreen Instance { get; private set; }

    public LoadingErrorDialog m_errorDialog;
    public AccountSelectionList m_accountSelection;

    private bool m_earlyLoad;
    private AsyncOperation m_sceneLoad;

    /// <summary>
    /// Shows the overlay (from the prefabs/LoadingScreen prefab) and, when a map is given, loads
    /// that map's scene.
    /// </summary>
    public static void Show(bool earlyLoad, LoadMap map)
    {
        if (Instance == null)
        {
            GameObject go = Instantiate(Resources.Load<GameObject>("prefabs/LoadingScreen"));
            DontDestroyOnLoad(go);
            Instance = go.GetComponent<LoadingScreen>();
        }
        Instance.m_earlyLoad = earlyLoad;
        if (map != null)
        {
            Instance.StartCoroutine(Instance.CoLoad(map));
        }
    }

    private void Update()
    {
        Bootstrap bootstrap = SingletonPersistentBehaviour<Bootstrap>.Instance;
        if (bootstrap == null)
            return;
        if (bootstrap.Status >= Bootstrap.State.ERROR && !m_errorDialog.gameObject.activeSelf)
        {
            m_errorDialog.gameObject.SetActive(true);
            m_errorDialog.Prepare(bootstrap.Status);
        }
        else if (bootstrap.Status == Bootstrap.State.ACCOUNT_SELECTION && m_accountSelection != null)
        {
            // Once, until a choice destroys the list and reboots.
            m_accountSelection.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Scene loading progress from 0 to 0.9, as the engine reports it; 0.9 once loaded.
    /// </summary>
    public float SceneLoadProgress()
    {
        if (m_sceneLoad == null)
            return 0.0f;
        return m_sceneLoad.isDone ? 0.9f : Mathf.Min(m_sceneLoad.progress, 0.9f);
    }

    /// <summary>
    /// Reads a PNG or JPG from StreamingAssets (path without extension); null when there is none.
    /// </summary>
    public static Texture2D LoadTextureFromStreamingAssets(string path)
    {
        foreach (string extension in new[] { ".png", ".jpg" })
        {
            string file = Path.Combine(Application.streamingAssetsPath, path + extension);
            if (File.Exists(file))
            {
                Texture2D texture = new Texture2D(2, 2);
                texture.LoadImage(File.ReadAllBytes(file));
                return texture;
            }
        }
        return null;
    }

    private IEnumerator CoLoad(LoadMap map)
    {
        MapRow row = StaticData.Maps.Data.Single(r => r.ID == map.map_id);
        // Set before the load: the scene's objects read the map (type, waves) in Awake and Start.
        InstanceController.CurrentMap = map;
        m_sceneLoad = SceneManager.LoadSceneAsync(row.FileName);
        while (!m_sceneLoad.isDone)
        {
            yield return null;
        }

        // An early load stays up until the login has finished.
        while (m_earlyLoad && SingletonPersistentBehaviour<Bootstrap>.Instance != null && SingletonPersistentBehaviour<Bootstrap>.Instance.Status != Bootstrap.State.DONE)
        {
            yield return null;
        }
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }
}
