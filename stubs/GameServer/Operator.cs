// Stand-in for the game's server, written for this project (the real server is not available).
// The operator's console: one command a line, applied to every open session.
//   kick <reason>                  SessionEnded with that reason (a SessionEnded.Reason name)
//   maintenance [minutes] [scope]  ServerMaintenance: shutdown in minutes (default 5)
//   changeserver                   ChangeServer to this server's own endpoint, new session and secrets
//   quit                           stops the server
using System;
using System.Globalization;
using System.Linq;
using System.Net;

namespace OceanServer
{
    using Ocean.Proto;

    public sealed partial class GameServer
    {
        const string MaintenanceMessageId = "SESSION_ENDED_SHUTDOWN";

        /// <summary>
        /// Runs one console line; false for quit.
        /// </summary>
        public bool Command(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            switch (words[0].ToLowerInvariant())
            {
                case "quit":
                    Log("operator: quit");
                    return false;

                case "kick":
                    SessionEnded.Reason reason;
                    if (words.Length < 2 || !Enum.TryParse(words[1], true, out reason) || !Enum.IsDefined(typeof(SessionEnded.Reason), reason))
                    {
                        Log("usage: kick <" + string.Join("|", Enum.GetNames(typeof(SessionEnded.Reason))) + ">");
                        return true;
                    }
                    RunOnNetwork(() => ForEachSession("kick", session =>
                    {
                        Send(session, new SessionEnded { reason = reason });
                        session.Ending = true;
                    }));
                    return true;

                case "maintenance":
                    int minutes = 5;
                    var scope = (ServerMaintenance.Scope)Enum.GetValues(typeof(ServerMaintenance.Scope)).GetValue(0);
                    foreach (string word in words.Skip(1))
                    {
                        int number;
                        if (int.TryParse(word, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                            minutes = number;
                        else if (!Enum.TryParse(word, true, out scope) || !Enum.IsDefined(typeof(ServerMaintenance.Scope), scope))
                        {
                            Log("usage: maintenance [minutes] [" + string.Join("|", Enum.GetNames(typeof(ServerMaintenance.Scope))) + "]");
                            return true;
                        }
                    }
                    RunOnNetwork(() => ForEachSession("maintenance", session =>
                    {
                        uint now = session.Rtc.FrameId();
                        uint shutdown = now + (uint)(minutes * 60 * FramesPerSecond);
                        // Matchmaking locks a minute before the shutdown.
                        uint lockdown = (uint)Math.Max(now, (long)shutdown - 60 * FramesPerSecond);
                        Send(session, new ServerMaintenance { scope = scope, lockdown_frame_id = lockdown, shutdown_frame_id = shutdown, message_id = MaintenanceMessageId });
                    }));
                    return true;

                case "changeserver":
                    RunOnNetwork(() => ForEachSession("changeserver", session =>
                    {
                        SessionTicket ticket = IssueTicket(session.Ticket.AccountID, session.MapId);
                        Send(session, new ChangeServer
                        {
                            server_ip = BitConverter.ToUInt32(IPAddress.Parse(LocalHost).GetAddressBytes(), 0),
                            server_port = (uint)Port,
                            session_id = ticket.SessionID,
                            server_secret = Convert.FromBase64String(ticket.ServerSecret),
                            client_secret = Convert.FromBase64String(ticket.ClientSecret),
                        });
                        session.Ending = true;
                    }));
                    return true;

                default:
                    Log("commands: kick <reason> | maintenance [minutes] [scope] | changeserver | quit");
                    return true;
            }
        }

        void ForEachSession(string command, Action<Session> action)
        {
            Session[] sessions = m_sessions.Values.Where(s => !s.Ending).ToArray();
            if (sessions.Length == 0)
                Log("operator: " + command + ": no session open");
            foreach (Session session in sessions)
                action(session);
        }
    }
}
