using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Ocean.Data;
using Ocean.Proto;
using OceanServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using GameServerTests = Ocean.Tests.Server.GameServerTests;
using SD = global::StaticData;
using ShippedData = Ocean.Tests.StaticData.ShippedData;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The inventory, ship, crew and talent jobs as the player starts them on their screens: the
    /// hub the host builds, logged in to the server stand-in over 127.0.0.1. What the server keeps
    /// is read back as a second session of the same account receives it.
    /// </summary>
    [Collection("Engine")]
    public partial class InventoryJobTests : IDisposable
    {
        // Types of the shipped data.
        const uint Cannon = 1, Shooter2 = 100002, Brawler = 100003, Box = 500001;
        const uint Gunner = 1, Engineer = 2, Isak = 3;

        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "hinvsrv_prefs_" + Guid.NewGuid().ToString("N") + ".txt");
        GameServer m_server;
        LoginInfo m_login;

        public void Dispose()
        {
            RealtimeConnection.Instance?.RTC.Socket?.Close();
            m_server?.Dispose();
            File.Delete(m_prefs);
        }

        static InventoryController Inventory => InventoryController.Instance;

        /// <summary>
        /// The server stand-in, then the hub scene and the persistent controllers as the host
        /// builds them, logged in as a new player past the hub tutorial, until the hub is shown.
        /// </summary>
        void EnterHub()
        {
            EngineHost.Reset();
            typeof(RTC).Assembly.GetType("ResourcesCache").GetMethod("Clear").Invoke(null, null);
            // The controllers' static events outlive the objects of earlier tests that listened.
            InventoryController.OnNewInventory = new OceanEvent();
            InventoryController.OnAdd = new OceanEvent<InventoryItemBase>();
            InventoryController.OnRemove = new OceanEvent<InventoryItemBase>();
            InventoryController.OnItemUpdate = new OceanEvent<InventoryItemBase>();
            InventoryController.OnActiveShipChange = new OceanEvent<int>();
            InventoryController.OnSizeChange = new OceanEvent<int>();
            CrewController.OnTalentsChanged = new OceanEvent();
            CrewController.OnCaptainLevelChanged = new OceanEvent();
            PlayerPrefs.FilePath = m_prefs;
            PlayerPrefs.SetInt("TutorialEnded", 1);
            m_server = GameServerTests.Start();
            // After the server's tables, so that the look-ups by id give the client's rows.
            SD.Load(ShippedData.Assets());
            RegisterPrefabs();
            OceanHost.Scenes.Register();
            SceneManager.LoadScene(OceanHost.Scenes.Hub);
            EngineHost.Step(1 / 30f);
            // The scene's asset table, as the engine fills it when the scene loads (no sprites here).
            new GameObject("SceneAssets").AddComponent<SceneAssets>().OnAfterDeserialize();
            // The dialogs' price label prefabs, which a plain scene object does not stand for.
            Dialog<CaptainLevelUpDialog>().m_priceLabelPrefab = PriceLabelPrefab();
            Dialog<BoxOpeningDialog>().m_priceLabelPrefab = PriceLabelPrefab();
            AddToolTips(DialogAssets.Instance.gameObject);

            RealtimeConnection.IsMultiThreaded = false;
            var root = new GameObject("Bootstrap");
            var connection = root.AddComponent<RealtimeConnection>();
            root.AddComponent<AppController>();
            root.AddComponent<AudioSettings>();
            m_login = GameServerTests.Login(m_server, new LoginRequest()).LoginInfo;
            connection.Connect(m_login.SessionID, Convert.FromBase64String(m_login.ClientSecret), Convert.FromBase64String(m_login.ServerSecret), new IPEndPoint(IPAddress.Parse(m_login.Host), m_login.Port));
            Assert.True(Until(() => InstanceController.Instance.HasShowMapCalled && CrewController.HasCrewData));
        }

        /// <summary>
        /// The icon and slot prefabs the screens load, each a plain object with its component and
        /// the fields a prefab would have set.
        /// </summary>
        static void RegisterPrefabs()
        {
            Prefab<ItemIcon>("prefabs/ItemIcon");
            Prefab<PerkIcon>("prefabs/PerkIcon");
            Prefab<BoxIcon>("prefabs/BoxIcon");
            Prefab<ShipButton>("prefabs/ShipButton");
            Prefab<CrewCompletedPopup>("prefabs/CrewCompletedPopup");
            foreach (var model in new[] { "ships/Shooter", "ships/Shooter2", "ships/Brawler", "weapons/Cannon", "weapons/Mortar" })
                EngineHost.RegisterResource(model, () => EngineHost.CreateAsset(() => new GameObject(model)));
            foreach (var slot in new[] { "AttackSlot", "ControlSlot", "PassiveSlot", "DefenseSlot", "PerkSlot" })
                Prefab<ItemSlot>("prefabs/" + slot);
            // The glow and opening effects of items and boxes, one per rarity (and glow size).
            for (int rarity = 1; rarity <= 5; ++rarity)
            {
                foreach (var effect in new[] { "effects/items/BoxOpen_" + rarity, "effects/items/Glow_" + rarity + "_320", "effects/items/Glow_" + rarity + "_512" })
                    EngineHost.RegisterResource(effect, () => EngineHost.CreateAsset(() => new GameObject(effect)));
            }
        }

        /// <summary>
        /// The tool tip each stat's prefab carries beside it.
        /// </summary>
        static void AddToolTips(GameObject root)
        {
            foreach (var stat in root.GetComponentsInChildren<Stat>(true))
                if (stat.GetComponent<ToolTip>() == null)
                    stat.gameObject.AddComponent<ToolTip>();
        }

        static GameObject PriceLabelPrefab()
        {
            return EngineHost.CreateAsset(() =>
            {
                var go = new GameObject("PriceLabel");
                go.AddComponent<RectTransform>();
                go.AddComponent<PriceLabel>();
                OceanHost.Scenes.Wire(go);
                return go;
            });
        }

        static void Prefab<T>(string path) where T : Component
        {
            EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() =>
            {
                var go = new GameObject(path);
                go.AddComponent<RectTransform>();
                go.AddComponent<Button>();
                go.AddComponent<Draggable>();
                go.AddComponent<T>();
                OceanHost.Scenes.Wire(go);
                return go;
            }));
        }

        static bool Until(Func<bool> done, int milliseconds = 5000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                EngineHost.Step(1 / 30f);
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>
        /// Frames for a while, so that the server's answers to what was sent have come in.
        /// </summary>
        static void Settle(int milliseconds = 300)
        {
            Until(() => false, milliseconds);
        }

        /// <summary>
        /// The player's state as the server keeps it: what a new session of the same account gets
        /// before ShowMap.
        /// </summary>
        List<object> ServerState()
        {
            var again = GameServerTests.Login(m_server, new LoginRequest { OceanAccountID = m_login.AccountID });
            using var player = new GameServerTests.Player(again.LoginInfo);
            Assert.True(player.Until(() => player.Has<LoadMap>()));
            player.Rtc.Send(new MapReady(), Channel.Semantic.Reliable);
            Assert.True(player.Until(() => player.Has<ShowMap>()));
            return player.Got.ToList();
        }

        static int Held(List<object> state, ResourceType.Type type)
        {
            var resources = state.OfType<Ocean.Proto.Resources>().Last();
            return resources.values[resources.types.IndexOf(type)];
        }

        static T Dialog<T>() where T : global::Dialog
        {
            var field = typeof(DialogAssets).GetField(typeof(T).Name);
            return ((GameObject)field.GetValue(DialogAssets.Instance)).GetComponent<T>();
        }

        static CrewPanel OpenCrew(uint id)
        {
            var go = new GameObject("CrewPanel");
            var panel = go.AddComponent<CrewPanel>();
            OceanHost.Scenes.Wire(go);
            panel.Prepare(CrewRow.Get(id));
            return panel;
        }

        static TalentsPanel OpenTalents(uint id)
        {
            var go = new GameObject("TalentsPanel");
            var panel = go.AddComponent<TalentsPanel>();
            OceanHost.Scenes.Wire(go);
            panel.m_levelPrefab = EngineHost.CreateAsset(() => new GameObject("Level"));
            panel.m_talentIconPrefab = EngineHost.CreateAsset(() =>
            {
                var icon = new GameObject("Talent");
                icon.AddComponent<Button>();
                icon.AddComponent<TalentIcon>();
                OceanHost.Scenes.Wire(icon);
                return icon;
            });
            panel.Prepare(CrewRow.Get(id));
            return panel;
        }

        /// <summary>
        /// Hires the gunner and hurries his training, as on the crew screen: the captain reaches
        /// level 2, whose reward brings a cannon and a box.
        /// </summary>
        static CrewPanel HireGunner()
        {
            var crew = OpenCrew(Gunner);
            crew.UpgradeClicked();
            Assert.True(CrewController.IsTraining(Gunner));
            crew.HurryClicked();
            Assert.Equal(1, CrewController.GetLevel(Gunner));
            Assert.True(Until(() => Captain.Level == 2 && Inventory.ContainsItem(Box)));
            return crew;
        }

        [Fact]
        public void HiringAndHurryingCrewLevelsTheCaptainUpAndTalentsArePickedAndRelearned()
        {
            EnterHub();
            int crewCoins = OceanResources.Get(ResourceType.Type.SC_CREW), hc = OceanResources.Get(ResourceType.Type.HC);

            var crew = HireGunner();
            Assert.True(DialogManager.Instance.HasDialog(Dialog<CaptainLevelUpDialog>().gameObject));
            // Hired for 500 crew coins (plus the level-2 reward of 500), hurried 60 s for 2 HC.
            Assert.Equal((crewCoins, hc - 2), (OceanResources.Get(ResourceType.Type.SC_CREW), OceanResources.Get(ResourceType.Type.HC)));

            var talents = OpenTalents(Gunner);
            talents.SelectTalent();
            talents.ActivateClicked();
            Assert.Equal(1, CrewController.GetActiveTalent(Gunner, 1));
            Assert.Contains("gunner_1", CrewController.UniqueTalents);

            // Relearning the level-1 pick takes 10 minutes; hurried for 3 HC.
            crew.RespecClicked();
            var fuse = talents.GetComponentsInChildren<TalentIcon>().Single(i => i.Talent.TalentID == "gunner_fuse");
            fuse.Clicked();
            crew.StartRespec();
            Assert.True(CrewController.IsRespecing(Gunner));
            crew.HurryClicked();
            Assert.Equal(2, CrewController.GetActiveTalent(Gunner, 1));
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.HC) == hc - 5));

            var state = ServerState();
            var gunner = state.OfType<Crew>().Single().members.Single(m => m.id == Gunner);
            Assert.Equal(1u, gunner.level);
            Assert.Equal(new uint[] { 2 }, gunner.talents);
            Assert.False(gunner.training_finishes_atSpecified || gunner.respec_finishes_atSpecified);
            Assert.Equal(2u, state.OfType<CaptainLevel>().Single().level);
            Assert.Equal(hc - 5, Held(state, ResourceType.Type.HC));
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Contains(items, i => i.type == Box && i.context == -1);
            Assert.Equal(2, items.Count(i => i.type == Cannon));
        }

        [Fact]
        public void CrewTrainingEndsAtItsTimeOnTheClientAndTheServer()
        {
            EnterHub();

            OpenCrew(Isak).UpgradeClicked();
            Assert.True(CrewController.IsTraining(Isak));
            Assert.Equal(2, CrewController.TrainingTimeRemaining());
            Assert.False(Until(() => CrewController.GetLevel(Isak) == 1, 1000));

            // Hired after 2 s, on the client and (at its own clock) on the server.
            Assert.True(Until(() => CrewController.GetLevel(Isak) == 1, 3000));
            Assert.False(CrewController.IsTraining());
            Settle(200);
            var isak = ServerState().OfType<Crew>().Single().members.Single(m => m.id == Isak);
            Assert.Equal((1u, false), (isak.level, isak.training_finishes_atSpecified));
        }

        /// <summary>
        /// The shipyard: the inventory grid, the fitting of the selected ship and the ship list,
        /// as the hub's shipyard view holds them.
        /// </summary>
        static ShipsArea OpenShipyard()
        {
            // The plain stand-ins the hub's wiring made for these views give way to whole ones.
            foreach (var view in new MonoBehaviour[] { InventoryArea.Instance, FittingShip.Instance, ShipsArea.Instance })
                if (view != null)
                    UnityEngine.Object.DestroyImmediate(view.gameObject);
            var inventory = new GameObject("InventoryArea");
            inventory.SetActive(false);
            var area = inventory.AddComponent<InventoryArea>();
            OceanHost.Scenes.Wire(inventory);
            area.m_slotPrefab = EngineHost.CreateAsset(() =>
            {
                var go = new GameObject("InventorySlot");
                // The inventory holds any item: no slot points, no talent needed.
                var slot = go.AddComponent<ItemSlot>();
                slot.m_slotCategory = ItemSlotCategory.Ctg.NONE;
                slot.m_disableSlotCountAndTalentRequirement = true;
                OceanHost.Scenes.Wire(go);
                return go;
            });
            inventory.SetActive(true);
            var fittingObject = new GameObject("FittingShip");
            fittingObject.SetActive(false);
            var fitting = fittingObject.AddComponent<FittingShip>();
            OceanHost.Scenes.Wire(fittingObject);
            AddToolTips(fittingObject);
            fitting.m_inventoryArea = area;
            fittingObject.SetActive(true);
            var shipsObject = new GameObject("ShipsArea");
            shipsObject.SetActive(false);
            var ships = shipsObject.AddComponent<ShipsArea>();
            OceanHost.Scenes.Wire(shipsObject);
            ships.m_currentShip = fitting;
            shipsObject.SetActive(true);
            EngineHost.Step(1 / 30f);
            return ships;
        }

        [Fact]
        public void AShipIsBoughtAndChosenAndTheFirstOneUpgraded()
        {
            EnterHub();
            var crew = HireGunner();
            var shipyard = OpenShipyard();
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            BuyShipDialog.Create(BaseItemRow.GetRow<ShipRow>(Brawler), shipyard.m_currentShip).Show();
            Dialog<BuyShipDialog>().Buy();
            // The new ship comes as context 1, the dialog closes and the ship is chosen.
            Assert.True(Until(() => Inventory.ActiveShip == 1 && !DialogManager.Instance.HasDialog(Dialog<BuyShipDialog>().gameObject)));
            Assert.Equal(Brawler, Inventory.Items.Values.Single(i => i.Context == 1 && i.Index == -2).TypeID);
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 2000));

            // Shooter II needs captain level 3: the engineer and Isak hired as well.
            foreach (var id in new[] { Engineer, Isak })
            {
                crew.Prepare(CrewRow.Get(id));
                crew.UpgradeClicked();
                crew.HurryClicked();
            }
            Assert.True(Until(() => Captain.Level == 3));
            Settle();
            coins = OceanResources.Get(ResourceType.Type.SC_ITEM);
            shipyard.SelectShip(0);
            shipyard.m_currentShip.Upgrade();
            Dialog<UpgradeShipDialog>().Upgrade();
            Assert.True(Until(() => Inventory.Items.Values.Any(i => i.TypeID == Shooter2) && !DialogManager.Instance.HasDialog(Dialog<UpgradeShipDialog>().gameObject)));

            var state = ServerState();
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Contains(items, i => i.type == Brawler && i.context == 1 && i.index == -2);
            Assert.Contains(items, i => i.type == Shooter2 && i.context == 0 && i.index == -2);
            Assert.Equal(0, state.OfType<ActiveShip>().Single().index);
            Assert.Equal(coins - 5000, Held(state, ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void APurchaseTheServerFindsUnpaidIsRefusedAndTheClientThenAsksForTheMissingPearls()
        {
            EnterHub();
            // A wallet the client believes larger than the server's 500 HC: rows at 50, 100, 200
            // and 200 come to 550.
            OceanResources.Set(ResourceType.Type.HC, 10000);
            for (int i = 0; i < 4; ++i)
            {
                Inventory.BuyInventory();
                Dialog<ConfirmationDialog>().OkClicked();
            }
            Assert.Equal(40u, Inventory.Size);

            // The fourth row is refused: the size and the wallet come back as the server has them.
            Assert.True(Until(() => Inventory.Size == 35 && OceanResources.Get(ResourceType.Type.HC) == 150));
            Inventory.BuyInventory();
            Dialog<ConfirmationDialog>().OkClicked();
            Assert.True(DialogManager.Instance.HasDialog(Dialog<OutOfPearlsDialog>().gameObject));
            Assert.Equal(35u, Inventory.Size);
            Assert.Equal(35u, ServerState().OfType<Ocean.Proto.Inventory>().Single().slots);
        }

        [Fact]
        public void BuyingAnInventoryRowRaisesTheSizeForItsPrice()
        {
            EnterHub();
            int hc = OceanResources.Get(ResourceType.Type.HC);

            Inventory.BuyInventory();
            Assert.True(DialogManager.Instance.HasDialog(Dialog<ConfirmationDialog>().gameObject));
            Dialog<ConfirmationDialog>().OkClicked();

            // The first row past the default 20 slots costs 50 HC.
            Assert.Equal(25u, Inventory.Size);
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.HC) == hc - 50));
            var state = ServerState();
            Assert.Equal(25u, state.OfType<Ocean.Proto.Inventory>().Single().slots);
            Assert.Equal(hc - 50, Held(state, ResourceType.Type.HC));
        }
    }
}
