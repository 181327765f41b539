using UnityEngine;

namespace OceanHost
{
    /// <summary>
    /// What the engine would build from the first scene and the prefabs: the objects that scripts
    /// expect to find there. Scenes and prefabs are not files in this build.
    /// </summary>
    public static class Scenes
    {
        public const string Splash = "Splash";

        /// <summary>
        /// Registers the scenes (the first one registered is build index 0) and the prefabs.
        /// </summary>
        public static void Register()
        {
            EngineHost.RegisterScene(Splash, BuildSplash);
            EngineHost.RegisterResource("prefabs/Bootstrap", () => EngineHost.CreateAsset(BuildBootstrapPrefab));
        }

        /// <summary>
        /// Scene 0: the splash, with the platform permission it waits for already granted.
        /// </summary>
        static void BuildSplash()
        {
            GameObject root = new GameObject("Splashes");
            root.SetActive(false);
            Splashes splashes = root.AddComponent<Splashes>();
            splashes.m_splashCytavik = new GameObject("SplashLogo");
            splashes.m_splashCytavik.transform.SetParent(root.transform, false);
            splashes.m_androidPermissionGranted = true;
            root.SetActive(true);
        }

        /// <summary>
        /// prefabs/Bootstrap: the persistent root with the controllers that live until a reboot.
        /// </summary>
        static GameObject BuildBootstrapPrefab()
        {
            GameObject root = new GameObject("Bootstrap");
            root.AddComponent<AppController>();
            root.AddComponent<RealtimeConnection>();
            root.AddComponent<Bootstrap>();
            root.AddComponent<GroupController>();
            root.AddComponent<IAPController>();
            root.AddComponent<SocialController>();
            root.AddComponent<FaceBookController>().m_FBLoginFailedAlertPrefab = EngineHost.CreateAsset(BuildAlert);
            root.AddComponent<AudioSettings>();
            return root;
        }

        static GameObject BuildAlert()
        {
            GameObject alert = new GameObject("Alert");
            alert.AddComponent<AlertBox>();
            return alert;
        }
    }
}
