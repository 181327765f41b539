// Stand-in for the game's server, written for this project (the real server is not available).
// Maps and the hub: Self and LoadMap when a session enters a map (a new player enters the tutorial
// first), the player's state and ShowMap once the client says the map is loaded (MapReady), travel
// between maps (MapTravel, LeaveMatch), and quitting.
using System;
using System.Linq;

namespace OceanServer
{
    using Ocean.Proto;

    public sealed partial class GameServer
    {
        const int FramesPerSecond = 30;

        void ListenHub(Session session)
        {
            session.Rtc.AddListener<MapReady>(msg => OnMapReady(session));
            session.Rtc.AddListener<MapTravel>(msg => OnMapTravel(session, msg));
            session.Rtc.AddListener<LeaveMatch>(msg => OnLeaveMatch(session));
            session.Rtc.AddListener<Quit>(msg => Drop(session, "the client quit"));
        }

        Account AccountOf(Session session)
        {
            lock (m_accountsLock)
                return FindAccount(session.Ticket.AccountID);
        }

        Self MakeSelf(Session session, Account account)
        {
            // The server's instance clock is the session's own clock, so the origin never moves.
            var self = new Self { client_id = session.ClientId, clock_offset = 0, infamy = account.Infamy, xp = account.XP, team = ArenaTeam(session), country = 0 };
            if (account.DisplayName != null)
                self.username = account.DisplayName;
            else if (FighterOf(session) != null)
                self.username = FighterOf(session).Name; // in an arena: the name its ArenaInfo shows
            return self;
        }

        /// <summary>
        /// A new map instance: Self (the instance), then LoadMap; the rest waits for MapReady. The
        /// tutorial map is a tutorial of the player's own, and a new player (no name chosen yet)
        /// goes there instead of the hub.
        /// </summary>
        void EnterMap(Session session, uint mapId)
        {
            LeaveArena(session);
            Account account = AccountOf(session);
            MapRow map = m_data.Map(mapId);
            MapRow tutorial = m_data.Maps.Data.FirstOrDefault(r => r.Type == Ocean.Data.MapType.Type.TUTORIAL);
            bool named;
            lock (m_accountsLock)
                named = account.DisplayName != null;
            if (tutorial != null && (map == tutorial || (map.Type == Ocean.Data.MapType.Type.HUB && !named)))
            {
                StartTutorial(session, tutorial);
                return;
            }
            session.MapId = mapId;
            session.MapShown = false;
            Send(session, MakeSelf(session, account));
            Send(session, new LoadMap { map_id = mapId, self_client_id = session.ClientId, wave_amplitude_mul = 1.0f, wave_amplitude_add = 0.0f });
        }

        /// <summary>
        /// The client has loaded the map's scene: Self again for the scene's own listeners, the
        /// player's state on a hub map, then ShowMap.
        /// </summary>
        void OnMapReady(Session session)
        {
            if (session.MapShown)
                return;
            Account account = AccountOf(session);
            MapRow map = m_data.Map(session.MapId);
            Send(session, MakeSelf(session, account));
            if (map != null && map.Type == Ocean.Data.MapType.Type.HUB)
                SendState(session, account);
            else
                SendBattleMap(session);
            Send(session, new ShowMap());
            session.MapShown = true;
        }

        void OnMapTravel(Session session, MapTravel msg)
        {
            if (m_data.Map(msg.map_id) == null)
            {
                Log("#" + session.SessionID + " no map " + msg.map_id + " to travel to");
                return;
            }
            LeaveQueue(session);
            EnterMap(session, msg.map_id);
        }

        /// <summary>
        /// Leaving a match or the tutorial leads back to the hub (into the tutorial again while
        /// the player has no name).
        /// </summary>
        void OnLeaveMatch(Session session)
        {
            if (session.MapId == m_data.Hub.ID)
            {
                Log("#" + session.SessionID + " is in the hub already");
                return;
            }
            EnterMap(session, m_data.Hub.ID);
        }

        /// <summary>
        /// Everything the hub's controllers read before ShowMap, from the account's state.
        /// </summary>
        void SendState(Session session, Account account)
        {
            var resources = new Resources();
            var crew = new Crew();
            var inventory = new Inventory();
            var achievements = new AchievementData();
            DailyQuestState quests;
            NewWeeklyQuest weekly = null;
            Shop shop;
            uint infamy, level;
            int activeShip;
            uint frame = session.Rtc.FrameId();
            DateTime now = DateTime.UtcNow;
            lock (m_accountsLock)
            {
                FinishCrewWork(account, now);
                foreach (var pair in account.Resources.OrderBy(p => p.Key))
                {
                    resources.types.Add(pair.Key);
                    resources.values.Add(pair.Value);
                }
                infamy = account.Infamy;
                level = m_data.CaptainLevel(account.XP);
                crew.members.AddRange(CrewFor(account, frame, now));
                inventory.items.AddRange(account.Items.Select(ItemToSend));
                inventory.slots = account.InventorySlots;
                activeShip = account.ActiveShip;
                achievements.achievements.AddRange(account.Achievements);

                if (now >= account.NextQuestAt)
                {
                    account.FreeReroll = true;
                    account.NextQuestAt = now + DailyQuestPeriod;
                }
                quests = QuestStateOf(account, frame, now);
                // The week's time has come: a new week's quest replaces the one held.
                if (now >= account.NextWeeklyQuestAt)
                {
                    account.NextWeeklyQuestAt = now + WeeklyQuestPeriod;
                    account.Weekly = NewQuest(account, WeeklyQuest);
                    weekly = new NewWeeklyQuest { weekly = account.Weekly, next_weekly_quest_frame = FrameAt(frame, now, account.NextWeeklyQuestAt) };
                }

                if (now >= account.ShopExpiresAt)
                    NewShop(account, now);
                shop = account.Shop;
                shop.expiration_time = FrameAt(frame, now, account.ShopExpiresAt);
            }

            Send(session, resources);
            Send(session, new Infamy { value = infamy });
            Send(session, new CaptainLevel { level = level });
            Send(session, crew);
            Send(session, inventory);
            Send(session, new ActiveShip { index = activeShip });
            Send(session, achievements);
            Send(session, quests);
            if (weekly != null)
                Send(session, weekly);
            Send(session, shop);
            SendOffers(session, account);
            SendGroups(session, account);
        }

        /// <summary>
        /// The session frame at which the wall-clock time at comes, frame being now.
        /// </summary>
        static uint FrameAt(uint frame, DateTime now, DateTime at)
        {
            double seconds = Math.Max(0.0, (at - now).TotalSeconds);
            return frame + (uint)(seconds * FramesPerSecond);
        }
    }
}
