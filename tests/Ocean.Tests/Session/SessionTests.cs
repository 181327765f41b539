using System;
using System.Linq;
using System.Reflection;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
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
            using var game = new Game(returning: true);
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
                return hooked;
            }));
            game.EnterHub();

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

            // The console's press moved to the right across the camera's look-around area turns
            // the view left.
            Transform camera = Game.Find("HubCameraArea").GetComponentInParent<Camera>().transform;
            float heading = camera.localEulerAngles.y;
            OceanHost.Program.Line("HubCameraArea @ 100 0");
            Assert.True(game.Until(() => GameObject.Find("HeldPress") == null));
            Assert.InRange(Maths.WrapAngleDeg(camera.localEulerAngles.y - heading), -10, -5);
        }

        [Fact]
        public void MapTravelLoadsTheOtherMapsScene()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            MapRow test = SD.Maps.Data.Single(r => r.Type == MapType.Type.SOLO_DEBUG);

            // The debug menu's levels toggle starts on while the selector is hidden: off, then on.
            Game.Touch("Levels button");
            Game.Touch("Levels button");
            Assert.True(game.Until(() => GameObject.Find("DebugMapButton(Clone)") != null));
            Assert.Equal(test.FileName, Game.Find("DebugMapButton(Clone)").GetComponent<DebugMapButton>().m_text.text);
            Game.Touch("DebugMapButton(Clone)");

            Assert.True(game.Until(() => Game.Scene == test.FileName && Game.HubShown));
            Assert.Equal(test.ID, InstanceController.CurrentMap.map_id);
        }

        /// <summary>
        /// A kick or a ban shows the Disconnected page with its text; reconnecting starts again into
        /// the hub, the data read from the files the first start downloaded.
        /// </summary>
        [Theory]
        [InlineData(SessionEnded.Reason.Kick, "You have been disconnected by the server.")]
        [InlineData(SessionEnded.Reason.Ban, "Your account has been banned.")]
        public void KickOrBanShowsItsPageAndReconnectStartsAgainWithoutDownloading(SessionEnded.Reason reason, string text)
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            Bootstrap first = Game.Bootstrap;
            Assert.Single(AssetRequests(game));

            game.Server.Command("kick " + reason);

            Assert.True(game.Until(() => DisconnectedDialog.Instance != null));
            Assert.Equal(OceanHost.SessionScenes.Disconnected, Game.Scene);
            Assert.Equal(text, DisconnectedDialog.Instance.m_text.Text.text);

            Game.Touch("ReconnectButton");
            Assert.True(game.Until(() => Game.Bootstrap != null && Game.Bootstrap != first));
            game.EnterHub();
            Assert.True(first == null);
            Assert.Equal(Bootstrap.State.DONE, Game.Bootstrap.Status);
            Assert.Single(AssetRequests(game));
            Assert.Contains("HTTP -> login Success account=" + Bootstrap.AccountGUID, game.Log.ToString());
        }

        static string[] AssetRequests(Game game)
        {
            return game.Log.ToString().Split('\n').Where(l => l.Contains("GET /assets")).ToArray();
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
            using var game = new Game(returning: true);
            game.EnterHub();
            uint before = InstanceController.PlayerID;

            game.Server.Command("changeserver");

            Assert.True(game.Until(() => Game.HubShown && InstanceController.PlayerID != before));
            Assert.Equal(OceanHost.Scenes.Hub, Game.Scene);
            Assert.True(RealtimeConnection.Instance.IsConnectionEstablished);
        }

        /// <summary>
        /// The maintenance notice locks matchmaking; the shutdown that follows shows the
        /// Disconnected page with its text and no way to reconnect.
        /// </summary>
        [Fact]
        public void MaintenanceNoticeGoesUnderTheTopmostCanvasLocksMatchmakingAndTheShutdownShowsItsPage()
        {
            using var game = new Game(returning: true);
            game.EnterHub();

            game.Server.Command("maintenance 1 Lockdown");

            Assert.True(game.Until(() => ServerMaintenance.IsLockdown()));
            ServerMaintenance notice = UnityEngine.Object.FindObjectOfType<ServerMaintenance>();
            Assert.Equal(OceanHost.SessionScenes.TopmostCanvasTag, notice.transform.parent.gameObject.tag);
            // Shown on open-world maps only.
            Assert.False(notice.m_dialog.activeSelf);

            game.Server.Command("kick Shutdown");

            Assert.True(game.Until(() => DisconnectedDialog.Instance != null));
            Assert.Equal("The server is shutting down.", DisconnectedDialog.Instance.m_text.Text.text);
            Assert.False(DisconnectedDialog.Instance.m_reconnect.activeSelf);
        }

        [Fact]
        public void AStatsToolTipShowsItsTextUntilTheNextRelease()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            game.Arm();
            Game.Touch("ShipyardButton");
            ItemIcon cannon = null;
            Assert.True(game.Until(() => (cannon = UnityEngine.Object.FindObjectsOfType<ItemIcon>().FirstOrDefault(i => i.Slot != null)) != null));
            // The fitted cannon's info lists its stats, the first its cooldown.
            Game.Touch(cannon.gameObject);
            Assert.True(game.Until(() => Game.Shown<ItemInfoDialog>() != null));

            // Touched on the console: the tooltip stays after the touch that opened it, and the
            // next touch, on the next stat, closes it.
            OceanHost.Program.Line("Stat(Clone)");
            game.Run(0.1);
            ToolTipContent tip = Game.Shown<ToolTipContent>();
            Assert.Equal(OceanHost.SessionScenes.TopmostCanvasTag, tip.transform.parent.gameObject.tag);
            Assert.Equal("Cooldown", tip.m_text.Text.text);
            OceanHost.Program.Line("Stat(Clone) 2");
            game.Run(0.1);
            Assert.True(tip == null);
            Assert.NotEqual("Cooldown", Game.Shown<ToolTipContent>().m_text.Text.text);
        }

        /// <summary>
        /// The server refuses the login (or is not there): the loading screen shows the refusal's
        /// dialog (its title and text, or the version dialog's text and store button), in the
        /// texts the build ships.
        /// </summary>
        [Theory]
        [InlineData(LoginStatus.Banned, "cheating", "Banned", "Your account has been banned: cheating")]
        [InlineData(LoginStatus.Suspended, null, "Suspended", "Your account has been suspended: Suspended")]
        [InlineData(LoginStatus.ServerMaintenance, null, "Error", "The servers are under maintenance. Please try again later.")]
        [InlineData(LoginStatus.ClientTooOld, null, "A new version is available.", "Store")]
        [InlineData(null, null, "Error", "Could not connect to the server.")]
        public void ARefusedLoginShowsItsMessage(LoginStatus? answer, string reason, string first, string second)
        {
            using var game = new Game(answer);
            game.Options.ErrorMessage = reason;
            if (answer == null)
                ServerEnvironment.ServerURL = "http://127.0.0.1:1";

            Assert.True(game.Until(() => LoadingScreen.Instance != null && LoadingScreen.Instance.m_errorDialog.gameObject.activeSelf));
            LoadingErrorDialog dialog = LoadingScreen.Instance.m_errorDialog;
            bool tooOld = answer == LoginStatus.ClientTooOld;
            Assert.Equal(tooOld, dialog.m_versionDialog.activeSelf);
            Assert.Equal(!tooOld, dialog.m_dialog.activeSelf);
            Assert.Equal(new[] { first, second }, (tooOld ? dialog.m_versionDialog : dialog.m_dialog).GetComponentsInChildren<Text>().Select(t => t.text));
            Assert.Equal("Error", LoadingScreen.Instance.GetComponentInChildren<Progressbar>().Status);
        }

        [Fact]
        public void TwoAccountsShowTwoButtonsAndATouchOnOneLogsInWithIt()
        {
            using var game = new Game(LoginStatus.MultipleAccounts, returning: true);
            Assert.True(game.Until(() => GameObject.Find("AccountSelection") != null && GameObject.Find("AccountSelectionButton(Clone)") != null));
            AccountSelectionButton[] buttons = Game.Find("AccountSelection").GetComponentsInChildren<AccountSelectionButton>();
            Assert.Equal(Game.Bootstrap.Accounts.Select(a => a.DisplayName), buttons.Select(b => b.m_playerName.text));
            Assert.Equal(2, buttons.Length);
            string chosen = buttons[1].AccountID;

            Game.Touch(buttons[1].gameObject);

            game.EnterHub();
            Assert.Equal(chosen, Bootstrap.AccountGUID);
            Assert.True(GameObject.Find("AccountSelection") == null);
        }
    }
}
