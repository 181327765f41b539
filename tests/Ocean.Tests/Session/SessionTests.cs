using System;
using System.Linq;
using System.Reflection;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using Xunit;
using SD = global::StaticData;

namespace Ocean.Tests.Session
{
    // The engine stand-in and the client's statics are shared, so these run with the other engine
    // tests, one by one.
    [Collection("Engine")]
    public class SessionTests
    {
        [Fact]
        public void StartReachesTheHubWithTheTablesTextsAndStateTheServerSent()
        {
            using var game = new Game();
            Ocean.Proto.Resources resources = null;
            Infamy infamy = null;
            CaptainLevel level = null;
            bool hooked = false;
            Assert.True(game.Until(() =>
            {
                // Listens from the moment the persistent root exists, before it connects.
                if (!hooked && RealtimeConnection.Instance != null)
                {
                    hooked = true;
                    RealtimeConnection.AddListener<Ocean.Proto.Resources>(m => resources = m);
                    RealtimeConnection.AddListener<Infamy>(m => infamy = m);
                    RealtimeConnection.AddListener<CaptainLevel>(m => level = m);
                }
                return Game.HubShown;
            }));

            Assert.Equal(Bootstrap.State.DONE, Game.Bootstrap.Status);
            Assert.Equal(OceanHost.Scenes.Hub, Game.Scene);
            Assert.Equal(MapType.Type.HUB, InstanceController.MapData.Type);
            Assert.NotEmpty(SD.Items.Data);
            Assert.Equal("Harbour", Localization.Instance.Get("MAP_HUB"));
            Assert.NotNull(resources);
            for (int i = 0; i < resources.types.Count; ++i)
                Assert.Equal(resources.values[i], OceanResources.Get(resources.types[i]));
            Assert.Equal(infamy.value, Captain.Infamy);
            Assert.Equal(level.level, Captain.Level);
        }

        [Fact]
        public void MapTravelLoadsTheOtherMapsScene()
        {
            using var game = new Game();
            game.EnterHub();
            MapRow tutorial = SD.Maps.Data.First(r => r.Type == MapType.Type.TUTORIAL);

            // The debug map list's button, as the hub's map selector makes it.
            DebugMapList list = UnityEngine.Object.FindObjectOfType<HubController>().m_mapSelector.GetComponent<DebugMapList>();
            GameObject button = UnityEngine.Object.Instantiate(list.m_buttonPrefab);
            button.GetComponent<DebugMapButton>().Map = tutorial;
            button.GetComponent<DebugMapButton>().OnClick();

            Assert.True(game.Until(() => Game.Scene == tutorial.FileName));
            Assert.Equal(tutorial.ID, InstanceController.CurrentMap.map_id);
        }

        [Fact]
        public void KickEndsInTheDisconnectedSceneWithItsReasonAndReconnectRebootsToTheHub()
        {
            using var game = new Game();
            game.EnterHub();
            Bootstrap first = Game.Bootstrap;

            game.Server.Command("kick Kick");

            Assert.True(game.Until(() => DisconnectedDialog.Instance != null));
            Assert.Equal(OceanHost.SessionScenes.Disconnected, Game.Scene);
            Assert.Equal(SessionEnded.Reason.Kick, AppController.Instance.SessionEnded.reason);
            Assert.Equal("SESSION_ENDED_KICK", DisconnectedDialog.Instance.m_text.TextID);
            Assert.Equal("You have been disconnected by the server.", DisconnectedDialog.Instance.m_text.Text.text);
            Assert.True(DisconnectedDialog.Instance.m_reconnect.activeSelf);

            // Reconnect reboots: a new persistent root, the title screen, the login, the hub.
            DisconnectedDialog.Instance.Reconnect();
            Assert.True(game.Until(() => Game.HubShown && Game.Bootstrap != null && Game.Bootstrap != first));
            Assert.True(first == null);
            Assert.Equal(Bootstrap.State.DONE, Game.Bootstrap.Status);
        }

