using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

namespace Ocean.Tests.Instance
{
    /// <summary>
    /// The server's end of the client's realtime session: a server-side RTC on 127.0.0.1 joined to
    /// the RealtimeConnection's own RTC, with the engine stand-in stepped on the test thread.
    /// </summary>
    sealed class ServerEnd : IDisposable
    {
        public readonly RTC Server;
        readonly Socket m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        public ServerEnd(RealtimeConnection client)
        {
            m_socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            Server = new RTC(m_socket);
            uint session = 0x1D5u;
            byte[] clientSecret = RandomNumberGenerator.GetBytes(32), serverSecret = RandomNumberGenerator.GetBytes(32);
            client.Connect(session, clientSecret, serverSecret, (IPEndPoint)m_socket.LocalEndPoint);
            // The client's socket gets its port with its first datagram; the server answers there.
            if (!Until(() => client.RTC.Socket != null && client.RTC.Socket.IsBound))
                throw new TimeoutException("client socket not bound");
            int port = ((IPEndPoint)client.RTC.Socket.LocalEndPoint).Port;
            Server.BeginConnect(session, clientSecret, serverSecret, new IPEndPoint(IPAddress.Loopback, port));
            if (!Until(() => client.IsConnectionEstablished && Server.State == RTC.ConnState.Established))
                throw new TimeoutException("session not established");
        }

        public void Send<T>(T message)
        {
            Server.Send(message, Proto.Channel.Semantic.Base);
        }

        public void Pump()
        {
            EngineHost.Step(1 / 30f);
            Server.Update();
        }

        public bool Until(Func<bool> done, int milliseconds = 5000)
        {
            return Transport.Link.Poll(Pump, done, milliseconds);
        }

        public void Dispose()
        {
            RealtimeConnection.Instance?.RTC.Socket?.Close();
            m_socket.Close();
        }
    }
}
