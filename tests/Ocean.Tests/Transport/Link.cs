using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace Ocean.Tests.Transport
{
    /// <summary>
    /// A client RTC (own socket) and a server-end RTC(Socket), both on 127.0.0.1, joined through a
    /// UDP relay whose filters may drop, repeat, hold back or alter datagrams on their way. All of
    /// it runs on the test thread.
    /// </summary>
    sealed class Link : IDisposable
    {
        public readonly RTC Client = new RTC(false);
        public readonly RTC Server;
        // Each filter gets a copy of one datagram and returns what to pass on, in order.
        public Func<byte[], IEnumerable<byte[]>> ToClient = d => new[] { d };
        public Func<byte[], IEnumerable<byte[]>> ToServer = d => new[] { d };

        readonly Socket m_serverSocket = Bound(), m_clientSide = Bound(), m_serverSide = Bound();
        readonly byte[] m_buf = new byte[2048];
        EndPoint m_clientEndPoint;

        public Link()
        {
            Server = new RTC(m_serverSocket);
            uint session = 0x5E55u;
            byte[] clientSecret = RandomNumberGenerator.GetBytes(32), serverSecret = RandomNumberGenerator.GetBytes(32);
            Client.BeginConnect(session, clientSecret, serverSecret, (IPEndPoint)m_clientSide.LocalEndPoint);
            Server.BeginConnect(session, clientSecret, serverSecret, (IPEndPoint)m_serverSide.LocalEndPoint);
        }

        static Socket Bound()
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            return socket;
        }

        /// <summary>The channel bits of the plaintext sequence word.</summary>
        public static Proto.Channel.Semantic ChannelOf(byte[] datagram)
        {
            return (Proto.Channel.Semantic)((BitConverter.ToUInt32(datagram, 4) >> 21) & 7);
        }

        void Relay()
        {
            while (m_clientSide.Available > 0)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = m_clientSide.ReceiveFrom(m_buf, ref from);
                m_clientEndPoint = from;
                foreach (var d in ToServer(m_buf.AsSpan(0, n).ToArray()))
                    m_serverSide.SendTo(d, m_serverSocket.LocalEndPoint);
            }
            while (m_serverSide.Available > 0)
            {
                int n = m_serverSide.Receive(m_buf);
                if (m_clientEndPoint != null)
                    foreach (var d in ToClient(m_buf.AsSpan(0, n).ToArray()))
                        m_clientSide.SendTo(d, m_clientEndPoint);
            }
        }

        public void Pump()
        {
            Relay();
            Client.Update();
            Relay();
            Server.Update();
        }

        public bool Until(Func<bool> done, int milliseconds = 5000)
        {
            return Poll(Pump, done, milliseconds);
        }

        /// <summary>
        /// Pumps until done, for at most the given milliseconds; false if it never was.
        /// </summary>
        public static bool Poll(Action pump, Func<bool> done, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                pump();
                Thread.Sleep(1);
            }
            return true;
        }

        public void PumpFor(int milliseconds)
        {
            Until(() => false, milliseconds);
        }

        public void Establish()
        {
            if (!Until(() => Client.State == RTC.ConnState.Established && Server.State == RTC.ConnState.Established))
                throw new TimeoutException("link not established");
        }

        public void Dispose()
        {
            Client.Socket?.Close();
            m_serverSocket.Close();
            m_clientSide.Close();
            m_serverSide.Close();
        }
    }
}
