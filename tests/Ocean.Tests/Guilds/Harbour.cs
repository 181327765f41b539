using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GameServerTests = Ocean.Tests.Server.GameServerTests;
using Semantic = Ocean.Proto.Channel.Semantic;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// The program as the host starts it, in the hub past the tutorial, with other players on the
    /// same server stand-in: each a bare client session (RTC) that sends and keeps what it gets.
    /// </summary>
    sealed class Harbour : IDisposable
    {
        public readonly Game Game;
        readonly List<GameServerTests.Player> m_others = new List<GameServerTests.Player>();

        public Harbour()
        {
            Game = new Game();
            PlayerPrefs.SetInt("TutorialEnded", 1);
            Game.EnterHub();
            // The prefab of a guild's member row, which the scene's guild dialog holds.
            DialogAssets.Instance.ViewGuildDialog.GetComponent<ViewGuildDialog>().m_playerPrefab = EngineHost.CreateAsset(() =>
            {
                var go = new GameObject("GuildMemberEntry");
                OceanHost.Scenes.Wire(go.AddComponent<GuildMemberEntry>().gameObject);
                var role = go.GetComponent<GuildMemberEntry>().m_role;
                role.gameObject.AddComponent<Image>();
                role.m_sprites = new Sprite[5];
                return go;
            });
            Chat();
        }

        public static uint Me => InstanceController.PlayerID;

        public static string MyAccount => PlayerPrefs.GetString("OCEAN_ACCOUNT_ID", null);

        public static GroupController Groups => GroupController.Instance;

        /// <summary>
        /// Another player logged in and connected; its user id is in the Self it got.
        /// </summary>
        public GameServerTests.Player Other(out uint id, out string account)
        {
            LoginInfo login = GameServerTests.Login(Game.Server, new LoginRequest()).LoginInfo;
            var player = new GameServerTests.Player(login);
            m_others.Add(player);
            Assert.True(Until(() => player.Has<Self>()));
            id = player.Got.OfType<Self>().First().client_id;
            account = login.AccountID;
            return player;
        }

        public static void Send<T>(GameServerTests.Player player, T msg) where T : class
        {
            player.Rtc.Send(msg, Semantic.Base);
        }

        /// <summary>
        /// Steps the program's frames and the other players' sessions until done (5 s at most).
        /// </summary>
        public bool Until(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > 5000)
                    return false;
                EngineHost.Step(1 / 30f);
                foreach (var other in m_others)
                    other.Rtc.Update();
                Thread.Sleep(2);
            }
            return true;
        }

        /// <summary>
        /// A scene object holding T, with its editor fields filled as the host fills them.
        /// </summary>
        public static T Build<T>(bool active = true) where T : Component
        {
            var go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            T component = go.AddComponent<T>();
            OceanHost.Scenes.Wire(go);
            OceanHost.SessionScenes.AfterWire(go);
            // A bar's fills hold the art they clip as their first child.
            foreach (Attributebar bar in go.GetComponentsInChildren<Attributebar>(true))
            {
                foreach (RectTransform fill in new[] { bar.m_current, bar.m_potential })
                {
                    var art = new GameObject("Art");
                    art.AddComponent<RectTransform>();
                    art.transform.SetParent(fill, false);
                }
            }
            go.SetActive(active);
            return component;
        }

        /// <summary>
        /// A prefab of T (for Instantiate), its fields filled.
        /// </summary>
        public static GameObject Prefab<T>() where T : Component
        {
            return EngineHost.CreateAsset(() =>
            {
                var go = new GameObject(typeof(T).Name);
                go.AddComponent<T>();
                OceanHost.Scenes.Wire(go);
                return go;
            });
        }

        /// <summary>
        /// The OK button of the confirmation showing.
        /// </summary>
        public static void Confirm()
        {
            UnityEngine.Object.FindObjectsOfType<ConfirmationDialog>().Last(d => d.gameObject.activeInHierarchy).OkClicked();
        }

        /// <summary>
        /// The message, invitation and system message templates the hub's chat windows hold.
        /// </summary>
        static void Chat()
        {
            ChatController chat = UnityEngine.Object.FindObjectOfType<ChatController>();
            foreach (HubChatWindow window in new[] { chat.m_globalChat, chat.m_guildChat, chat.m_inbox })
            {
                window.m_messageTemplate = Prefab<HubChatMessage>();
                window.m_systemMessageTemplate = Prefab<SystemChatMessage>();
                window.m_inviteTemplate = EngineHost.CreateAsset(() =>
                {
                    var go = new GameObject("Invitation");
                    go.AddComponent<GuildInvitationMessage>();
                    OceanHost.Scenes.Wire(go);
                    go.GetComponent<GuildInvitationMessage>().m_name.AddComponent<Text>();
                    go.GetComponent<GuildInvitationMessage>().m_name.AddComponent<TextLocalizer>();
                    return go;
                });
            }
        }

        public void Dispose()
        {
            foreach (var other in m_others)
                other.Dispose();
            Game.Dispose();
        }
    }
}
