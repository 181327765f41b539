using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using OceanServer;
using Pathfinding.Serialization.JsonFx;

namespace Ocean.Tests.Server
{
    /// <summary>
    /// The server stand-in in-process, a login over HTTP and a client end on the client's own RTC,
    /// for the tests that play a second player or a client without the engine.
    /// </summary>
    static class GameServerTests
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        internal static GameServer Start()
        {
            var server = new GameServer(new GameServer.Options { Port = 0, DataFolder = StaticData.ShippedData.Folder }, TextWriter.Null);
            server.Start();
            return server;
        }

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
    }
}
