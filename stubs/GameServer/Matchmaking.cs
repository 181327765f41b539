// Stand-in for the game's server, written for this project (the real server is not available).
// Matchmaking queue: JoinMatchmaking puts the session in the queue and answers its statistics,
// CancelMatchmaking takes it out again. Starting a battle from the queue belongs to the battle
// area.
using System;
using System.Linq;

namespace OceanServer
{
    using Ocean.Proto;

    public sealed partial class GameServer
    {
        void ListenMatchmaking(Session session)
        {
            session.Rtc.AddListener<JoinMatchmaking>(msg => OnJoinMatchmaking(session));
            session.Rtc.AddListener<CancelMatchmaking>(msg => OnCancelMatchmaking(session));
        }

        void OnJoinMatchmaking(Session session)
        {
            if (!session.QueuedAt.HasValue)
                session.QueuedAt = DateTime.UtcNow;
            Session[] queued = m_sessions.Values.Where(s => s.QueuedAt.HasValue).ToArray();
            DateTime now = DateTime.UtcNow;
            Send(session, new MatchmakingStats
            {
                players_in_queue = (uint)queued.Length,
                average_wait_time = (float)queued.Average(s => (now - s.QueuedAt.Value).TotalSeconds),
            });
        }

        void OnCancelMatchmaking(Session session)
        {
            // The client also sends this whenever it loses focus, queued or not.
            if (LeaveQueue(session))
                Send(session, new MatchmakingCanceled());
        }

        bool LeaveQueue(Session session)
        {
            bool queued = session.QueuedAt.HasValue;
            session.QueuedAt = null;
            return queued;
        }
    }
}
