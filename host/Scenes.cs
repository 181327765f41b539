using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the engine would build from the first scene and the prefabs: the objects that scripts
    /// expect to find there. Scenes and prefabs are not files in this build.
    /// </summary>
    public static class Scenes
    {
        public const string Splash = "Splash";
        public const string Hub = "Hub";

        /// <summary>
        /// Registers the scenes (the first one registered is build index 0) and the prefabs.
        /// </summary>
        public static void Register()
        {
            EngineHost.RegisterScene(Splash, BuildSplash);
            EngineHost.RegisterScene(Hub, BuildHub);
            EngineHost.RegisterResource("prefabs/Bootstrap", () => EngineHost.CreateAsset(BuildBootstrapPrefab));
            SessionScenes.Register();
            BattleScenes.Register();
            ShipyardScenes.Register();
            ShopScenes.Register();
            SocialScenes.Register();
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
            root.AddComponent<Ads>();
            SessionScenes.AddToBootstrap(root);
            return root;
        }

        /// <summary>
        /// The hub: the objects that handle the hub's server messages.
        /// </summary>
        static void BuildHub()
        {
            GameObject root = new GameObject("Hub");
            root.SetActive(false);
            root.AddComponent<InstanceController>();
            root.AddComponent<HubController>();
            root.AddComponent<InventoryController>();
            root.AddComponent<CrewController>();
            root.AddComponent<QuestsController>();
            root.AddComponent<ShopController>();
            root.AddComponent<OfferController>();
            root.AddComponent<AchievementsController>();
            root.AddComponent<LeaderboardsController>();
            root.AddComponent<ChatController>();
            SessionScenes.AddToHub(root);
            // The shipyard view first: the matchmaking's weapon notice shows it.
            ShipyardScenes.AddToHub(root);
            BattleScenes.AddToHub(root);
            ShopScenes.AddToHub(root);
            SocialScenes.AddToHub(root);
            Wire(root);
            SessionScenes.AfterWire(root);
            ShipyardScenes.AfterWire(root);
            ShopScenes.AfterWire(root);
            SocialScenes.AfterWire(root);
            root.SetActive(true);
        }

        /// <summary>
        /// Fills the fields a scene would have set in the editor on every component under root:
        /// each empty engine-object field gets a plain object of its type (a GameObject, or a child
        /// holding the component), and the components made so get the same, to the given depth.
        /// </summary>
        public static void Wire(GameObject root, int depth = 2)
        {
            foreach (MonoBehaviour behaviour in root.GetComponentsInChildren<MonoBehaviour>(true))
                WireFields(behaviour, depth);
        }

        static void WireFields(Component component, int depth)
        {
            if (depth <= 0)
                return;
            for (Type type = component.GetType(); type != null && type.Assembly != typeof(GameObject).Assembly; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool editable = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                    if (!editable || field.IsInitOnly || !typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) || (UnityEngine.Object)field.GetValue(component) != null)
                        continue;
                    GameObject holder = new GameObject(field.Name);
                    holder.transform.SetParent(component.transform, false);
                    if (field.FieldType == typeof(GameObject))
                    {
                        field.SetValue(component, holder);
                    }
                    else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                    {
                        Component made = field.FieldType == typeof(Transform) ? holder.transform : holder.AddComponent(field.FieldType);
                        field.SetValue(component, made);
                        WireFields(made, depth - 1);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(holder);
                    }
                }
            }
        }

        static GameObject BuildAlert()
        {
            GameObject alert = new GameObject("Alert");
            alert.AddComponent<AlertBox>();
            return alert;
        }

        /// <summary>
        /// A child object of parent.
        /// </summary>
        public static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        /// <summary>
        /// An object holding T, with the fields the editor would have set wired.
        /// </summary>
        public static GameObject Wired<T>(string name) where T : Component
        {
            GameObject go = new GameObject(name);
            go.AddComponent<T>();
            Wire(go);
            return go;
        }

        /// <summary>
        /// A UI prefab asset: a root laid out by a RectTransform, holding T, wired (a price label,
        /// a row, an icon).
        /// </summary>
        public static GameObject Prefab<T>(string name) where T : Component
        {
            return EngineHost.CreateAsset(() =>
            {
                GameObject go = new GameObject(name);
                go.AddComponent<RectTransform>();
                go.AddComponent<T>();
                Wire(go);
                return go;
            });
        }

        /// <summary>
        /// Makes the object a button whose touch calls onClick, as the scene sets it in the editor.
        /// </summary>
        public static void OnTouch(GameObject go, UnityEngine.Events.UnityAction onClick)
        {
            go.AddComponent<Button>().onClick.AddListener(onClick);
        }

        /// <summary>
        /// A button under parent whose touch calls onClick, as the scene sets it in the editor.
        /// </summary>
        public static Button Button(GameObject parent, string name, UnityEngine.Events.UnityAction onClick)
        {
            GameObject go = Child(parent, name);
            go.AddComponent<Image>();
            OnTouch(go, onClick);
            return go.GetComponent<Button>();
        }
    }
}
