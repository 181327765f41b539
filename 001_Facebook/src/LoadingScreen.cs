using System.Collections;
using System.IO;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Resources = UnityEngine.Resources;

/// <summary>
/// The loading overlay: loads the scene of the map a LoadMap names and reports the progress of
/// that load. The first ("early") load runs while Bootstrap is still logging in.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
    public static LoadingScreen Instance { get; private set; }

    private bool m_earlyLoad;
    private AsyncOperation m_sceneLoad;

    /// <summary>
    /// Shows the overlay (from the prefabs/LoadingScreen prefab when there is one) and, when a map
    /// is given, loads that map's scene.
    /// </summary>
    public static void Show(bool earlyLoad, LoadMap map)
    {
        if (Instance == null)
        {
            GameObject prefab = Resources.Load<GameObject>("prefabs/LoadingScreen");
            GameObject go = prefab != null ? Instantiate(prefab) : new GameObject("LoadingScreen");
            DontDestroyOnLoad(go);
            Instance = go.GetComponent<LoadingScreen>() ?? go.AddComponent<LoadingScreen>();
        }
        Instance.m_earlyLoad = earlyLoad;
        if (map != null)
        {
            Instance.StartCoroutine(Instance.CoLoad(map));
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
