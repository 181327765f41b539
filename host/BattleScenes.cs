using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the battle's scenes and prefabs hold: the arena scene (one per ARENA map, under its
    /// FileName) with the objects that handle the arena's server messages and its HUD, the boat
    /// roots InstanceController instantiates, the ship, weapon, projectile and effect models the
    /// tables name, the aiming prefabs, and the hub's matchmaking view with its map-reveal
    /// animation. Scenes.cs calls these while it registers and builds the scenes.
    /// </summary>
    public static class BattleScenes
    {
        /// <summary>
        /// Half the side of the arena's water (the nav mesh the boats sail on).
        /// </summary>
        const float WaterHalfSize = 500.0f;
        /// <summary>
        /// How long the hub's map-reveal animation plays before it reports done.
        /// </summary>
        const float RevealSeconds = 1.0f;

        public static void Register()
        {
            EngineHost.RegisterResource(InstanceController.PlayerBoatPrefab, () => EngineHost.CreateAsset(BuildPlayerBoat));
            EngineHost.RegisterResource(InstanceController.RemoteBoatPrefab, () => EngineHost.CreateAsset(BuildRemoteBoat));
            EngineHost.RegisterResource("prefabs/RayAiming", () => EngineHost.CreateAsset(() => BuildAiming<RayAiming>()));
            EngineHost.RegisterResource("prefabs/OffsetAiming", () => EngineHost.CreateAsset(() => BuildAiming<OffsetAiming>()));
            EngineHost.RegisterResource("prefabs/SkillIcon", () => EngineHost.CreateAsset(() =>
            {
                // The icon is a button (SkillIcon.SetClickAction).
                GameObject icon = new GameObject("SkillIcon");
                icon.AddComponent<Button>();
                icon.AddComponent<SkillIcon>();
                Scenes.Wire(icon);
                return icon;
            }));
            EngineHost.RegisterResource("prefabs/BuffIcon", () => EngineHost.CreateAsset(() => Scenes.Wired<BuffIcon>("BuffIcon")));
            EngineHost.RegisterResource(InstanceController.DefaultShipPrefab, () => EngineHost.CreateAsset(() => BuildShip(InstanceController.DefaultShipPrefab)));
            EngineHost.RegisterResource("weapons/Cannon_1", () => EngineHost.CreateAsset(() => BuildWeapon("weapons/Cannon_1")));
        }

        /// <summary>
        /// The arena scenes, under every ARENA map's FileName, and the models the tables name;
        /// registered once the static data is loaded (from the hub, before any match).
        /// </summary>
        static void RegisterArenas()
        {
            foreach (MapRow map in StaticData.Maps.Data.Where(r => r.Type == Ocean.Data.MapType.Type.ARENA))
                EngineHost.RegisterScene(map.FileName, BuildArena);

            // The models the tables name: ships (with their wrecks and explosions), weapons,
            // projectiles, effect visuals and the aiming visualisations.
            foreach (ShipRow ship in StaticData.Ships.Data)
            {
                foreach (string path in new[] { ship.Prefab, ship.DeadPrefab }.Where(p => !string.IsNullOrEmpty(p)))
                    EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => BuildShip(path)));
                if (!string.IsNullOrEmpty(ship.DeathEffect))
                    EngineHost.RegisterResource(ship.DeathEffect, () => EngineHost.CreateAsset(() => new GameObject(ship.DeathEffect)));
            }
            foreach (ItemRow item in StaticData.Items.Data.Where(r => r.SlotCategory == Ocean.Data.ItemSlotCategory.Ctg.ATTACK && !string.IsNullOrEmpty(r.Prefab)))
            {
                string path = item.Prefab;
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => BuildWeapon(path)));
            }
            foreach (ProjectileRow projectile in StaticData.Projectiles.Data.Where(r => !string.IsNullOrEmpty(r.Visual)))
            {
                string path = projectile.Visual;
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => Scenes.Wired<Projectile>(path)));
            }
            foreach (EffectRow effect in StaticData.Effects.Data.Where(r => !string.IsNullOrEmpty(r.Visual)))
            {
                string path = effect.Visual;
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => Scenes.Wired<EffectBehaviour>(path)));
            }
            foreach (SkillRow skill in StaticData.Skills.Data.Where(r => !string.IsNullOrEmpty(r.AimingVisualization)))
            {
                string path = "prefabs/aiming/" + skill.AimingVisualization;
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => Scenes.Wired<ArcTrajectory>(path)));
            }
        }

        /// <summary>
        /// The arena: the instance and arena controllers, the water and its nav mesh, the camera,
        /// the skill bar, buffs, the combat HUD with its results screen and fleet command
        /// messages, the kill feed, the player indicators and fleet command menu.
        /// </summary>
        static void BuildArena()
        {
            UnityEngine.NavMesh.Baked = new NavMeshTriangulation
            {
                vertices = new[] { new Vector3(-WaterHalfSize, 0, -WaterHalfSize), new Vector3(WaterHalfSize, 0, -WaterHalfSize), new Vector3(WaterHalfSize, 0, WaterHalfSize), new Vector3(-WaterHalfSize, 0, WaterHalfSize) },
                indices = new[] { 0, 2, 1, 0, 3, 2 },
                areas = new[] { 0, 0 },
            };

            GameObject root = new GameObject("Arena");
            root.SetActive(false);
            root.AddComponent<InstanceController>();
            root.AddComponent<ArenaController>();
            root.AddComponent<BuffSystem>();
            // The scene's icon table, as the engine hands it over after loading (empty here).
            root.AddComponent<SceneAssets>().OnAfterDeserialize();

            GameObject water = Scenes.Child(root, "Water");
            water.AddComponent<MeshFilter>();
            water.AddComponent<MeshRenderer>();
            water.AddComponent<SubdivisionWater>();

            GameObject camera = Scenes.Child(root, "Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<GaussianBlur>();
            camera.AddComponent<SimpleCamera>().Camera = camera.GetComponent<Camera>();
            Scenes.Child(camera, "FlightMode").AddComponent<FlightMode>();

            Scenes.Child(root, "PlayerIndicators").AddComponent<PlayerIndicators>();
            Scenes.Child(root, "CombatSkills").AddComponent<CombatSkills>();

            CombatHUD hud = Scenes.Child(root, "CombatHUD").AddComponent<CombatHUD>();
            hud.m_resultsPrefab = EngineHost.CreateAsset(BuildResults);
            hud.m_fleetCommandMessagePrefab = EngineHost.CreateAsset(() =>
            {
                // Its message text is localised (FleetCommandMessage.Prepare sets the TextID).
                GameObject message = Scenes.Wired<FleetCommandMessage>("FleetCommandMessage");
                message.GetComponent<FleetCommandMessage>().m_message.gameObject.AddComponent<TextLocalizer>();
                return message;
            });
            FleetCommandSelection commands = Scenes.Child(hud.gameObject, "FleetCommandSelection").AddComponent<FleetCommandSelection>();
            commands.m_innerButtons = new List<GameObject>();
            commands.m_outerButtons = new List<GameObject>();
            // The radial menu: its centre button, the menu and its two rings (a width is the ring's
            // outer radius), with one inner button per command (FleetCommand is the client's own).
            commands.m_commandButton = RectChild(commands.gameObject, "CommandButton", 60);
            commands.m_commandSelection = RectChild(commands.gameObject, "CommandSelection", 300);
            commands.m_innerButtonContainer = RectChild(commands.m_commandSelection.gameObject, "InnerButtons", 200);
            commands.m_outerButtonContainer = RectChild(commands.m_commandSelection.gameObject, "OuterButtons", 300);
            Type fleetCommand = typeof(FleetCommandSelection).Assembly.GetType("FleetCommand");
            foreach (Ocean.Proto.Emote.Action action in new[] { Ocean.Proto.Emote.Action.ATTACK, Ocean.Proto.Emote.Action.DEFEND, Ocean.Proto.Emote.Action.TRY_HARDER })
            {
                GameObject button = Scenes.Child(commands.m_innerButtonContainer.gameObject, action.ToString());
                button.AddComponent<Image>();
                fleetCommand.GetField("Action").SetValue(button.AddComponent(fleetCommand), action);
                commands.m_innerButtons.Add(button);
            }

            Scenes.Child(root, "KillMessages").AddComponent<KillMessages>().m_killMessagePrefab = EngineHost.CreateAsset(() =>
            {
                GameObject message = Scenes.Wired<KillMessage>("KillMessage");
                message.AddComponent<CanvasGroup>();
                return message;
            });

            Scenes.Wire(root);
            root.SetActive(true);
        }

        /// <summary>
        /// The results screen CombatHUD instantiates: its texts, the three stars and the players'
        /// rows.
        /// </summary>
        static GameObject BuildResults()
        {
            GameObject go = new GameObject("ArenaResults");
            ArenaResultsUI results = go.AddComponent<ArenaResultsUI>();
            for (int i = 0; i < results.m_stars.Length; ++i)
                results.m_stars[i] = Scenes.Child(go, "Star" + i);
            foreach (GameObject star in results.m_stars)
                star.SetActive(false);
            results.m_resultPlayerFriendlyStatsPrefab = Scenes.Wired<ResultPlayerStats>("FriendlyStats");
            results.m_resultPlayerEnemyStatsPrefab = Scenes.Wired<ResultPlayerStats>("EnemyStats");
            results.m_appRaterPopupPrefab = Scenes.Wired<AlertBox>("AppRater");
            results.m_adButton = Scenes.Button(go, "AdButton", results.WatchAd).gameObject;
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// prefabs/PlayerBoat: the local boat with its sailing camera, the observer camera used
        /// once it sinks, and the aiming it fires through.
        /// </summary>
        static GameObject BuildPlayerBoat()
        {
            GameObject go = new GameObject("PlayerBoat");
            go.AddComponent<PlayerBoat>();
            go.AddComponent<SailCameraController>();
            go.AddComponent<ObserverCameraController>().enabled = false;
            go.AddComponent<AimingSelector>().m_aiming = new List<string> { "RayAiming", "OffsetAiming" };
            go.AddComponent<Targeting>();
            return go;
        }

        static GameObject BuildRemoteBoat()
        {
            GameObject go = new GameObject("RemoteBoat");
            RemoteBoat boat = go.AddComponent<RemoteBoat>();
            boat.m_predictor = go.AddComponent<Predictor>();
            return go;
        }

        /// <summary>
        /// An aiming prefab: inactive, so that it wakes under the boat AimingSelector puts it on.
        /// </summary>
        static GameObject BuildAiming<T>() where T : Aiming
        {
            GameObject go = Scenes.Wired<T>(typeof(T).Name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// A ship model with the hardpoint its weapon is mounted on.
        /// </summary>
        static GameObject BuildShip(string name)
        {
            GameObject go = new GameObject(name);
            Scenes.Child(go, "Weapon").transform.localPosition = new Vector3(0, 1.5f, 0);
            return go;
        }

        /// <summary>
        /// A turret: its base, barrel and the muzzle projectiles leave from.
        /// </summary>
        static GameObject BuildWeapon(string name)
        {
            GameObject go = new GameObject(name);
            Turret turret = go.AddComponent<Turret>();
            turret.Barrel = Scenes.Child(go, "Barrel").transform;
            turret.ShootingPos = Scenes.Child(turret.Barrel.gameObject, "ShootingPos").transform;
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// The hub's matchmaking view, inactive until the battle button (GoToMatchmaking) turns it
        /// on, with a map marker per map whose reveal animation reports done.
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            RegisterArenas();
            GameObject view = Scenes.Child(root, "MatchMaking");
            view.SetActive(false);
            MatchMakingView matchmaking = view.AddComponent<MatchMakingView>();
            matchmaking.m_uiToDisableWhenMatchFound = new GameObject[0];
            matchmaking.m_loadingTipPrefab = EngineHost.CreateAsset(() => new GameObject("LoadingTip"));
            matchmaking.m_levels = Scenes.Child(view, "Levels").transform;
            foreach (MapRow map in StaticData.Maps.Data)
                Scenes.Child(matchmaking.m_levels.gameObject, map.FileName).AddComponent<MapRevealAnimation>().gameObject.SetActive(false);
        }

        /// <summary>
        /// Stands in for the map-reveal animation: once a map's marker shows, it plays for
        /// RevealSeconds and then reports done, as its animation event would.
        /// </summary>
        public sealed class MapRevealAnimation : MonoBehaviour
        {
            float m_shownAt;
            bool m_done;

            void OnEnable()
            {
                m_shownAt = Time.time;
                m_done = false;
            }

            void Update()
            {
                if (!m_done && Time.time - m_shownAt >= RevealSeconds && MatchMakingView.Instance != null)
                {
                    MatchMakingView.Instance.SetAnimationDone();
                    m_done = true;
                }
            }
        }

        static RectTransform RectChild(GameObject parent, string name, float width)
        {
            RectTransform rect = Scenes.Child(parent, name).AddComponent<RectTransform>();
            rect.sizeDelta = new Vector2(width, width);
            return rect;
        }
    }
}
