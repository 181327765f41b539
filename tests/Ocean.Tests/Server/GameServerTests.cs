using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Ocean.Proto;
using OceanServer;
using Pathfinding.Serialization.JsonFx;
using Xunit;
using Semantic = Ocean.Proto.Channel.Semantic;

namespace Ocean.Tests.Server
{
    using Inventory = Ocean.Proto.Inventory;
    using Shop = Ocean.Proto.Shop;

    // The server builds its tables with the client's DataTable, whose row post-processing fills
    // static look-ups that the static data tests also use, so these tests run on their own.
    [CollectionDefinition("GameServer", DisableParallelization = true)]
    public class GameServerCollection
    {
    }

    [Collection("GameServer")]
    public class GameServerTests
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        internal static GameServer Start(LoginStatus? status = null, string error = null)
        {
            var server = new GameServer(new GameServer.Options { Port = 0, DataFolder = StaticData.ShippedData.Folder, LoginStatus = status, ErrorMessage = error }, TextWriter.Null);
            server.Start();
            return server;
        }

        static T Post<T>(GameServer server, string path, object body)
        {
            var json = new StringBuilder();
            new JsonWriter(json).Write(body);
            var response = s_http.PostAsync(server.URL + path, new StringContent(json.ToString(), Encoding.UTF8, "application/json")).Result;
            response.EnsureSuccessStatusCode();
            return (T)new JsonReader(response.Content.ReadAsStringAsync().Result).Deserialize(typeof(T));
        }

        internal static LoginResponse Login(GameServer server, LoginRequest request)
        {
            request.Version = "1.6.0";
            return Post<LoginResponse>(server, "/login", request);
        }

        static uint HubMapId()
        {
            return new DataTable<MapRow>(StaticData.ShippedData.Read("maps")).Data.Single(r => r.Type == Ocean.Data.MapType.Type.HUB).ID;
        }

        /// <summary>
        /// A client-side RTC on its own socket, keeping every message it is handed.
        /// </summary>
        internal sealed class Player : IDisposable
        {
            public readonly RTC Rtc = new RTC(false);
            public readonly List<object> Got = new List<object>();

            public Player(LoginInfo info)
            {
                Rtc.OnMessage += (msg, frame) => Got.Add(msg);
                Rtc.BeginConnect(info.SessionID, Convert.FromBase64String(info.ClientSecret), Convert.FromBase64String(info.ServerSecret),
                    new IPEndPoint(IPAddress.Parse(info.Host), info.Port), true);
            }

            public bool Until(Func<bool> done)
            {
                var clock = Stopwatch.StartNew();
                while (!done())
                {
                    if (clock.ElapsedMilliseconds > 5000)
                        return false;
                    Rtc.Update();
                    Thread.Sleep(1);
                }
                return true;
            }

            public bool Has<T>() => Got.OfType<T>().Any();

            public void Dispose() => Rtc.Socket?.Close();
        }

        [Fact]
        public void LoginCreatesAnAccountAndHandsOutASession()
        {
            using var server = Start();

            var response = Login(server, new LoginRequest { AssetsIndex = new AssetEntry[0] });

            Assert.Equal(LoginStatus.AssetsMissing, (LoginStatus)response.Status);
            LoginInfo info = response.LoginInfo;
            Assert.False(string.IsNullOrEmpty(info.AccountID));
            Assert.Equal("127.0.0.1", info.Host);
            Assert.Equal(server.Port, info.Port);
            Assert.NotEqual(0u, info.SessionID);
            Assert.Equal(32, Convert.FromBase64String(info.ClientSecret).Length);
            Assert.Equal(32, Convert.FromBase64String(info.ServerSecret).Length);
            Assert.NotEqual(info.ClientSecret, info.ServerSecret);
            Assert.Contains(response.AssetsInfo.AssetsIndex, e => e.Name == "maps" && e.URI == "maps.csv" && !string.IsNullOrEmpty(e.Hash));
        }

