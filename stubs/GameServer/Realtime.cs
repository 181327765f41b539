// Stand-in for the game's server, written for this project (the real server is not available).
// Realtime side: one UDP socket on 127.0.0.1 for every session, each session being a server-end
// RTC (the client's own transport class, so both ends share one wire format). All of it runs on
// one network thread; other threads hand it work through RunOnNetwork.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

namespace OceanServer
{
    using Ocean.Proto;
    using Semantic = Ocean.Proto.Channel.Semantic;

    public sealed partial class GameServer
    {
        /// <summary>
        /// A server-end RTC on the shared socket. The server reads the socket itself and hands
        /// each datagram to the session its session id names.
        /// </summary>
        sealed class SessionLink : RTC
        {
            public SessionLink(Socket socket) : base(socket)
            {
            }

            protected override bool ReceiveMessage(ref EndPoint ep)
            {
                return false;
            }

            public void Deliver(ArraySegment<byte> datagram)
            {
                HandleMessage(datagram);
            }
        }

        /// <summary>
        /// What a login (or a move to another server) hands out: the session is opened by the
        /// first datagram that names its id.
        /// </summary>
        sealed class SessionTicket
        {
            public uint SessionID;
            public string ClientSecret;
            public string ServerSecret;
            public string AccountID;
            /// <summary>
            /// The map to enter; 0 for the hub.
            /// </summary>
            public uint MapId;
        }

        sealed class Session
        {
            public SessionTicket Ticket;
            public SessionLink Rtc;
            public uint ClientId;
            public uint MapId;
            public bool MapShown;
            /// <summary>
            /// The session was ended or moved: it is dropped once the client has acked everything.
            /// </summary>
            public bool Ending;
            public DateTime? QueuedAt;

            public uint SessionID
            {
                get { return Ticket.SessionID; }
            }
        }

        // Past this many payload bytes a message does not fit one reliable datagram (header 18,
        // checksum 4, 1500 in all) and goes as LargePacket chunks.
        const int MaxPayload = 1500 - 18 - 4;

        Socket m_udp;
        Thread m_netThread;
        volatile bool m_running;
        readonly ConcurrentQueue<Action> m_netWork = new ConcurrentQueue<Action>();
        readonly Dictionary<uint, SessionTicket> m_tickets = new Dictionary<uint, SessionTicket>();
        // Network thread only.
        readonly Dictionary<uint, Session> m_sessions = new Dictionary<uint, Session>();
        readonly HashSet<uint> m_unknownSessions = new HashSet<uint>();
        uint m_nextClientId = 1;

        void BindUdp(int port)
        {
            m_udp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_udp.Bind(new IPEndPoint(IPAddress.Parse(LocalHost), port));
        }

        void CloseUdp()
        {
            Socket udp = Interlocked.Exchange(ref m_udp, null);
            if (udp != null)
                udp.Close();
        }

        void StartRealtime()
        {
            m_running = true;
            m_netThread = new Thread(NetworkLoop) { IsBackground = true, Name = "realtime" };
            m_netThread.Start();
        }

        void StopRealtime()
        {
            m_running = false;
            if (m_netThread != null && m_netThread != Thread.CurrentThread)
                m_netThread.Join(2000);
            CloseUdp();
        }

        void RunOnNetwork(Action work)
        {
            m_netWork.Enqueue(work);
        }

        /// <summary>
        /// A new session id with fresh secrets, waiting for the client's first datagram.
        /// </summary>
        SessionTicket IssueTicket(string accountId, uint mapId)
        {
            var ticket = new SessionTicket { ClientSecret = NewSecret(), ServerSecret = NewSecret(), AccountID = accountId, MapId = mapId };
            lock (m_tickets)
            {
                do
                {
                    ticket.SessionID = BitConverter.ToUInt32(RandomNumberGenerator.GetBytes(4), 0);
                } while (ticket.SessionID == 0 || m_tickets.ContainsKey(ticket.SessionID));
                m_tickets[ticket.SessionID] = ticket;
            }
            return ticket;
        }