        [Fact]
        public void TimeoutWithoutUdpCountsAUdpFailureAndShowsTheTimeoutPage()
        {
            using var game = new Game();
            int failures = AppController.UdpFailure;
            // The server's realtime side stops (as when the network blocks UDP); logins still work.
            typeof(OceanServer.GameServer).GetMethod("StopRealtime", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game.Server, null);

            Assert.True(game.Until(() => RealtimeConnection.Instance != null && RealtimeConnection.Instance.RTC.State == RTC.ConnState.Connecting));
            // The silence lasts past the timeout at once when the clock origin moves back.
            RealtimeConnection.Instance.RTC.RTT.ApplyOffset(TimeSpan.FromSeconds(-(int)Ocean.Proto.Constants.CONNECTION_TIMEOUT_SECONDS - 1));

            Assert.True(game.Until(() => DisconnectedDialog.Instance != null));
            Assert.Equal(failures + 1, AppController.UdpFailure);
            Assert.Null(AppController.Instance.SessionEnded);
            Assert.Equal("SESSION_ENDED_TIMEOUT", DisconnectedDialog.Instance.m_text.TextID);
        }

        [Fact]
        public void ChangeServerReconnectsToTheNewSessionAndShowsTheHubAgain()
        {
            using var game = new Game();
            game.EnterHub();
            uint before = InstanceController.PlayerID;

            game.Server.Command("changeserver");

            Assert.True(game.Until(() => Game.HubShown && InstanceController.PlayerID != before));
            Assert.Equal(OceanHost.Scenes.Hub, Game.Scene);
            Assert.True(RealtimeConnection.Instance.IsConnectionEstablished);
        }

        [Fact]
        public void MaintenanceNoticeGoesUnderTheTopmostCanvasAndLocksMatchmaking()
        {
            using var game = new Game();
            game.EnterHub();

            game.Server.Command("maintenance 1 Lockdown");

            Assert.True(game.Until(() => ServerMaintenance.IsLockdown()));
            ServerMaintenance notice = UnityEngine.Object.FindObjectOfType<ServerMaintenance>();
            Assert.Equal(OceanHost.SessionScenes.TopmostCanvasTag, notice.transform.parent.gameObject.tag);
            // Shown on open-world maps only.
            Assert.False(notice.m_dialog.activeSelf);
        }

        [Theory]
        [InlineData(LoginStatus.Banned, Bootstrap.State.ERROR_BANNED)]
        [InlineData(LoginStatus.ServerMaintenance, Bootstrap.State.ERROR_MAINTENANCE)]
        [InlineData(LoginStatus.ClientTooOld, Bootstrap.State.ERROR_TOO_OLD)]
        public void RefusedLoginEndsInItsState(LoginStatus answer, Bootstrap.State state)
        {
            using var game = new Game(answer);

            Assert.True(game.Until(() => Game.Bootstrap != null && Game.Bootstrap.Status == state));
            Assert.Equal(answer.ToString(), Game.Bootstrap.LoginErrorMessage);
            Assert.False(RealtimeConnection.Instance.IsConnectionEstablished);
        }

        [Fact]
        public void MultipleAccountsAsksForOneAndTheSelectedOneLogsInAfterTheReboot()
        {
            using var game = new Game(LoginStatus.MultipleAccounts);
            Assert.True(game.Until(() => Game.Bootstrap != null && Game.Bootstrap.Status == Bootstrap.State.ACCOUNT_SELECTION));
            Assert.True(Game.Bootstrap.Accounts.Count >= 2);
            string chosen = Game.Bootstrap.Accounts[1].AccountID;

            // As the account selection panel does on a click.
            Game.Bootstrap.SelectedAccount = chosen;
            AppController.Instance.Reboot();

            game.EnterHub();
            Assert.Equal(chosen, Bootstrap.AccountGUID);
        }
    }
}
