using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Ocean.Tests.StaticData;
using OceanServer;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Ocean.Tests.Session
{
    /// <summary>
    /// The program as the host starts it on a new device: the server stand-in in-process on a free
    /// loopback port, the host's scenes and prefabs, scene 0 loaded, fresh preferences and
    /// persistent data (the asset cache) in a folder of their own, and signed-out platform
    /// stand-ins. Frames are stepped the way the host steps them, each title screen touched once.
    /// </summary>
    sealed class Game : IDisposable
    {
        public readonly GameServer Server;
        /// <summary>
        /// The server's settings, which it reads at each login.
        /// </summary>
        public readonly GameServer.Options Options;
        /// <summary>
        /// The server's log, written from the server's threads: its lines and reads each under
        /// its lock.
        /// </summary>
        public readonly StringWriter Log = new LockedLog();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ocean_session_" + Guid.NewGuid().ToString("N"));
        public string PrefsFile => Path.Combine(Folder, "prefs.txt");
        Splashes m_touched;

        /// <param name="status">the login status the server answers with, where it is forced</param>
        /// <param name="returning">a player who has been through the hub tutorial (the mark the
        /// client keeps once it ends)</param>
        public Game(LoginStatus? status = null, bool returning = false)
        {
            EngineHost.Reset();
            // The client's asset cache outlives the engine reset, so it is emptied.
            typeof(RTC).Assembly.GetType("ResourcesCache").GetMethod("Clear").Invoke(null, null);
            Facebook.Unity.FB.TestReset();
            GooglePlayGames.PlayGamesPlatform.TestReset();
            Application.persistentDataPath = Directory.CreateDirectory(Folder).FullName;
            PlayerPrefs.FilePath = PrefsFile;
            if (returning)
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("TutorialEnded"), 1);
            // A new program: no texts loaded, no language chosen, no offers.
            Localization.Instance.Reset();
            OfferController.ClearOffers();
            RealtimeConnection.IsMultiThreaded = true;

            Options = new GameServer.Options { Port = 0, DataFolder = ShippedData.Folder, LoginStatus = status };
            Server = new GameServer(Options, Log);
            Server.Start();
            ServerEnvironment.ServerURL = Server.URL;

            OceanHost.Scenes.Register();
            SceneManager.LoadScene(0);
        }

        public static Bootstrap Bootstrap => SingletonPersistentBehaviour<Bootstrap>.Instance;

        public static bool HubShown => InstanceController.Instance != null && InstanceController.Instance.HasShowMapCalled;

        public static string Scene => SceneManager.GetActiveScene().name;

        /// <summary>
        /// Steps frames (30 a second, as the host) until done, for at most the given seconds.
        /// </summary>
        public bool Until(Func<bool> done, double seconds = 15)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                Splashes splashes = UnityEngine.Object.FindObjectOfType<Splashes>();
                if (splashes != null && splashes != m_touched)
                {
                    m_touched = splashes;
                    splashes.OnClick();
                }
                EngineHost.Step(1 / 30f);
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// From the start into the hub, as the player gets there. A new player starts in the
        /// Tutorial map: its prompt's touch opens the name choice, which checks the name it guessed
        /// with the server; the done button's touch takes it, and the tutorial leaves for the hub.
        /// </summary>
        public void EnterHub()
        {
            Xunit.Assert.True(Until(() => HubShown), "no map was shown");
            if (Scene != OceanHost.BattleScenes.Tutorial)
                return;
            var touch = new UnityEngine.EventSystems.PointerEventData(null);
            TutorialFingerprint prompt = Find("TutorialFingerprint").GetComponent<TutorialFingerprint>();
            prompt.OnPointerDown(touch);
            prompt.OnPointerUp(touch);
            InputNameDialog name = Find("InputNameDialog").GetComponent<InputNameDialog>();
            Xunit.Assert.True(Until(() => name.m_errorText.gameObject.activeSelf && name.m_button.interactable), "the name was not taken");
            Touch("DoneButton");
            Xunit.Assert.True(Until(() => Scene == OceanHost.Scenes.Hub && HubShown), "the hub was not shown");
        }

        /// <summary>
        /// The first ship armed as a player arms it (a new account's comes unarmed): the shop's
        /// cannon dropped in the cart and bought, then, once the shop is left (leftShop runs
        /// there), dragged from the shipyard's inventory onto the ship; back at the hub.
        /// </summary>
        public void Arm(Action leftShop = null)
        {
            uint cannon = BaseItemRow.GetRow<BaseItemRow>("cannon_1").ID;
            Touch("ShopButton");
            ShopItemIcon offer = null;
            Xunit.Assert.True(Until(() => (offer = Find("Shop").GetComponent<ShopUI>().m_items.GetComponentsInChildren<ShopItemIcon>().FirstOrDefault(i => i.Msg.type == cannon && i.GetComponent<CanvasGroup>() == null)) != null), "the shop sells no cannon");
            Drag(offer.gameObject, Find("ShoppingCart"));
            Touch("ShoppingCartBuyButton");
            Xunit.Assert.True(Until(() => InventoryController.Instance.ContainsItemInInventory(cannon)), "no cannon was bought");
            Touch("ShopBackButton");
            leftShop?.Invoke();
            Touch("ShipyardButton");
            BaseItemIcon icon = null;
            Xunit.Assert.True(Until(() => (icon = UnityEngine.Object.FindObjectsOfType<BaseItemIcon>().FirstOrDefault(i => i.Slot != null && i.Item != null && i.Item.TypeID == cannon)) != null), "the cannon is not in the inventory");
            Drag(icon.gameObject, FittingShip.Instance.gameObject);
            // Fitted, its icon takes touches again once the drag's fading goes.
            Xunit.Assert.True(Until(() => icon.Item.Context == InventoryController.Instance.ActiveShip && icon.GetComponent<CanvasGroup>() == null), "the cannon was not fitted");
            Touch("ShipyardBackButton");
        }

        /// <summary>
        /// The program started again (a reboot and a new login), back in the hub with what the
        /// server sends a new session.
        /// </summary>
        public void Restart()
        {
            InstanceController before = InstanceController.Instance;
            AppController.Instance.Reboot();
            Xunit.Assert.True(Until(() => !ReferenceEquals(InstanceController.Instance, before)), "the program did not start again");
            EnterHub();
        }

        /// <summary>
        /// The active object of that name in the scene, or a failed test.
        /// </summary>
        public static GameObject Find(string name)
        {
            GameObject go = GameObject.Find(name);
            Xunit.Assert.True(go != null, name + " is not shown");
            return go;
        }

        /// <summary>
        /// A touch on an object the scene shows: its pointer-click handlers (a Button calls its
        /// onClick) get the left button's click, as the event system gives it.
        /// </summary>
        public static void Touch(GameObject target)
        {
            Xunit.Assert.True(target != null && target.activeInHierarchy, (target == null ? "null" : target.name) + " is not shown");
            var click = new UnityEngine.EventSystems.PointerEventData(null) { button = UnityEngine.EventSystems.PointerEventData.InputButton.Left, pointerPress = target };
            Xunit.Assert.True(UnityEngine.EventSystems.ExecuteEvents.Execute(target, click, UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler), target.name + " takes no touch");
        }

        /// <summary>
        /// A drag of a shown object dropped on another, as the host's console gives it.
        /// </summary>
        public static void Drag(GameObject dragged, GameObject target)
        {
            Xunit.Assert.True(dragged.activeInHierarchy && target.activeInHierarchy, dragged.name + " or " + target.name + " is not shown");
            Xunit.Assert.True(OceanHost.Program.Drag(dragged, target), target.name + " takes no drop");
        }

        /// <summary>
        /// The first shown object holding T, or null.
        /// </summary>
        public static T Shown<T>() where T : Component
        {
            return UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(c => c.gameObject.activeInHierarchy);
        }

        /// <summary>
        /// A touch on the shown object of that name.
        /// </summary>
        public static void Touch(string name)
        {
            Touch(Find(name));
        }

        /// <summary>
        /// Steps frames for the given seconds.
        /// </summary>
        public void Run(double seconds)
        {
            Until(() => false, seconds);
        }

        sealed class LockedLog : StringWriter
        {
            public override void WriteLine(string value)
            {
                lock (this)
                    base.WriteLine(value);
            }

            public override string ToString()
            {
                lock (this)
                    return base.ToString();
            }
        }

        public void Dispose()
        {
            EngineHost.ApplicationQuit();
            EngineHost.Reset();
            Server.Dispose();
            Application.persistentDataPath = null;
            Directory.Delete(Folder, true);
        }
    }
}