        void NetworkLoop()
        {
            var buffer = new byte[2048];
            while (m_running)
            {
                Action work;
                while (m_netWork.TryDequeue(out work))
                    work();
                try
                {
                    if (m_udp.Poll(10000, SelectMode.SelectRead))
                    {
                        while (m_udp.Available > 0)
                        {
                            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                            int count = m_udp.ReceiveFrom(buffer, ref from);
                            Route(new ArraySegment<byte>(buffer, 0, count), (IPEndPoint)from);
                        }
                    }
                }
                catch (SocketException e)
                {
                    if (!m_running)
                        return;
                    Log("udp: " + e.SocketErrorCode);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                foreach (Session session in m_sessions.Values.ToList())
                {
                    session.Rtc.Update();
                    if (!session.Rtc.AreChannelsOpen)
                        Drop(session, "timed out");
                    else if (session.Ending && session.Rtc.Unconfirmed == 0)
                        Drop(session, "ended");
                }
            }
        }

        void Route(ArraySegment<byte> datagram, IPEndPoint from)
        {
            if (datagram.Count < 14)
                return;
            uint sessionId = BitConverter.ToUInt32(datagram.Array, datagram.Offset);
            Session session;
            if (!m_sessions.TryGetValue(sessionId, out session))
            {
                SessionTicket ticket;
                lock (m_tickets)
                {
                    if (m_tickets.TryGetValue(sessionId, out ticket))
                        m_tickets.Remove(sessionId);
                }
                if (ticket == null)
                {
                    if (m_unknownSessions.Add(sessionId))
                        Log("udp <- " + from + ": unknown session " + sessionId + ", dropped");
                    return;
                }
                session = Open(ticket, from);
            }
            session.Rtc.Deliver(datagram);
        }

        Session Open(SessionTicket ticket, IPEndPoint from)
        {
            var session = new Session { Ticket = ticket, Rtc = new SessionLink(m_udp), ClientId = m_nextClientId++ };
            session.Rtc.BeginConnect(ticket.SessionID, Convert.FromBase64String(ticket.ClientSecret), Convert.FromBase64String(ticket.ServerSecret), from);
            session.Rtc.OnMessage += (msg, frame) => Log("#" + session.SessionID + " <- " + Describe(msg));
            m_sessions[ticket.SessionID] = session;
            Log("#" + session.SessionID + " opened from " + from + " for account " + ticket.AccountID + ", client id " + session.ClientId);
            ListenHub(session);
            ListenMatchmaking(session);
            ListenSocial(session);
            ListenInventory(session);
            ListenBattle(session);
            ListenShop(session);
            EnterMap(session, ticket.MapId != 0 && m_data.Map(ticket.MapId) != null ? ticket.MapId : m_data.Hub.ID);
            return session;
        }

        void Drop(Session session, string why)
        {
            m_sessions.Remove(session.SessionID);
            Log("#" + session.SessionID + " closed: " + why);
        }

        /// <summary>
        /// Sends on the reliable Base channel; a message too big for one datagram goes as
        /// LargePacket chunks, in order, on that same channel.
        /// </summary>
        void Send<T>(Session session, T message) where T : class
        {
            var stream = new MemoryStream();
            session.Rtc.ProtobufSerialize(stream, message);
            byte[] data = stream.ToArray();
            Log("#" + session.SessionID + " -> " + Describe(message) + (data.Length > MaxPayload ? " (" + data.Length + " bytes, in chunks)" : ""));
            if (data.Length <= MaxPayload)
            {
                session.Rtc.RawSend(RTC.Opcodes[typeof(T)], data, Semantic.Base);
                return;
            }
            int chunk = (int)Constants.LARGE_PACKET_CHUNK_SIZE;
            for (int offset = 0; offset < data.Length; offset += chunk)
            {
                int length = Math.Min(chunk, data.Length - offset);
                var part = new LargePacket { remaining = (uint)(data.Length - offset - length), nested_data = new byte[length] };
                Array.Copy(data, offset, part.nested_data, 0, length);
                if (offset == 0)
                    part.nested_opcode = RTC.Opcodes[typeof(T)];
                session.Rtc.Send(part, Semantic.Base);
            }
        }

        static string Describe(object message)
        {
            switch (message)
            {
                case LoadMap m: return "LoadMap map=" + m.map_id;
                case MapTravel m: return "MapTravel map=" + m.map_id;
                case Self m: return "Self client=" + m.client_id;
                case SessionEnded m: return "SessionEnded " + m.reason;
                case Inventory m: return "Inventory items=" + m.items.Count + " slots=" + m.slots;
                case Resources m: return "Resources " + string.Join(",", m.types.Select((t, i) => t + "=" + m.values[i]));
                default: return message.GetType().Name;
            }
        }
    }
}
