// Stand-in for the game's server, written for this project (the real server is not available).
// Arenas: the matchmaking queue starts an arena (a map of type ARENA) for the players who joined,
// filling both teams with bots; the arena clock runs waiting → started → almost over → over
// (ArenaState), the teams' capture scores grow while they hold the capture zone (CaptureState),
// and the end (the clock, a team sunk or a team's capture) computes each player's result and
// rewards (ArenaResult), credits them to the account (and to the leaderboards, achievements and
// quests of Social.cs) and takes the player back to the hub on LeaveMatch. A new player's tutorial
// (the TUTORIAL map) is an arena of its own with no clock, whose bots act on the orders of the
// player's client. The fight itself (boats, physics, weapons, effects, bots) is in BattleCombat.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace OceanServer
{
    using Ocean.Proto;
    using ResourceKind = Ocean.Data.ResourceType.Type;
    using Semantic = Ocean.Proto.Channel.Semantic;
    using Vector2 = UnityEngine.Vector2;
    using Vector3 = UnityEngine.Vector3;

    public sealed partial class GameServer
    {
        /// <summary>
        /// Overrides of the arena's ARENA_* config values, in seconds (tests shorten the match).
        /// </summary>
        public sealed class ArenaSettings
        {
            public float? QueueSeconds;
            public float? WaitSeconds;
            public float? LengthSeconds;
            public float? AlmostOverSeconds;
        }

        public readonly ArenaSettings Arenas = new ArenaSettings();

        /// <summary>
        /// The capture zone: a circle of this radius around the middle of the water (the arena
        /// scene's CaptureArea); a team alone in it gains this many points a second for each of
        /// its boats there.
        /// </summary>
        const float CaptureRadius = 10.0f;
        const float CapturePointsPerSecond = 2.0f;

        sealed class Arena
        {
            public MapRow Map;
            public readonly Stopwatch Clock = Stopwatch.StartNew();
            public readonly List<Fighter> Fighters = new List<Fighter>();
            public ArenaInfo Info;
            public ArenaState.State State = ArenaState.State.WAITING_FOR_PLAYERS;
            /// <summary>
            /// Arena seconds at which the fight starts, the last stretch starts, and it ends.
            /// </summary>
            public double FightAt, AlmostOverAt, EndAt;
            public bool Ended;
            public readonly Dictionary<uint, ArenaResult.Result> Outcome = new Dictionary<uint, ArenaResult.Result>();
            /// <summary>
            /// Each team's capture points, and the arena time they were last counted at.
            /// </summary>
            public readonly double[] Capture = new double[2];
            public double CaptureTime;
            public uint NextObjectId = 1000;
            public uint NextProjectileId = 1;
            public uint NextBuffId = 1;
            public uint NextActivation = 1;
            public int Ticks;
            public readonly List<Shot> Shots = new List<Shot>();
            public readonly List<ActiveBuff> Buffs = new List<ActiveBuff>();
            /// <summary>
            /// Each player's frame (of their session's clock) at arena time 0, so that every
            /// arena time turns into the same frame for them.
            /// </summary>
            public readonly Dictionary<Session, double> FrameOrigin = new Dictionary<Session, double>();

            public double Now
            {
                get { return Clock.Elapsed.TotalSeconds; }
            }

            public bool Fighting
            {
                get { return State == ArenaState.State.STARTED || State == ArenaState.State.ALMOST_OVER; }
            }

            public bool Tutorial
            {
                get { return Map.Type == Ocean.Data.MapType.Type.TUTORIAL; }
            }
        }

        // Network thread only.
        readonly List<Arena> m_arenas = new List<Arena>();
        readonly Dictionary<Session, Fighter> m_fighters = new Dictionary<Session, Fighter>();
        Timer m_battleTimer;
        int m_battleTickQueued;
        readonly Random m_random = new Random();

        void ListenBattle(Session session)
        {
            // The arena's clock, bots and projectiles advance on the network thread 30 times a second.
            if (m_battleTimer == null)
            {
                m_battleTimer = new Timer(_ =>
                {
                    if (!m_running)
                    {
                        m_battleTimer.Dispose();
                        return;
                    }
                    if (Interlocked.Exchange(ref m_battleTickQueued, 1) == 0)
                        RunOnNetwork(() => { m_battleTickQueued = 0; TickBattle(); });
                }, null, 1000 / FramesPerSecond, 1000 / FramesPerSecond);
            }
            session.Rtc.AddListener<DebugForceStartMatches>(msg => OnForceStartMatches(session, msg));
            ListenCombat(session);
        }

        float ConfigSeconds(float? setting, string key, float defaultValue)
        {
            if (setting.HasValue)
                return setting.Value;
            ConfigRow row = m_data.Config.Data.FirstOrDefault(r => r.Key == key);
            return row == null ? defaultValue : row.FloatVal ?? (row.U32Val.HasValue ? row.U32Val.Value : defaultValue);
        }

        float ConfigFloat(string key, float defaultValue)
        {
            return ConfigSeconds(null, key, defaultValue);
        }

        Fighter FighterOf(Session session)
        {
            Fighter fighter;
            return m_fighters.TryGetValue(session, out fighter) && !fighter.Left ? fighter : null;
        }

        /// <summary>
        /// The session's team in its arena (Self.team); 0 outside an arena.
        /// </summary>
        uint ArenaTeam(Session session)
        {
            Fighter fighter = FighterOf(session);
            return fighter != null ? fighter.Team : 0;
        }

        void TickBattle()
        {
            StartQueuedMatches(false, true);
            foreach (Arena arena in m_arenas.ToList())
            {
                TickArena(arena);
                bool anyone = arena.Fighters.Any(f => Present(f));
                if (!anyone)
                {
                    m_arenas.Remove(arena);
                    foreach (Fighter fighter in arena.Fighters.Where(f => f.Session != null))
                    {
                        Fighter current;
                        if (m_fighters.TryGetValue(fighter.Session, out current) && current == fighter)
                            m_fighters.Remove(fighter.Session);
                    }
                    Log("arena on " + arena.Map.FileName + " closed");
                }
            }
        }

        /// <summary>
        /// A human still in the arena with an open session.
        /// </summary>
        bool Present(Fighter fighter)
        {
            return fighter.Session != null && !fighter.Left && m_sessions.ContainsKey(fighter.Session.SessionID);
        }

        /// <summary>
        /// Starts a match when enough players queue for two full teams, or when the first in the
        /// queue has waited ARENA_QUEUE_SECONDS (then bots fill the places left); forced, with
        /// whoever is queued (bots only when fillWithBots, and then without bots only from two
        /// players on).
        /// </summary>
        void StartQueuedMatches(bool forced, bool fillWithBots)
        {
            int teamSize = Math.Max(1, m_data.ConfigInt("ARENA_TEAM_SIZE", 3));
            DateTime now = DateTime.UtcNow;
            float wait = ConfigSeconds(Arenas.QueueSeconds, "ARENA_QUEUE_SECONDS", 10);
            while (true)
            {
                List<Session> queued = m_sessions.Values.Where(s => s.QueuedAt.HasValue && !s.Ending).OrderBy(s => s.QueuedAt.Value).ToList();
                if (queued.Count == 0)
                    return;
                bool full = queued.Count >= 2 * teamSize;
                bool waited = (now - queued[0].QueuedAt.Value).TotalSeconds >= wait;
                if (!full && !waited && !forced)
                    return;
                if (!fillWithBots && queued.Count < 2 && !full)
                {
                    Log("matchmaking: " + queued.Count + " queued, too few for a match without bots");
                    return;
                }
                StartArena(queued.Take(2 * teamSize).ToList(), fillWithBots ? teamSize : (Math.Min(queued.Count, 2 * teamSize) + 1) / 2);
                forced = false;
            }
        }

        void OnForceStartMatches(Session session, DebugForceStartMatches msg)
        {
            if (!session.QueuedAt.HasValue)
                return;
            StartQueuedMatches(true, msg.fill_with_bots);
        }

        /// <summary>
        /// An arena on the next map in the rotation, with its clock: players split between the two
        /// teams in queue order, bots for the places left.
        /// </summary>
        void StartArena(List<Session> players, int teamSize)
        {
            MapRow[] maps = m_data.Maps.Data.Where(r => r.Type == Ocean.Data.MapType.Type.ARENA && r.InArenaRotation != false).ToArray();
            if (maps.Length == 0)
            {
                Log("matchmaking: no ARENA map in the rotation");
                foreach (Session session in players)
                {
                    LeaveQueue(session);
                    Send(session, new MatchmakingCanceled());
                }
                return;
            }
            var arena = new Arena { Map = maps[m_arenaCount++ % maps.Length], Info = new ArenaInfo() };
            arena.FightAt = ConfigSeconds(Arenas.WaitSeconds, "ARENA_WAIT_SECONDS", 10);
            arena.EndAt = arena.FightAt + ConfigSeconds(Arenas.LengthSeconds, "ARENA_LENGTH_SECONDS", 180);
            arena.AlmostOverAt = Math.Max(arena.FightAt, arena.EndAt - ConfigSeconds(Arenas.AlmostOverSeconds, "ARENA_ALMOST_OVER_SECONDS", 30));
            arena.Info.max_game_length = (uint)Math.Round((arena.EndAt - arena.FightAt) * FramesPerSecond);
            OpenArena(arena, players, teamSize);
        }

        /// <summary>
        /// A new player's tutorial on the tutorial map: the player on team 0 and bots for the
        /// places left in teams of ARENA_TEAM_SIZE, fighting from the start with no clock, until
        /// the player leaves.
        /// </summary>
        void StartTutorial(Session session, MapRow map)
        {
            var arena = new Arena { Map = map, Info = new ArenaInfo(), State = ArenaState.State.STARTED };
            arena.AlmostOverAt = arena.EndAt = double.PositiveInfinity;
            OpenArena(arena, new List<Session> { session }, Math.Max(1, m_data.ConfigInt("ARENA_TEAM_SIZE", 3)));
        }

        /// <summary>
        /// The arena's teams (players in queue order, then bots), and Self and LoadMap (with the
        /// teams) to each player; the rest follows the client's MapReady.
        /// </summary>
        void OpenArena(Arena arena, List<Session> players, int teamSize)
        {
            arena.Info.teams.Add(new ArenaInfo.Team());
            arena.Info.teams.Add(new ArenaInfo.Team());
            for (int i = 0; i < players.Count; ++i)
            {
                LeaveQueue(players[i]);
                LeaveArena(players[i]);
                AddFighter(arena, players[i], (uint)(i % 2));
            }
            int bots = 0;
            for (uint team = 0; team < 2; ++team)
            {
                while (arena.Fighters.Count(f => f.Team == team) < teamSize)
                    AddFighter(arena, null, team, ++bots);
            }
            m_arenas.Add(arena);
            Log("arena on " + arena.Map.FileName + ": " + players.Count + " players, " + bots + " bots");

            foreach (Fighter fighter in arena.Fighters.Where(f => f.Session != null))
            {
                Session session = fighter.Session;
                m_fighters[session] = fighter;
                arena.FrameOrigin[session] = session.Rtc.FrameId() - arena.Now * FramesPerSecond;
                Account account = AccountOf(session);
                session.MapId = arena.Map.ID;
                session.MapShown = false;
                Send(session, MakeSelf(session, account));
                Send(session, new LoadMap { map_id = arena.Map.ID, self_client_id = session.ClientId, arena_info = arena.Info, wave_amplitude_mul = 1.0f, wave_amplitude_add = 0.0f });
            }
        }

        int m_arenaCount;

        /// <summary>
        /// On the client's MapReady in an arena (before ShowMap): every boat, every fighter's
        /// skills and the arena's state.
        /// </summary>
        void SendBattleMap(Session session)
        {
            Fighter self = FighterOf(session);
            if (self == null || self.Arena.Map.ID != session.MapId)
                return;
            Arena arena = self.Arena;
            foreach (Fighter fighter in arena.Fighters.Where(f => !f.Left))
            {
                Send(session, NewBoatOf(fighter));
                foreach (SkillData skill in fighter.Skills)
                    Send(session, skill);
            }
            if (!arena.Tutorial)
            {
                Send(session, StateOf(arena, session));
                if (arena.Capture.Any(c => c >= 1))
                    Send(session, CaptureOf(arena));
                return;
            }
            // The tutorial ends in the choice of a name: the one the player goes by here, if free.
            lock (m_accountsLock)
            {
                if (NameFree(AccountOf(session), self.Name))
                    Send(session, new UserNameSuggestion { name = self.Name });
            }
        }

        ArenaState StateOf(Arena arena, Session session)
        {
            double end = arena.State == ArenaState.State.WAITING_FOR_PLAYERS ? arena.FightAt : arena.EndAt;
            return new ArenaState { state = arena.State, end_frame_id = FrameAt(arena, session, end) };
        }

        /// <summary>
        /// The session's frame at arena time t (each session has its own instance clock).
        /// </summary>
        static uint FrameAt(Arena arena, Session session, double t)
        {
            return (uint)Math.Max(0, Math.Round(Origin(arena, session) + t * FramesPerSecond));
        }

        static double TimeAt(Arena arena, Session session, uint frame)
        {
            return (frame - Origin(arena, session)) / FramesPerSecond;
        }

        static double Origin(Arena arena, Session session)
        {
            double origin;
            return arena.FrameOrigin.TryGetValue(session, out origin) ? origin : session.Rtc.FrameId() - arena.Now * FramesPerSecond;
        }

        /// <summary>
        /// To every player in the arena whose map is shown, the message made for them.
        /// </summary>
        void Broadcast<T>(Arena arena, Func<Fighter, T> make, Fighter except = null) where T : class
        {
            foreach (Fighter fighter in arena.Fighters)
            {
                if (fighter == except || !Present(fighter) || !fighter.Session.MapShown || fighter.Session.MapId != arena.Map.ID)
                    continue;
                T message = make(fighter);
                if (message != null)
                    Send(fighter.Session, message);
            }
        }

        void TickArena(Arena arena)
        {
            double now = arena.Now;
            ArenaState.State state = arena.State;
            if (!arena.Ended && !arena.Tutorial)
            {
                TickCapture(arena, now);
                bool wipedOut = arena.Fighting && Enumerable.Range(0, 2).Any(team => arena.Fighters.All(f => f.Team != team || f.Dead));
                bool captured = arena.Capture.Any(c => c >= CaptureRequirement);
                if (now >= arena.EndAt || wipedOut || captured)
                    state = ArenaState.State.OVER;
                else if (now >= arena.AlmostOverAt)
                    state = ArenaState.State.ALMOST_OVER;
                else if (now >= arena.FightAt)
                    state = ArenaState.State.STARTED;
            }
            if (state != arena.State)
            {
                arena.State = state;
                Log("arena on " + arena.Map.FileName + ": " + state);
                if (state == ArenaState.State.OVER)
                {
                    arena.EndAt = Math.Min(arena.EndAt, now);
                    EndArena(arena);
                }
                Broadcast(arena, f => StateOf(arena, f.Session));
            }
            if (!arena.Ended)
                TickCombat(arena);
        }

        uint CaptureRequirement
        {
            get { return (uint)m_data.ConfigInt("CAPTURE_POINT_REQUIREMENT", 200); }
        }

        /// <summary>
        /// The capture zone, counted since the last tick while the fight is on: a team with boats
        /// afloat in it and none of the other team's there gains CapturePointsPerSecond for each;
        /// every player hears of a team's score as it passes a whole point.
        /// </summary>
        void TickCapture(Arena arena, double now)
        {
            double seconds = now - arena.CaptureTime;
            arena.CaptureTime = now;
            if (!arena.Fighting)
                return;
            int[] inside = new int[2];
            foreach (Fighter fighter in arena.Fighters.Where(f => !f.Dead))
            {
                Vector3 position = PositionAt(fighter, now);
                if (new Vector2(position.x, position.z).magnitude <= CaptureRadius)
                    ++inside[fighter.Team];
            }
            for (int team = 0; team < 2; ++team)
            {
                if (inside[team] == 0 || inside[1 - team] > 0)
                    continue;
                double before = arena.Capture[team];
                arena.Capture[team] = Math.Min(CaptureRequirement, before + inside[team] * CapturePointsPerSecond * seconds);
                if (Math.Floor(arena.Capture[team]) != Math.Floor(before))
                    Broadcast(arena, f => CaptureOf(arena));
            }
        }

        /// <summary>
        /// The teams' capture scores, those with points, the leader last (the capture bar shows
        /// the last).
        /// </summary>
        static CaptureState CaptureOf(Arena arena)
        {
            var state = new CaptureState();
            foreach (int team in new[] { 0, 1 }.Where(t => arena.Capture[t] >= 1).OrderBy(t => arena.Capture[t]))
                state.scores.Add(new CaptureScore { team_index = (uint)team, score = (uint)arena.Capture[team] });
            return state;
        }

        /// <summary>
        /// The match's outcome per team (a team that captured the zone wins, else more boats
        /// afloat, then more damage done), each player's rewards credited to the account, and
        /// ArenaResult to each player.
        /// </summary>
        void EndArena(Arena arena)
        {
            arena.Ended = true;
            int[] afloat = new int[2], damage = new int[2];
            foreach (Fighter fighter in arena.Fighters)
            {
                if (!fighter.Dead)
                    ++afloat[fighter.Team];
                damage[fighter.Team] += fighter.DamageDone;
            }
            int captured = Array.FindIndex(arena.Capture, c => c >= CaptureRequirement);
            int lead = captured >= 0 ? 1 - 2 * captured : afloat[0] != afloat[1] ? afloat[0] - afloat[1] : damage[0] - damage[1];
            arena.Outcome[0] = lead > 0 ? ArenaResult.Result.VICTORY : lead < 0 ? ArenaResult.Result.LOSS : ArenaResult.Result.DRAW;
            arena.Outcome[1] = lead < 0 ? ArenaResult.Result.VICTORY : lead > 0 ? ArenaResult.Result.LOSS : ArenaResult.Result.DRAW;

            foreach (Fighter fighter in arena.Fighters)
            {
                fighter.OldInfamy = fighter.NewInfamy = fighter.Infamy;
                if (Present(fighter))
                    Reward(arena, fighter);
            }
            foreach (Fighter fighter in arena.Fighters.Where(f => Present(f)))
            {
                var result = new ArenaResult { result = arena.Outcome[fighter.Team] };
                foreach (var reward in fighter.Rewards)
                    result.resources.Add(new ArenaResult.Resource { id = (uint)reward.Key, diff = reward.Value });
                lock (m_accountsLock)
                {
                    foreach (Resource bonus in AccountOf(fighter.Session).AdBonus)
                        result.bonus_resources.Add(new ArenaResult.Resource { id = (uint)bonus.type, diff = (int)bonus.amount });
                }
                for (uint team = 0; team < 2; ++team)
                {
                    var entry = new ArenaResult.Team();
                    foreach (Fighter member in arena.Fighters.Where(f => f.Team == team))
                    {
                        entry.players.Add(new ArenaResult.Player
                        {
                            user_id = member.ClientId,
                            health = Math.Max(0, member.HP),
                            kills = member.Kills,
                            damage_done = (uint)member.DamageDone,
                            old_infamy = member.OldInfamy,
                            new_infamy = member.NewInfamy,
                            tokens = (uint)member.Rewards.Where(r => r.Key == ResourceKind.VICTORY_TOKEN).Sum(r => r.Value),
                        });
                    }
                    result.teams.Add(entry);
                }
                if (fighter.Session.MapShown)
                {
                    Account account = AccountOf(fighter.Session);
                    Send(fighter.Session, result);
                    SendWallet(fighter.Session, account);
                    lock (m_accountsLock)
                        Send(fighter.Session, new Infamy { value = account.Infamy });
                }
            }
        }

        /// <summary>
        /// A player's rewards: SC_ITEM from ARENA_SC_ITEM_BASE, _PER_KILL, _PER_DAMAGE and _WIN,
        /// SC_CREW that times ARENA_SC_CREW_RATIO, victory tokens (3 for a win afloat, 2 for a win
        /// sunk, 1 for a draw) and infamy (+ARENA_INFAMY_WIN / −ARENA_INFAMY_LOSS); each currency
        /// only up to the captain level's cap. The same amounts again are offered for watching an
        /// ad.
        /// </summary>
        void Reward(Arena arena, Fighter fighter)
        {
            ArenaResult.Result outcome = arena.Outcome[fighter.Team];
            bool won = outcome == ArenaResult.Result.VICTORY;
            float scItem = ConfigFloat("ARENA_SC_ITEM_BASE", 100) + fighter.Kills * ConfigFloat("ARENA_SC_ITEM_PER_KILL", 100)
                + fighter.DamageDone * ConfigFloat("ARENA_SC_ITEM_PER_DAMAGE", 0.5f) + (won ? ConfigFloat("ARENA_SC_ITEM_WIN", 200) : 0);
            int tokens = won ? (fighter.Dead ? 2 : 3) : outcome == ArenaResult.Result.DRAW ? 1 : 0;
            var earned = new Dictionary<ResourceKind, int>
            {
                { ResourceKind.SC_ITEM, (int)scItem },
                { ResourceKind.SC_CREW, (int)(scItem * ConfigFloat("ARENA_SC_CREW_RATIO", 0.5f)) },
                { ResourceKind.VICTORY_TOKEN, tokens },
            };
            int infamyChange = won ? (int)ConfigFloat("ARENA_INFAMY_WIN", 20) : outcome == ArenaResult.Result.LOSS ? -(int)ConfigFloat("ARENA_INFAMY_LOSS", 10) : 0;

            Account account = AccountOf(fighter.Session);
            lock (m_accountsLock)
            {
                // The ad bonus (granted by AdWatched, Shop.cs) is the battle's currencies again.
                account.AdBonus.Clear();
                foreach (var pair in earned)
                {
                    int before = Held(account, pair.Key);
                    Credit(account, pair.Key, pair.Value, true);
                    if (Held(account, pair.Key) != before)
                        fighter.Rewards[pair.Key] = Held(account, pair.Key) - before;
                    if (pair.Key != ResourceKind.VICTORY_TOKEN && pair.Value > 0)
                        account.AdBonus.Add(new Resource { type = pair.Key, amount = (uint)pair.Value });
                }
                fighter.OldInfamy = account.Infamy;
                account.Infamy = (uint)Math.Max(0, (int)account.Infamy + infamyChange);
                fighter.NewInfamy = account.Infamy;
            }
            // What the battle counts towards elsewhere (Social.cs): leaderboards, achievements, quests.
            string accountId = fighter.Session.Ticket.AccountID;
            AddScore(accountId, Leaderboard.Type.Skulls, fighter.Kills);
            AddScore(accountId, Leaderboard.Type.Trophies, (uint)tokens);
            if (fighter.Kills > 0)
                AddQuestProgress(accountId, "obj_sink_ships", fighter.Kills);
            if (won)
                AddQuestProgress(accountId, "obj_win_battles", 1);
            // Every battle fought, won or not (the client's hub tutorial ends at the first).
            AddAchievementProgress(accountId, "VETERAN", 1);
            Log("#" + fighter.Session.SessionID + " " + outcome + ": " + string.Join(", ", fighter.Rewards.Select(r => r.Key + " +" + r.Value)) + ", infamy " + fighter.OldInfamy + " -> " + fighter.NewInfamy);
        }

        /// <summary>
        /// The player leaves the arena for another map (Hub.cs EnterMap) or a new arena: a boat
        /// left during the fight sinks out of the match.
        /// </summary>
        void LeaveArena(Session session)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null)
                return;
            fighter.Left = true;
            m_fighters.Remove(session);
            Arena arena = fighter.Arena;
            if (!arena.Ended && !fighter.Dead)
            {
                fighter.Dead = true;
                Broadcast(arena, f => new RemoveBoat { object_id = fighter.ObjectId });
            }
        }
    }
}
