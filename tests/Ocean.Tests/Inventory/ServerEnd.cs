using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using UnityEngine;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The server's end of the client's realtime session: an RTC on its own 127.0.0.1 socket,
    /// connected to RealtimeConnection.Instance.RTC. Frames of the engine stand-in drive the client.
    /// </summary>
    sealed class ServerEnd : IDisposable
    {
        public readonly RTC Server;
        readonly Socket m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        public ServerEnd()
        {
            m_socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            Server = new RTC(m_socket);
            uint session = 0x1417u;
            byte[] clientSecret = RandomNumberGenerator.GetBytes(32), serverSecret = RandomNumberGenerator.GetBytes(32);
            RealtimeConnection.Instance.Connect(session, clientSecret, serverSecret, (IPEndPoint)m_socket.LocalEndPoint);
            var client = RealtimeConnection.Instance.RTC;
            // The client's socket takes its port with its first datagram.
            if (!Until(() => client.Socket != null && client.Socket.IsBound))
                throw new TimeoutException("client sent nothing");
            var clientPort = ((IPEndPoint)client.Socket.LocalEndPoint).Port;
            Server.BeginConnect(session, clientSecret, serverSecret, new IPEndPoint(IPAddress.Loopback, clientPort));
            if (!Until(() => client.State == RTC.ConnState.Established && Server.State == RTC.ConnState.Established))
                throw new TimeoutException("session not established");
        }

        public bool Until(Func<bool> done, int milliseconds = 5000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                EngineHost.Step(1 / 30f);
                Server.Update();
                Thread.Sleep(1);
            }
            return true;
        }

        public void Dispose()
        {
            RealtimeConnection.Instance?.RTC.Socket?.Close();
            m_socket.Close();
        }
    }
}
