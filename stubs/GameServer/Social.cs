// Stand-in for the game's server, written for this project (the real server is not available).
// The player among others: profiles, names, leaderboards, achievements and quests, from the
// accounts' state. Battles add to it through AddScore, AddAchievementProgress and AddQuestProgress.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OceanServer
{
    using Ocean.Proto;
    using MapKind = Ocean.Data.MapType.Type;
    using ResourceKind = Ocean.Data.ResourceType.Type;

    public sealed partial class GameServer
    {
        const int LeaderboardSize = 50;

        void ListenSocial(Session session)
        {
            ListenGuilds(session);
            session.Rtc.AddListener<GetPlayerProfile>(msg => Locked(() => OnGetPlayerProfile(session, msg)));
            session.Rtc.AddListener<CheckUserNameAvailability>(msg => Locked(() => Send(session, new UserNameAvailability { is_available = NameFree(AccountOf(session), msg.user_name) })));
            session.Rtc.AddListener<SetName>(msg => Locked(() => OnSetName(session, msg)));
            session.Rtc.AddListener<OpenLeaderboard>(msg => Locked(() => OnOpenLeaderboard(session, msg)));
            session.Rtc.AddListener<CheckAchievement>(msg => Locked(() => OnCheckAchievement(session, msg)));
            session.Rtc.AddListener<ClaimAchievementReward>(msg => Locked(() => OnClaimAchievementReward(session, msg)));
            session.Rtc.AddListener<ClaimQuestReward>(msg => Locked(() => OnClaimQuestReward(session, msg)));
            session.Rtc.AddListener<RerollDailyQuest>(msg => Locked(() => OnRerollDailyQuest(session, msg)));
        }

        // ----- profile -----

        void OnGetPlayerProfile(Session session, GetPlayerProfile msg)
        {
            Account account = AccountOfUser(msg.user_id);
            if (account == null)
            {
                Send(session, new PlayerProfileGetFailed { user_id = msg.user_id });
                return;
            }
            Guild guild = GuildOf(account);
            var profile = new PlayerProfile
            {
                user_id = account.UserId,
                name = NameOf(account),
                captain_level = m_data.CaptainLevel(account.XP),
                infamy = account.Infamy,
                win_count = Score(account, Leaderboard.Type.Trophies),
                kills = Score(account, Leaderboard.Type.Skulls),
                country = 0,
            };
            foreach (Achievement achievement in account.Achievements.Where(a => a.achieved_tier > 0))
                profile.achievements.Add(new PlayerProfile.Achievement { id = achievement.id, count = achievement.achieved_tier });
            if (guild != null)
            {
                profile.guild_name = guild.Properties.name;
                profile.guild_id = guild.Id;
            }
            Send(session, profile);
        }

        // ----- name -----

        /// <summary>
        /// A name of the allowed length that no other player has.
        /// </summary>
        bool NameFree(Account account, string name)
        {
            return name != null && Fits(name, "PLAYER_NAME_MINLEN", "PLAYER_NAME_MAXLEN")
                && !m_accounts.Values.Any(a => a != account && string.Equals(a.DisplayName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Free in the tutorial; elsewhere it takes one SC_NAME_CHANGE, or its price in HC.
        /// </summary>
        void OnSetName(Session session, SetName msg)
        {
            Account account = AccountOf(session);
            MapRow map = m_data.Map(session.MapId);
            bool free = map != null && map.Type == MapKind.TUTORIAL;
            if (!NameFree(account, msg.name) || (!free && !Pay(account, new[] { new Resource { type = ResourceKind.SC_NAME_CHANGE, amount = 1 } })))
            {
                Log("#" + session.SessionID + " name '" + msg.name + "' refused");
                Send(session, new SetNameResult { success = false });
                return;
            }
            account.DisplayName = msg.name;
            if (!free)
                SendWallet(session, account);
            Send(session, new SetNameResult { success = true });
        }

        // ----- leaderboards -----

        /// <summary>
        /// Points are the infamy; the other leaderboards count what battles add with AddScore.
        /// </summary>
        static uint Score(Account account, Leaderboard.Type type)
        {
            uint score;
            if (type == Leaderboard.Type.Points)
                return account.Infamy;
            return account.Scores.TryGetValue(type, out score) ? score : 0;
        }

        /// <summary>
        /// For the battles (any thread): adds to one of the player's leaderboard scores.
        /// </summary>
        public void AddScore(string accountId, Leaderboard.Type type, uint amount)
        {
            lock (m_accountsLock)
            {
                Account account = FindAccount(accountId);
                if (account != null)
                    account.Scores[type] = Score(account, type) + amount;
            }
        }

        /// <summary>
        /// The players who have played, highest score first.
        /// </summary>
        void OnOpenLeaderboard(Session session, OpenLeaderboard msg)
        {
            var board = new Leaderboard { type = msg.type };
            uint rank = 0;
            foreach (Account account in m_accounts.Values.Where(a => a.UserId != 0).OrderByDescending(a => Score(a, msg.type)).ThenBy(a => a.UserId).Take(LeaderboardSize))
            {
                var entry = new Leaderboard.Entry { rank = ++rank, id = account.UserId, name = NameOf(account), points = Score(account, msg.type), country = 0, captain_level = m_data.CaptainLevel(account.XP) };
                Guild guild = GuildOf(account);
                if (guild != null)
                {
                    entry.guild_id = guild.Address;
                    entry.guild_name = guild.Properties.name;
                    entry.guild_tag = guild.Properties.tag;
                }
                board.entries.Add(entry);
            }
            Send(session, board);
        }

        // ----- achievements -----

        void SendToAll<T>(Account account, T msg) where T : class
        {
            foreach (Session session in SessionsOf(account))
                Send(session, msg);
        }

        /// <summary>
        /// For the battles (any thread): adds to an achievement's progress (by its IDText) and
        /// unlocks the tiers it reaches.
        /// </summary>
        public void AddAchievementProgress(string accountId, string idText, ulong amount)
        {
            RunOnNetwork(() => Locked(() =>
            {
                Account account = FindAccount(accountId);
                AchievementRow row = m_data.Achievements.Data.FirstOrDefault(r => r.IDText == idText);
                Achievement status = row == null || account == null ? null : account.Achievements.FirstOrDefault(a => a.id == row.ID);
                if (status != null)
                    Progress(account, status, status.progress + amount);
            }));
        }

        void Progress(Account account, Achievement status, ulong progress)
        {
            if (progress == status.progress)
                return;
            status.progress = progress;
            SendToAll(account, new AchievementProgress { achievement_id = status.id, progress = progress });
            foreach (AchievementRow tier in m_data.Achievements.Data.Where(r => r.ID == status.id && r.Tier > status.achieved_tier && r.Requirement <= progress).OrderBy(r => r.Tier))
            {
                status.achieved_tier = tier.Tier;
                SendToAll(account, new AchievementUnlocked { id = status.id, tier = tier.Tier });
            }
        }

        /// <summary>
        /// The client asks when it sees a tier reached; the server counts from its own state what it
        /// can (COLLECTOR: the kinds of item the player holds, ships aside, as the client counts).
        /// </summary>
        void OnCheckAchievement(Session session, CheckAchievement msg)
        {
            Account account = AccountOf(session);
            Achievement status = account.Achievements.FirstOrDefault(a => a.id == msg.achievement_id);
            AchievementRow row = m_data.Achievements.Data.FirstOrDefault(r => r.ID == msg.achievement_id);
            if (status == null || row == null)
                return;
            ulong counted = status.progress;
            if (row.IDText == "COLLECTOR")
                counted = (ulong)account.Items.Where(i => i.index >= 0).Select(i => i.type).Distinct().Count();
            Progress(account, status, Math.Max(status.progress, counted));
        }

        /// <summary>
        /// The next unclaimed tier that was reached gives its reward bundle, once.
        /// </summary>
        void OnClaimAchievementReward(Session session, ClaimAchievementReward msg)
        {
            Account account = AccountOf(session);
            Achievement status = account.Achievements.FirstOrDefault(a => a.id == msg.id);
            AchievementRow row = m_data.Achievements.Data.FirstOrDefault(r => r.ID == msg.id && r.Tier == msg.tier);
            BundleRow bundle = row == null ? null : m_data.Bundles.Data.FirstOrDefault(b => b.BundleID == row.Reward);
            if (status == null || bundle == null || msg.tier != status.rewards_claimed + 1 || msg.tier > status.achieved_tier)
            {
                Log("#" + session.SessionID + " achievement " + msg.id + " tier " + msg.tier + " not claimable");
                // The client counted the claim already; the state puts it right.
                var data = new AchievementData();
                data.achievements.AddRange(account.Achievements);
                Send(session, data);
                return;
            }
            status.rewards_claimed = msg.tier;
            var added = new AddInventory();
            GrantBundle(account, bundle, added);
            SendWallet(session, account);
            if (added.items.Count > 0)
                Send(session, added);
        }

        // ----- quests -----

        /// <summary>
        /// The quests table's last quest is the week's; the ones before it are the day's.
        /// </summary>
        Quest WeeklyQuest => m_data.Quests.Data.Last();

        List<Quest> DailyQuests => m_data.Quests.Data.Take(m_data.Quests.Data.Count - 1).ToList();

        /// <summary>
        /// The quests the player holds: the day's, and the week's while it is held.
        /// </summary>
        static IEnumerable<QuestState> QuestsOf(Account account)
        {
            return account.Weekly == null ? account.Dailies : account.Dailies.Concat(new[] { account.Weekly });
        }

        QuestObjective[] ObjectivesOf(QuestState state, out bool lastStep)
        {
            Quest quest = m_data.Quests.Data.FirstOrDefault(q => q.ID == state.quest_type_id);
            lastStep = quest == null || state.step_index + 1 >= quest.Steps.Length;
            QuestStep step = quest == null || state.step_index >= quest.Steps.Length ? null : m_data.QuestSteps.Data.FirstOrDefault(s => s.TextID == quest.Steps[state.step_index]);
            if (step == null || step.Objectives == null)
                return new QuestObjective[0];
            return step.Objectives.Select(o => m_data.QuestObjectives.Data.FirstOrDefault(r => r.TextID == o)).ToArray();
        }

        bool IsComplete(QuestState state)
        {
            bool last;
            QuestObjective[] objectives = ObjectivesOf(state, out last);
            return last && objectives.Select((o, i) => o == null || state.progress[i] >= o.Count).All(done => done);
        }

        /// <summary>
        /// A quest's rewards: its bundle (named by the quest's TextID), one reward per resource and
        /// item.
        /// </summary>
        IEnumerable<Reward> QuestRewards(Quest quest)
        {
            BundleRow bundle = m_data.Bundles.Data.FirstOrDefault(b => b.BundleID == quest.TextID);
            if (bundle == null)
                yield break;
            foreach (var pair in new[] { ResourceKind.HC, ResourceKind.SC_ITEM, ResourceKind.SC_CREW, ResourceKind.VICTORY_TOKEN }.Zip(new[] { bundle.HC, bundle.SC_ITEM, bundle.SC_CREW, bundle.VICTORY_TOKEN }, (k, v) => new { k, v }))
            {
                if (pair.v.HasValue && pair.v.Value > 0)
                    yield return new Reward { resource = new Resource { type = pair.k, amount = (uint)pair.v.Value } };
            }
            foreach (string idText in bundle.Items ?? new string[0])
            {
                BaseItemRow row = StockRow(idText);
                if (row != null)
                    yield return new Reward { item_id = row.ID };
            }
        }

        /// <summary>
        /// For the battles (any thread): counts amount towards the objective (by its TextID) in
        /// each quest, the day's and the week's, whose current step has it. A step whose objectives
        /// are all reached gives way to the next; the last one completes the quest.
        /// </summary>
        public void AddQuestProgress(string accountId, string objective, uint amount)
        {
            RunOnNetwork(() => Locked(() => QuestProgress(FindAccount(accountId), objective, amount)));
        }

        void QuestProgress(Account account, string objective, uint amount)
        {
            if (account == null)
                return;
            foreach (QuestState quest in QuestsOf(account))
            {
                bool last;
                QuestObjective[] objectives = ObjectivesOf(quest, out last);
                int index = Array.FindIndex(objectives, o => o != null && o.TextID == objective);
                if (index < 0 || index >= quest.progress.Count || quest.progress[index] >= objectives[index].Count)
                    continue;
                uint added = Math.Min(amount, objectives[index].Count - quest.progress[index]);
                quest.progress[index] += added;
                SendToAll(account, new QuestProgressed { quest_id = quest.quest_id, objective_index = (uint)index, progress = added });
                if (objectives.Select((o, i) => o == null || quest.progress[i] >= o.Count).Any(done => !done))
                    continue;
                if (last)
                {
                    SendToAll(account, new QuestComplete { quest_id = quest.quest_id });
                    continue;
                }
                ++quest.step_index;
                quest.progress.Clear();
                quest.progress.AddRange(ObjectivesOf(quest, out last).Select(o => 0u));
                foreach (Session session in SessionsOf(account))
                    SendQuests(session, account);
            }
        }

        void SendQuests(Session session, Account account)
        {
            Send(session, QuestStateOf(account, session.Rtc.FrameId(), DateTime.UtcNow));
        }

        /// <summary>
        /// The player's quests as the client holds them, frame being now.
        /// </summary>
        DailyQuestState QuestStateOf(Account account, uint frame, DateTime now)
        {
            var state = new DailyQuestState { weekly = account.Weekly, free_reroll_available = account.FreeReroll, next_quest_frame = FrameAt(frame, now, account.NextQuestAt), next_weekly_quest_frame = FrameAt(frame, now, account.NextWeeklyQuestAt) };
            state.dailies.AddRange(account.Dailies);
            return state;
        }

        void OnClaimQuestReward(Session session, ClaimQuestReward msg)
        {
            Account account = AccountOf(session);
            QuestState quest = QuestsOf(account).FirstOrDefault(q => q.quest_id == msg.quest_id);
            if (quest == null || !IsComplete(quest))
            {
                Log("#" + session.SessionID + " quest " + msg.quest_id + " not claimable");
                // The client took the quest off already; the state puts it back.
                SendQuests(session, account);
                return;
            }
            if (!account.Dailies.Remove(quest))
                account.Weekly = null;
            var added = new AddInventory();
            foreach (Reward reward in quest.reward)
            {
                if (reward.item_idSpecified)
                    added.items.Add(AddToInventory(account, reward.item_id));
                else if (reward.resource != null)
                    Credit(account, reward.resource.type, (int)reward.resource.amount, true);
            }
            SendWallet(session, account);
            if (added.items.Count > 0)
                Send(session, added);
            Send(session, new RemoveQuest { quest_id = quest.quest_id });
        }

        /// <summary>
        /// The free reroll swaps a daily quest for a new one (the next of the day's kinds in the
        /// table).
        /// </summary>
        void OnRerollDailyQuest(Session session, RerollDailyQuest msg)
        {
            Account account = AccountOf(session);
            int index = account.Dailies.FindIndex(q => q.quest_id == msg.quest_id);
            List<Quest> kinds = DailyQuests;
            if (index < 0 || !account.FreeReroll || kinds.Count == 0)
            {
                Log("#" + session.SessionID + " quest " + msg.quest_id + " not rerolled");
                SendQuests(session, account);
                return;
            }
            int kind = kinds.FindIndex(q => q.ID == account.Dailies[index].quest_type_id);
            QuestState fresh = NewQuest(account, kinds[(kind + 1) % kinds.Count]);
            account.Dailies[index] = fresh;
            account.FreeReroll = false;
            Send(session, new NewDailyQuest { daily = fresh });
        }
    }
}