        [Fact]
        public void KnownAccountLogsInAgainToTheSameAccount()
        {
            using var server = Start();
            var first = Login(server, new LoginRequest());

            var again = Login(server, new LoginRequest { OceanAccountID = first.LoginInfo.AccountID, AssetsIndex = first.AssetsInfo.AssetsIndex });

            Assert.Equal(LoginStatus.Success, (LoginStatus)again.Status);
            Assert.Equal(first.LoginInfo.AccountID, again.LoginInfo.AccountID);
            Assert.NotEqual(first.LoginInfo.SessionID, again.LoginInfo.SessionID);
        }

        [Fact]
        public void BannedSettingAnswersBannedWithTheReason()
        {
            using var server = Start(LoginStatus.Banned, "cheating");

            var response = Login(server, new LoginRequest());

            Assert.Equal(LoginStatus.Banned, (LoginStatus)response.Status);
            Assert.Equal("cheating", response.Error);
            Assert.Null(response.LoginInfo);
        }

        [Fact]
        public void AssetsMultiRequestUnpacksThroughTheClientsDownloader()
        {
            using var server = Start();
            AssetEntry[] index = Login(server, new LoginRequest()).AssetsInfo.AssetsIndex;
            foreach (AssetEntry entry in index)
                entry.URI = server.URL + "/assets/" + entry.URI;
            var got = new Dictionary<string, string>();

            var download = Downloader.Download(index, (entry, text) => got[entry.Name] = text);
            var clock = Stopwatch.StartNew();
            while (download.MoveNext() && clock.ElapsedMilliseconds < 5000)
                Thread.Sleep(1);

            Assert.Equal(Directory.GetFiles(StaticData.ShippedData.Folder, "*.csv").Length, got.Count);
            foreach (AssetEntry entry in index)
                Assert.Equal(StaticData.ShippedData.Read(entry.Name), got[entry.Name]);
        }

        [Fact]
        public void FacebookUserLinkedToOneAccountIsRefusedForAnother()
        {
            using var server = Start();
            Login(server, new LoginRequest());
            var linked = Post<FaceBookResponse>(server, "/facebook", new FaceBookInfo { UserID = "fb-1", AccessToken = "token" });
            Login(server, new LoginRequest());

            var refused = Post<FaceBookResponse>(server, "/facebook", new FaceBookInfo { UserID = "fb-1", AccessToken = "token" });

            Assert.Equal(FaceBookStatus.Success, (FaceBookStatus)linked.Status);
            Assert.False(string.IsNullOrEmpty(linked.Token));
            Assert.Equal(FaceBookStatus.Rejected, (FaceBookStatus)refused.Status);
        }

        [Fact]
        public void IdentitiesOfTwoAccountsAreOfferedAndTheSelectedOneLogsIn()
        {
            using var server = Start();
            string linkedAccount = Login(server, new LoginRequest()).LoginInfo.AccountID;
            string token = Post<FaceBookResponse>(server, "/facebook", new FaceBookInfo { UserID = "fb-2", AccessToken = "token" }).Token;
            string deviceAccount = Login(server, new LoginRequest()).LoginInfo.AccountID;
            var request = new LoginRequest { OceanAccountID = deviceAccount, FaceBookUser = "fb-2", FaceBookToken = token };

            var offer = Login(server, request);
            request.SelectedAccount = linkedAccount;
            var selected = Login(server, request);

            Assert.Equal(LoginStatus.MultipleAccounts, (LoginStatus)offer.Status);
            Assert.Equal(new[] { deviceAccount, linkedAccount }.OrderBy(a => a), offer.Accounts.Select(a => a.AccountID).OrderBy(a => a));
            Assert.Equal(LoginStatus.AssetsMissing, (LoginStatus)selected.Status);
            Assert.Equal(linkedAccount, selected.LoginInfo.AccountID);
        }

