using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Ocean.Proto;
using OceanServer;
using Pathfinding.Serialization.JsonFx;

namespace Ocean.Tests.Battle
{
    /// <summary>
    /// A player's client end without the engine: logs in over HTTP, opens its realtime session
    /// with the client's own RTC on 127.0.0.1 and keeps every message it is handed.
    /// </summary>
    sealed class ArenaPlayer : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        public readonly RTC Rtc = new RTC(false);
        public readonly List<object> Got = new List<object>();

        public ArenaPlayer(GameServer server)
        {
            var json = new StringBuilder();
            new JsonWriter(json).Write(new LoginRequest { Version = "1.6.0", AssetsIndex = new AssetEntry[0] });
            var response = s_http.PostAsync(server.URL + "/login", new StringContent(json.ToString(), Encoding.UTF8, "application/json")).Result;
            response.EnsureSuccessStatusCode();
            LoginInfo info = ((LoginResponse)new JsonReader(response.Content.ReadAsStringAsync().Result).Deserialize(typeof(LoginResponse))).LoginInfo;
            Rtc.OnMessage += (msg, frame) => Got.Add(msg);
            Rtc.BeginConnect(info.SessionID, Convert.FromBase64String(info.ClientSecret), Convert.FromBase64String(info.ServerSecret),
                new IPEndPoint(IPAddress.Parse(info.Host), info.Port), true);
        }

        public bool Until(Func<bool> done, double seconds = 5)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                    return false;
                Rtc.Update();
                Thread.Sleep(1);
            }
            return true;
        }

        public IEnumerable<T> All<T>() => Got.OfType<T>();

        /// <summary>
        /// Loads the map of the latest LoadMap: MapReady, then everything up to ShowMap.
        /// </summary>
        public bool EnterMap()
        {
            int shown = All<ShowMap>().Count();
            Rtc.Send(new MapReady(), Ocean.Proto.Channel.Semantic.Reliable);
            return Until(() => All<ShowMap>().Count() > shown);
        }

        public void Dispose() => Rtc.Socket?.Close();
    }
}
