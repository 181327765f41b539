/*
 * Opens a URL found under the given config key, falling back to the argument itself, or opens the
 * forum link.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour {

    public void Open(string url) {
        Application.OpenURL(StaticData.GetConfigStringOrDefault(url, url));
    }

    public void GoToForums() {
        SingletonPersistentBehaviour<Bootstrap>.Instance.OpenForumLink();
    }
}