        [Fact]
        public void RealtimeSessionGetsSelfTheHubAndThePlayersStateBeforeShowMap()
        {
            using var server = Start();
            using var player = new Player(Login(server, new LoginRequest()).LoginInfo);

            Assert.True(player.Until(() => player.Has<LoadMap>()));
            Self self = player.Got.OfType<Self>().First();
            LoadMap load = player.Got.OfType<LoadMap>().Single();
            Assert.True(player.Got.IndexOf(self) < player.Got.IndexOf(load));
            Assert.Equal(HubMapId(), load.map_id);
            Assert.Equal(self.client_id, load.self_client_id);
            Assert.False(player.Has<Inventory>());

            player.Rtc.Send(new MapReady(), Semantic.Reliable);

            Assert.True(player.Until(() => player.Has<ShowMap>()));
            int shown = player.Got.FindIndex(m => m is ShowMap);
            foreach (Type state in new[] { typeof(Ocean.Proto.Resources), typeof(Infamy), typeof(CaptainLevel), typeof(Crew), typeof(Inventory), typeof(ActiveShip), typeof(AchievementData), typeof(DailyQuestState), typeof(Ocean.Proto.Shop), typeof(StandingGroupRequests) })
                Assert.InRange(player.Got.FindIndex(m => m.GetType() == state), 0, shown - 1);
            Inventory inventory = player.Got.OfType<Inventory>().Single();
            Assert.Contains(inventory.items, i => i.context == 0 && i.index == -2);
            Assert.Contains(inventory.items, i => i.context == 0 && i.index >= 0);
        }

        [Fact]
        public void MapTravelLoadsTheOtherMapAndLeavingLoadsTheHub()
        {
            using var server = Start();
            using var player = new Player(Login(server, new LoginRequest()).LoginInfo);
            Assert.True(player.Until(() => player.Has<LoadMap>()));
            uint other = new DataTable<MapRow>(StaticData.ShippedData.Read("maps")).Data.First(r => r.ID != HubMapId()).ID;

            player.Rtc.Send(new MapTravel { map_id = other }, Semantic.Base);

            Assert.True(player.Until(() => player.Got.OfType<LoadMap>().Any(m => m.map_id == other)));
            player.Got.Clear();
            player.Rtc.Send(new LeaveMatch(), Semantic.Reliable);
            Assert.True(player.Until(() => player.Has<LoadMap>()));
            Assert.Equal(HubMapId(), player.Got.OfType<LoadMap>().Single().map_id);
        }

        [Fact]
        public void KickEndsTheSessionWithTheOperatorsReason()
        {
            using var server = Start();
            using var player = new Player(Login(server, new LoginRequest()).LoginInfo);
            Assert.True(player.Until(() => player.Has<LoadMap>()));
            string reason = Enum.GetNames(typeof(SessionEnded.Reason)).Last();

            server.Command("kick " + reason);

            Assert.True(player.Until(() => player.Has<SessionEnded>()));
            Assert.Equal(reason, player.Got.OfType<SessionEnded>().Single().reason.ToString());
            Assert.Equal(RTC.ConnState.SessionEnded, player.Rtc.State);
        }

        [Fact]
        public void ChangeServerMovesTheClientToANewSessionOnTheSameServer()
        {
            using var server = Start();
            using var player = new Player(Login(server, new LoginRequest()).LoginInfo);
            Assert.True(player.Until(() => player.Has<LoadMap>()));

            server.Command("changeserver");

            Assert.True(player.Until(() => player.Has<ChangeServer>()));
            ChangeServer move = player.Got.OfType<ChangeServer>().Single();
            var endpoint = new IPEndPoint(move.server_ip, (int)move.server_port);
            Assert.Equal(new IPEndPoint(IPAddress.Loopback, server.Port), endpoint);
            Assert.NotEqual(player.Rtc.SessionID, move.session_id);
            player.Got.Clear();
            player.Rtc.BeginConnect(move.session_id, move.client_secret, move.server_secret, endpoint, true);
            Assert.True(player.Until(() => player.Has<LoadMap>()));
            Assert.Equal(HubMapId(), player.Got.OfType<LoadMap>().Single().map_id);
        }
    }
}
