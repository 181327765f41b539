using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the battle's scenes and prefabs hold: the arena scene (one per ARENA map, under its
    /// FileName) and the Tutorial map's scene, each with the objects that handle the map's server
    /// messages, its HUD and controls; the boat roots InstanceController instantiates with their
    /// indicators, the ship, weapon, projectile and effect models the tables name, the aiming
    /// prefabs, and the hub's matchmaking view with its map-reveal animation and its buttons.
    /// Scenes.cs calls these while it registers and builds the scenes.
    /// </summary>
    public static class BattleScenes
    {
        public const string Tutorial = "Tutorial";
        public const string BackplaneTag = "Backplane";
        /// <summary>
        /// Half the side of the arena's water (the nav mesh the boats sail on).
        /// </summary>
        const float WaterHalfSize = 500.0f;
        /// <summary>
        /// How long the hub's map-reveal animation plays before it reports done.
        /// </summary>
        const float RevealSeconds = 1.0f;
        /// <summary>
        /// The arena's capture zone, as the server stand-in keeps it (BattleArena.cs): a circle of
        /// this radius around the middle of the water.
        /// </summary>
        const float CaptureRadius = 10.0f;
        /// <summary>
        /// Where the server stand-in puts the boats (BattleCombat.cs AddFighter): a row per team,
        /// team 0 at z = -SpawnRow facing +z, team 1 at z = +SpawnRow, SpawnSpacing apart.
        /// </summary>
        const float SpawnRow = 15.0f, SpawnSpacing = 25.0f;
        /// <summary>
        /// How far a tutorial bot sails ahead of its spawn point when it appears.
        /// </summary>
        const float AppearDistance = 8.0f;

        public static void Register()
        {
            EngineHost.RegisterScene(Tutorial, BuildTutorial);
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
            foreach (string indicator in new[] { "prefabs/FriendlyPlayerIndicator", "prefabs/EnemyPlayerIndicator" })
                EngineHost.RegisterResource(indicator, () => EngineHost.CreateAsset(() => BuildIndicator(indicator)));
            EngineHost.RegisterResource(InstanceController.DefaultShipPrefab, () => EngineHost.CreateAsset(() => BuildShip(InstanceController.DefaultShipPrefab)));
            EngineHost.RegisterResource("weapons/Cannon_1", () => EngineHost.CreateAsset(() => BuildWeapon("weapons/Cannon_1")));
        }

        /// <summary>
        /// The arena scenes, under every ARENA map's FileName, and the models the tables name;
        /// registered once the static data is loaded (from the hub, before any match, or from the
        /// tutorial).
        /// </summary>
        static void RegisterMaps()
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
            // The arc an aimed skill draws (ArcTrajectory colours its renderer's material).
            foreach (SkillRow skill in StaticData.Skills.Data.Where(r => !string.IsNullOrEmpty(r.AimingVisualization)))
            {
                string path = "prefabs/aiming/" + skill.AimingVisualization;
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() =>
                {
                    GameObject arc = new GameObject(path);
                    arc.AddComponent<MeshFilter>();
                    arc.AddComponent<MeshRenderer>().material = new Material(null);
                    arc.AddComponent<ArcTrajectory>();
                    return arc;
                }));
            }
        }

        /// <summary>
        /// The arena: the map's common objects, the arena controller, the skill bar, the HUD with
        /// the weapon controls, the results screen and the status bar, and the capture zone.
        /// </summary>
        static void BuildArena()
        {
            GameObject root = BuildMap("Arena");
            root.AddComponent<ArenaController>();
            Scenes.Child(root, "CombatSkills").AddComponent<CombatSkills>();
            BuildHUD(root, true);

            // The capture zone, its marker floating on the waves.
            CaptureArea capture = Scenes.Child(root, "CaptureArea").AddComponent<CaptureArea>();
            capture.m_radius = CaptureRadius;
            capture.gameObject.AddComponent<FollowWater>();
            capture.m_indicator = Scenes.Child(capture.gameObject, "Indicator");
            capture.m_indicator.AddComponent<MeshFilter>();
            capture.m_indicator.AddComponent<Decal>();

            Scenes.Wire(root);
            root.SetActive(true);
        }

        /// <summary>
        /// The Tutorial map: the map's common objects, the HUD without weapons (no aiming in the
        /// tutorial), the narrator, a path follower per tutorial bot (on the server's spawn rows,
        /// the player on slot 0 of team 0), and the prompt whose done event opens the name choice.
        /// </summary>
        static void BuildTutorial()
        {
            RegisterMaps();
            GameObject root = BuildMap(Tutorial);
            CombatHUD hud = BuildHUD(root, false);

            TutorialNarrator narrator = Scenes.Child(hud.gameObject, "Narrator").AddComponent<TutorialNarrator>();
            narrator.m_text = UI<TextLocalizer>(narrator.gameObject, "Text");
            narrator.m_animator = narrator.gameObject.AddComponent<Animator>();

            int teamSize = Math.Max(1, StaticData.GetConfigInt("ARENA_TEAM_SIZE"));
            uint id = 1;
            for (int team = 0; team < 2; ++team)
            {
                for (int slot = team == 0 ? 1 : 0; slot < teamSize; ++slot)
                {
                    float side = team == 0 ? -1 : 1;
                    AIPathFollower follower = Scenes.Child(root, "Bot" + id).AddComponent<AIPathFollower>();
                    follower.m_spawnPoint = Scenes.Child(follower.gameObject, "SpawnPoint").AddComponent<SpawnPoint>();
                    follower.m_spawnPoint.ID = id++;
                    follower.m_spawnPoint.Team = team;
                    follower.m_spawnPoint.transform.position = new Vector3((slot - 1) * SpawnSpacing, 0, side * SpawnRow);
                    // Its way in: ahead of the spawn point, towards the middle.
                    AIPath path = Scenes.Child(follower.gameObject, "AppearPath").AddComponent<AIPath>();
                    for (int i = 1; i <= 2; ++i)
                        Scenes.Child(path.gameObject, "Waypoint" + i).transform.position = follower.m_spawnPoint.transform.position - new Vector3(0, 0, side * AppearDistance * i / 2);
                    follower.m_movementSequence = new List<AIPathFollower.AIMovement> { new AIPathFollower.AIMovement { State = AIPathFollower.AIState.APPEAR, Path = path } };
                }
            }

            // The name choice, and the prompt that opens it.
            InputNameDialog name = SocialScenes.NameDialog(hud.gameObject);
            GameObject prompt = Scenes.Child(hud.gameObject, "TutorialFingerprint");
            prompt.AddComponent<Image>();
            UnityEvent done = (UnityEvent)typeof(TutorialFingerprint).GetField("m_onDone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(prompt.AddComponent<TutorialFingerprint>());
            done.AddListener(() => name.gameObject.SetActive(true));

            Scenes.Wire(root);
            root.SetActive(true);
        }

        /// <summary>
        /// What every battle map holds, under an inactive root: the instance controller, buffs,
        /// the scene's icon table, the water and its nav mesh, the camera and the player
        /// indicators' canvas.
        /// </summary>
        static GameObject BuildMap(string name)
        {
            UnityEngine.NavMesh.Baked = new NavMeshTriangulation
            {
                vertices = new[] { new Vector3(-WaterHalfSize, 0, -WaterHalfSize), new Vector3(WaterHalfSize, 0, -WaterHalfSize), new Vector3(WaterHalfSize, 0, WaterHalfSize), new Vector3(-WaterHalfSize, 0, WaterHalfSize) },
                indices = new[] { 0, 2, 1, 0, 3, 2 },
                areas = new[] { 0, 0 },
            };

            GameObject root = new GameObject(name);
            root.SetActive(false);
            root.AddComponent<InstanceController>();
            root.AddComponent<BuffSystem>();
            // The scene's icon table, as the engine hands it over after loading (empty here).
            root.AddComponent<SceneAssets>().OnAfterDeserialize();

            // The water, and the shaders' wave clock.
            GameObject water = Scenes.Child(root, "Water");
            water.AddComponent<MeshFilter>();
            water.AddComponent<MeshRenderer>();
            water.AddComponent<SubdivisionWater>();
            water.AddComponent<WaveTransform>();

            GameObject camera = Scenes.Child(root, "Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<GaussianBlur>();
            camera.AddComponent<SimpleCamera>().Camera = camera.GetComponent<Camera>();
            Scenes.Child(camera, "FlightMode").AddComponent<FlightMode>();

            GameObject indicators = Scenes.Child(root, "PlayerIndicators");
            indicators.AddComponent<Canvas>();
            indicators.AddComponent<PlayerIndicators>();
            return root;
        }

        /// <summary>
        /// The combat HUD on its canvas: the backplane a drag on the screen turns the camera on,
        /// the controls (the stick, and with weapons the fire, target and zoom buttons), the
        /// spectator's panel with its Previous and Next buttons, the exit button, the player's
        /// health bar, the connection warning and the minimap, the kill feed and its
        /// counters, the fleet command menu and messages, buff rows; with weapons also the arena's
        /// clock, pre-battle timer, capture bar, ship lists and results screen.
        /// </summary>
        static CombatHUD BuildHUD(GameObject root, bool weapons)
        {
            GameObject go = Scenes.Child(root, "CombatHUD");
            go.AddComponent<Canvas>();
            CombatHUD hud = go.AddComponent<CombatHUD>();
            GameObject backplane = UI<Image>(go, "Backplane").gameObject;
            backplane.tag = BackplaneTag;
            backplane.AddComponent<EventTrigger>();

            hud.m_controls = Scenes.Child(go, "Controls");
            hud.m_controls.AddComponent<CameraTurningButton>();
            Joystick stick = Scenes.Child(hud.m_controls, "Joystick").AddComponent<Joystick>();
            stick.m_background = UI<Image>(stick.gameObject, "Background");
            stick.m_background.rectTransform.sizeDelta = new Vector2(200, 200);
            // The stick's centre is its background's: a press there holds it still.
            stick.transform.localPosition = new Vector3(150, 150, 0);
            stick.m_joystick = UI<Image>(stick.m_background.gameObject, "Stick");
            if (weapons)
            {
                FireButton fire = UI<FireButton>(hud.m_controls, "FireButton");
                fire.transform.localPosition = new Vector3(Screen.width - 150, 150, 0);
                fire.m_button = fire.gameObject.AddComponent<Button>();
                fire.m_greenBackground = UI<Image>(fire.gameObject, "Ready");
                fire.m_greenBackground.rectTransform.sizeDelta = new Vector2(200, 200);
                fire.m_redBackground = UI<Image>(fire.gameObject, "Reloading");
                fire.m_fireButton = UI<Image>(fire.gameObject, "Knob");
                GameObject next = UI<Button>(hud.m_controls, "NextTargetButton").gameObject;
                next.AddComponent<CanvasGroup>();
                next.AddComponent<NextTargetButton>();
                UI<Image>(hud.m_controls, "ZoomButton").gameObject.AddComponent<ZoomButton>();
            }

            hud.m_preBattle = Scenes.Child(go, "PreBattle");
            hud.m_observer = Scenes.Child(go, "Observer");
            // The spectator steps through the team's boats.
            foreach (ChangeObserver.Direction direction in new[] { ChangeObserver.Direction.Previous, ChangeObserver.Direction.Next })
                UI<Image>(hud.m_observer, direction.ToString()).gameObject.AddComponent<ChangeObserver>().m_direction = direction;
            hud.m_battleHasEnded = Scenes.Child(go, "BattleHasEnded");
            hud.m_exitButton = Scenes.Child(go, "ExitButton");
            hud.m_exitButton.AddComponent<InstanceExitButton>();
            // Each shows once the arena's state or the player's boat asks for it.
            foreach (GameObject panel in new[] { hud.m_controls, hud.m_preBattle, hud.m_observer, hud.m_battleHasEnded, hud.m_exitButton })
                panel.SetActive(false);

            PlayerHealthbar health = Scenes.Child(go, "PlayerHealthbar").AddComponent<PlayerHealthbar>();
            health.m_playerHealthbar = BuildHealthbar(health.gameObject);
            health.m_playerDamaged = Scenes.Child(health.gameObject, "Damaged").AddComponent<PlayerDamagedIndicator>();
            health.m_playerDamaged.m_canvasGroup = health.m_playerDamaged.gameObject.AddComponent<CanvasGroup>();
            Scenes.Child(go, "ConnectionIndicator").AddComponent<ConnectionIndicator>();
            Minimap minimap = Scenes.Child(go, "Minimap").AddComponent<Minimap>();
            minimap.m_playerPrefab = Scenes.Prefab<Image>("PlayerMapIcon");
            minimap.m_friendlyPrefab = Scenes.Prefab<Image>("FriendlyMapIcon");
            minimap.m_enemyPrefab = Scenes.Prefab<Image>("EnemyMapIcon");

            Scenes.Child(go, "KillMessages").AddComponent<KillMessages>().m_killMessagePrefab = EngineHost.CreateAsset(() =>
            {
                GameObject message = Scenes.Wired<KillMessage>("KillMessage");
                message.AddComponent<CanvasGroup>();
                return message;
            });
            foreach (bool own in new[] { true, false })
                UI<Text>(go, own ? "OwnKills" : "EnemyKills").gameObject.AddComponent<KillCounter>().m_playerTeam = own;

            hud.m_fleetCommandMessagePrefab = EngineHost.CreateAsset(() =>
            {
                // Its message text is localised (FleetCommandMessage.Prepare sets the TextID); it
                // fades out through its canvas group.
                GameObject message = Scenes.Wired<FleetCommandMessage>("FleetCommandMessage");
                message.AddComponent<CanvasGroup>();
                message.GetComponent<FleetCommandMessage>().m_message.gameObject.AddComponent<TextLocalizer>();
                return message;
            });
            BuildFleetCommands(hud);

            if (weapons)
            {
                hud.m_resultsPrefab = EngineHost.CreateAsset(BuildResults);
                UI<Text>(hud.m_preBattle, "Timer").gameObject.AddComponent<PreBattleTimer>();
                // The clock shows from the fight's start, on the player's controls or on the
                // spectator's panel.
                foreach (GameObject panel in new[] { hud.m_controls, hud.m_observer })
                    UI<Text>(panel, "Clock").gameObject.AddComponent<ArenaClock>();
                Scenes.Child(go, "CaptureProgress").AddComponent<CaptureProgress>();
                foreach (bool own in new[] { true, false })
                {
                    ArenaShipList ships = Scenes.Child(go, own ? "OwnShips" : "EnemyShips").AddComponent<ArenaShipList>();
                    ships.m_playerTeam = own;
                    ships.m_classIconPrefab = Scenes.Prefab<StatusBarPlayerIndicator>("ShipIcon");
                }
            }
            return hud;
        }

        /// <summary>
        /// The radial fleet command menu: its centre button, the menu and its two rings (a width
        /// is the ring's outer radius), with one inner button per command (FleetCommand is the
        /// client's own).
        /// </summary>
        static void BuildFleetCommands(CombatHUD hud)
        {
            FleetCommandSelection commands = Scenes.Child(hud.gameObject, "FleetCommandSelection").AddComponent<FleetCommandSelection>();
            hud.m_fleetCommands = commands.gameObject;
            commands.m_innerButtons = new List<GameObject>();
            commands.m_outerButtons = new List<GameObject>();
            commands.m_commandButton = RectChild(commands.gameObject, "CommandButton", 60);
            // Its image shows whether commands are locked by their cooldown.
            commands.m_commandButton.gameObject.AddComponent<Image>();
            commands.m_defaultColor = Color.white;
            commands.m_lockedColor = new Color(0.5f, 0.5f, 0.5f);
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
        }

        /// <summary>
        /// The results screen CombatHUD instantiates: its texts, the three stars, the players'
        /// rows, and the next button that leaves the match.
        /// </summary>
        static GameObject BuildResults()
        {
            GameObject go = new GameObject("ArenaResults");
            ArenaResultsUI results = go.AddComponent<ArenaResultsUI>();
            results.m_next = Scenes.Button(go, "Next", results.Leave).gameObject;
            // Skip leaves without the ad's bonus; share posts the win.
            results.m_skip = Scenes.Button(go, "Skip", results.Leave).gameObject;
            results.m_shareButton = Scenes.Button(go, "Share", results.ShareToSocialMedia).gameObject;
            for (int i = 0; i < results.m_stars.Length; ++i)
                results.m_stars[i] = Scenes.Child(go, "Star" + i);
            foreach (GameObject star in results.m_stars)
                star.SetActive(false);
            results.m_resultPlayerFriendlyStatsPrefab = Scenes.Wired<ResultPlayerStats>("FriendlyStats");
            results.m_resultPlayerEnemyStatsPrefab = Scenes.Wired<ResultPlayerStats>("EnemyStats");
            // The rating prompt's choices: rate, no, later.
            results.m_appRaterPopupPrefab = EngineHost.CreateAsset(() => SessionScenes.Alert("ALERT_RATE_APP", "RateButton", "NoButton", "LaterButton"));
            results.m_adButton = Scenes.Button(go, "AdButton", results.WatchAd).gameObject;
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// prefabs/PlayerBoat: the local boat with its sailing camera, the observer camera used
        /// once it sinks, the aiming it fires through, its targeting and its indicator.
        /// </summary>
        static GameObject BuildPlayerBoat()
        {
            GameObject go = new GameObject("PlayerBoat");
            go.AddComponent<PlayerBoat>();
            go.AddComponent<SailCameraController>();
            go.AddComponent<ObserverCameraController>().enabled = false;
            go.AddComponent<AimingSelector>().m_aiming = new List<string> { "RayAiming", "OffsetAiming" };
            go.AddComponent<Targeting>();
            go.AddComponent<PlayerIndicatorController>();
            return go;
        }

        /// <summary>
        /// prefabs/RemoteBoat: another player's boat, which a touch on its hull targets and the
        /// spectator's camera can follow.
        /// </summary>
        static GameObject BuildRemoteBoat()
        {
            GameObject go = new GameObject("RemoteBoat");
            RemoteBoat boat = go.AddComponent<RemoteBoat>();
            boat.m_predictor = go.AddComponent<Predictor>();
            go.AddComponent<ClickableShip>();
            go.AddComponent<ObserverCameraController>().enabled = false;
            go.AddComponent<PlayerIndicatorController>();
            return go;
        }

        /// <summary>
        /// A boat's indicator (PlayerIndicatorController instantiates it under PlayerIndicators):
        /// the label over the boat with its name and health bar, the off-screen arrow, and the
        /// fleet command markers.
        /// </summary>
        static GameObject BuildIndicator(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            PlayerIndicator indicator = go.AddComponent<PlayerIndicator>();
            indicator.m_playerGroupCanvas = UI<Canvas>(go, "PlayerGroup");
            indicator.m_playerGroupCanvasGroup = indicator.m_playerGroupCanvas.gameObject.AddComponent<CanvasGroup>();
            indicator.m_hudGroupCanvas = UI<Canvas>(go, "Arrow");
            indicator.m_hudGroupCanvasGroup = indicator.m_hudGroupCanvas.gameObject.AddComponent<CanvasGroup>();
            indicator.m_healthbar = BuildHealthbar(indicator.m_playerGroupCanvas.gameObject);
            // The boat's name label; a touch on it targets the boat.
            indicator.m_name = UI<Text>(indicator.m_playerGroupCanvas.gameObject, "Name");
            indicator.m_name.gameObject.AddComponent<ClickableShipPart>();
            indicator.m_fleetCommandMarkers = Scenes.Child(indicator.m_playerGroupCanvas.gameObject, "FleetCommandMarkers").transform;
            indicator.m_fleetCommandMarkerPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject marker = Scenes.Wired<FleetCommandMarker>("FleetCommandMarker");
                marker.AddComponent<CanvasGroup>();
                return marker;
            });
            Scenes.Wire(go);
            return go;
        }

        /// <summary>
        /// A health bar (Scenes.Wire gives it its masks, text, change number and stacks) with the
        /// floating damage and heal numbers it stacks.
        /// </summary>
        static Healthbar BuildHealthbar(GameObject parent)
        {
            Healthbar bar = UI<Healthbar>(parent, "Healthbar");
            bar.m_floatingDamagePrefab = Scenes.Prefab<FloatingDamage>("FloatingDamage");
            bar.m_floatingHealPrefab = Scenes.Prefab<FloatingDamage>("FloatingHeal");
            return bar;
        }

        /// <summary>
        /// An aiming prefab: inactive, so that it wakes under the boat AimingSelector puts it on,
        /// with the reticle it shows on the indicators' canvas (and the distance to the aim).
        /// </summary>
        static GameObject BuildAiming<T>() where T : Aiming
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.AddComponent<T>().m_aimingReticlePrefab = Scenes.Prefab<AimingReticle>("AimingReticle");
            UI<Text>(go.GetComponent<T>().m_aimingReticlePrefab, "Distance").gameObject.AddComponent<TargetDistance>();
            Scenes.Wire(go);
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
        /// The hub's matchmaking view, inactive until the hub's battle button (GoToMatchmaking)
        /// turns it on, with its back button (OnBackButton), the queue's figures, and a map marker
        /// per map whose reveal animation reports done. The hub's buttons hide while queued.
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            RegisterMaps();
            GameObject view = Scenes.Child(root, "MatchMaking");
            view.SetActive(false);
            MatchMakingView matchmaking = view.AddComponent<MatchMakingView>();
            matchmaking.m_uiToDisableWhenMatchFound = new GameObject[0];
            matchmaking.m_loadingTipPrefab = EngineHost.CreateAsset(() => new GameObject("LoadingTip"));
            // The weapon notice's shipyard button shows the hub's shipyard view.
            matchmaking.m_shipyard = root.transform.Find("Shipyard").gameObject;
            matchmaking.m_hubButtons = Scenes.Child(root, "HubButtons");
            Scenes.Button(matchmaking.m_hubButtons, "BattleButton", matchmaking.GoToMatchmaking);
            matchmaking.m_backButton = Scenes.Button(view, "BackButton", matchmaking.OnBackButton).gameObject;
            MatchMakingStats stats = Scenes.Child(view, "Stats").AddComponent<MatchMakingStats>();
            stats.m_queueSize = UI<TextLocalizer>(stats.gameObject, "QueueSize");
            stats.m_queueSize.TextID = "MI_MATCHMAKING_QUEUE";
            stats.m_timeEstimate = UI<TextLocalizer>(stats.gameObject, "TimeEstimate");
            stats.m_timeEstimate.TextID = "MI_MATCHMAKING_WAIT";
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

        /// <summary>
        /// A UI element under parent: a child laid out by a RectTransform, holding T.
        /// </summary>
        static T UI<T>(GameObject parent, string name) where T : Component
        {
            GameObject go = Scenes.Child(parent, name);
            go.AddComponent<RectTransform>();
            return go.AddComponent<T>();
        }
    }
}
