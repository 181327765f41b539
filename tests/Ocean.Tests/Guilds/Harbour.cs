using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Ocean.Proto;
using Ocean.Tests.Session;
using OceanServer;
using Pathfinding.Serialization.JsonFx;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Semantic = Ocean.Proto.Channel.Semantic;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// Another player on the game's server stand-in: a bare client session (RTC) of another user,
    /// which sends and keeps what it gets.
    /// </summary>
    sealed class Harbour : IDisposable
    {
        readonly Game m_game;
        readonly Player m_player;
        /// <summary>
        /// Its user id (from the Self it got) and account.
        /// </summary>
        public readonly uint Id;
        public readonly string Account;

        public Harbour(Game game)
        {
            m_game = game;
            LoginInfo login = Login(game.Server, new LoginRequest()).LoginInfo;
            m_player = new Player(login);
            Assert.True(Until(() => m_player.Has<Self>()));
            Id = m_player.Got.OfType<Self>().First().client_id;
            Account = login.AccountID;
            // A user past the tutorial: the name chosen there, then on to the hub.
            Send(new SetName { name = "Mate" + Id });
            Assert.True(Until(() => m_player.Has<SetNameResult>()));
            Send(new LeaveMatch());
        }

        /// <summary>
        /// The program in the hub of a player past the tutorial, once the dialogs shown on entering
        /// it (the day's quests, an offer) are up.
        /// </summary>
        public static Game Hub()
        {
            var game = new Game(returning: true);
            game.EnterHub();
            Assert.True(game.Until(() => DialogManager.Instance.HasDialog(QuestsController.Instance.m_questLoginDialog.gameObject)));
            return game;
        }

        public static uint Me => InstanceController.PlayerID;

        public static string MyAccount => PlayerPrefs.GetString("OCEAN_ACCOUNT_ID", null);

        public static GroupController Groups => GroupController.Instance;

        public List<object> Got => m_player.Got;

        public void Send<T>(T msg) where T : class
        {
            m_player.Rtc.Send(msg, Semantic.Base);
        }

        /// <summary>
        /// Steps the program's frames, and this player's session with them, until done.
        /// </summary>
        public bool Until(Func<bool> done)
        {
            return m_game.Until(() =>
            {
                m_player.Rtc.Update();
                return done();
            });
        }

        /// <summary>
        /// Types the text into the shown input field of that name.
        /// </summary>
        public static void Type(string field, string text)
        {
            Game.Find(field).GetComponent<InputField>().text = text;
        }

        public void Dispose()
        {
            m_player.Dispose();
        }

        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>
        /// A login over HTTP, as the other user's client posts it.
        /// </summary>
        internal static LoginResponse Login(GameServer server, LoginRequest request)
        {
            request.Version = BuildInfo.Version;
            var json = new StringBuilder();
            new JsonWriter(json).Write(request);
            var response = s_http.PostAsync(server.URL + "/login", new StringContent(json.ToString(), Encoding.UTF8, "application/json")).Result;
            response.EnsureSuccessStatusCode();
            return (LoginResponse)new JsonReader(response.Content.ReadAsStringAsync().Result).Deserialize(typeof(LoginResponse));
        }

        /// <summary>
        /// The other user's client end: the client's own RTC on its own socket, keeping every
        /// message it is handed.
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
                return Transport.Link.Poll(Rtc.Update, done, 5000);
            }

            public bool Has<T>() => Got.OfType<T>().Any();

            public void Dispose() => Rtc.Socket?.Close();
        }
    }
}
