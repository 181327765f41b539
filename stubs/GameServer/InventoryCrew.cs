// Stand-in for the game's server, written for this project (the real server is not available).
// Crew, talents and the captain: hiring and training crew over time (TrainCrew) or at once for hard
// currency (HurryCrewTraining), picking talents (PickTalent), relearning them over time
// (RespecTalents, HurryRespec), and the captain level the crew's XP gives, with its reward bundle.
// Only one training or relearning runs at a time across the crew, as the client's CrewPanel offers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OceanServer
{
    using Ocean.Proto;
    using ResourceKind = Ocean.Data.ResourceType.Type;

    public sealed partial class GameServer
    {
        /// <summary>
        /// What finishing the crew's due work changed: the captain level before and after, and what
        /// the new captain levels' rewards added.
        /// </summary>
        sealed class CrewProgress
        {
            public bool Finished;
            public uint LevelBefore;
            public uint LevelAfter;
            public readonly List<Item> Items = new List<Item>();
            public bool Slots;
        }

        void ListenCrew(Session session)
        {
            session.Rtc.AddListener<TrainCrew>(msg => OnTrainCrew(session, msg));
            session.Rtc.AddListener<HurryCrewTraining>(msg => OnHurryCrewTraining(session, msg));
            session.Rtc.AddListener<PickTalent>(msg => OnPickTalent(session, msg));
            session.Rtc.AddListener<RespecTalents>(msg => OnRespecTalents(session, msg));
            session.Rtc.AddListener<HurryRespec>(msg => OnHurryRespec(session, msg));
        }

        CrewLevelRow CrewLevel(CrewMember member, uint level)
        {
            CrewRow crew = m_data.Crew.Data.FirstOrDefault(r => r.ID == member.id);
            return crew == null ? null : Rules.CrewLevels.Data.FirstOrDefault(r => r.IDText == crew.IDText && r.Level == level);
        }

        /// <summary>
        /// Ends the trainings and relearnings whose time has come (under the accounts lock): a
        /// trained member gains a level with an unpicked talent slot and gives the captain the
        /// level's XP; each captain level so reached grants its reward bundle.
        /// </summary>
        CrewProgress FinishCrewWork(Account account, DateTime now)
        {
            var progress = new CrewProgress { LevelBefore = m_data.CaptainLevel(account.XP) };
            foreach (var training in account.CrewTrainingEnds.Where(p => p.Value <= now).ToList())
            {
                account.CrewTrainingEnds.Remove(training.Key);
                CrewMember member = account.Crew.FirstOrDefault(m => m.id == training.Key);
                CrewLevelRow row = member == null ? null : CrewLevel(member, member.level + 1);
                if (row == null)
                    continue;
                member.level++;
                member.talents.Add(0);
                member.respec_talents.Add(0);
                account.XP += (uint)row.XP;
                progress.Finished = true;
            }
            foreach (var respec in account.CrewRespecEnds.Where(p => p.Value <= now).ToList())
            {
                account.CrewRespecEnds.Remove(respec.Key);
                CrewMember member = account.Crew.FirstOrDefault(m => m.id == respec.Key);
                if (member == null)
                    continue;
                member.talents.Clear();
                member.talents.AddRange(member.respec_talents);
                progress.Finished = true;
            }
            progress.LevelAfter = m_data.CaptainLevel(account.XP);
            for (uint level = progress.LevelBefore + 1; level <= progress.LevelAfter; ++level)
            {
                CaptainRow captain = m_data.Captain.Data.FirstOrDefault(r => r.LevelID == level);
                BundleRow bundle = captain == null ? null : Rules.Bundles.Data.FirstOrDefault(r => r.BundleID == captain.RewardBundleID);
                if (bundle == null)
                    continue;
                foreach (string id in bundle.Items ?? new string[0])
                {
                    uint type = TypeOfIDText(id);
                    if (type != 0)
                        progress.Items.Add(NewInventoryItem(account, type));
                }
                foreach (var amount in BundleAmounts(bundle))
                    Credit(account, amount.Key, amount.Value, true);
                if (bundle.InventorySlots.GetValueOrDefault() > 0)
                {
                    account.InventorySlots += (uint)bundle.InventorySlots.Value;
                    progress.Slots = true;
                }
            }
            return progress;
        }

        void SendProgress(Session session, Account account, CrewProgress progress)
        {
            if (progress.LevelAfter <= progress.LevelBefore)
                return;
            Send(session, new CaptainLevelUp { level = progress.LevelAfter });
            if (progress.Slots)
                Send(session, new InventorySizeChanged { new_size = account.InventorySlots });
            if (progress.Items.Count > 0)
            {
                var add = new AddInventory();
                add.items.AddRange(progress.Items.Select(ItemToSend));
                Send(session, add);
            }
            SendWallet(session, account);
        }

        /// <summary>
        /// The crew as a session sees it: the end of a training or relearning as that session's
        /// frame.
        /// </summary>
        List<CrewMember> CrewFor(Account account, uint frame, DateTime now)
        {
            var members = new List<CrewMember>();
            foreach (CrewMember member in account.Crew)
            {
                var copy = new CrewMember { id = member.id, level = member.level };
                copy.talents.AddRange(member.talents);
                copy.respec_talents.AddRange(member.respec_talents);
                DateTime end;
                if (account.CrewTrainingEnds.TryGetValue(member.id, out end))
                    copy.training_finishes_at = FrameAt(frame, now, end);
                if (account.CrewRespecEnds.TryGetValue(member.id, out end))
                    copy.respec_finishes_at = FrameAt(frame, now, end);
                members.Add(copy);
            }
            return members;
        }

        /// <summary>
        /// The true crew, for a client that changed it on its own and was refused.
        /// </summary>
        void SendCrew(Session session, Account account)
        {
            var crew = new Crew();
            lock (m_accountsLock)
                crew.members.AddRange(CrewFor(account, session.Rtc.FrameId(), DateTime.UtcNow));
            Send(session, crew);
        }

        /// <summary>
        /// When a training or relearning is due, it is finished and the account's open sessions are
        /// told of a captain level it gives (the client ends the work on its own at that frame).
        /// </summary>
        void FinishCrewWorkAt(Account account, DateTime at)
        {
            TimeSpan wait = at - DateTime.UtcNow;
            Task.Delay(wait > TimeSpan.Zero ? wait : TimeSpan.Zero).ContinueWith(t => RunOnNetwork(() =>
            {
                CrewProgress progress;
                lock (m_accountsLock)
                    progress = FinishCrewWork(account, DateTime.UtcNow);
                foreach (Session session in m_sessions.Values.Where(s => s.Ticket.AccountID == account.AccountID && !s.Ending).ToList())
                    SendProgress(session, account, progress);
            }));
        }

        /// <summary>
        /// Work under way anywhere in the crew: only one training or relearning runs at a time.
        /// </summary>
        static bool CrewBusy(Account account)
        {
            return account.CrewTrainingEnds.Count > 0 || account.CrewRespecEnds.Count > 0;
        }

        /// <summary>
        /// Hires (level 0) or trains a member to the next crew level, at its price, once the
        /// captain level allows it; it ends after the level's training time.
        /// </summary>
        void OnTrainCrew(Session session, TrainCrew msg)
        {
            Account account = AccountOf(session);
            DateTime now = DateTime.UtcNow;
            DateTime? end = null;
            CrewProgress progress;
            lock (m_accountsLock)
            {
                progress = FinishCrewWork(account, now);
                CrewMember member = account.Crew.FirstOrDefault(m => m.id == msg.crew_member_id);
                CrewLevelRow next = member == null ? null : CrewLevel(member, member.level + 1);
                if (next == null || CrewBusy(account) || m_data.CaptainLevel(account.XP) < next.CaptainRequirement)
                    Log("#" + session.SessionID + " TrainCrew " + msg.crew_member_id + " refused: not trainable now");
                else if (PayFor(session, account, next.Currency, next.Price, "TrainCrew"))
                {
                    end = now.AddSeconds(next.TrainingTime);
                    account.CrewTrainingEnds[member.id] = end.Value;
                }
            }
            SendProgress(session, account, progress);
            if (end.HasValue)
            {
                Send(session, new CrewTraining { crew_member_id = msg.crew_member_id, finishes_at = FrameAt(session.Rtc.FrameId(), now, end.Value) });
                FinishCrewWorkAt(account, end.Value);
            }
            else
            {
                SendCrew(session, account);
            }
            SendWallet(session, account);
        }

        /// <summary>
        /// Finishes the running work now, for the hard currency time_to_HC asks for the time left;
        /// refused (the true crew sent) when there is none for that member or it is not paid.
        /// </summary>
        void HurryCrewWork(Session session, uint crewId, Dictionary<uint, DateTime> running, string what)
        {
            Account account = AccountOf(session);
            DateTime now = DateTime.UtcNow;
            CrewProgress progress;
            bool hurried = false;
            lock (m_accountsLock)
            {
                DateTime end;
                if (!running.TryGetValue(crewId, out end))
                    Log("#" + session.SessionID + " " + what + " " + crewId + " refused: nothing under way");
                else if (end <= now || PayFor(session, account, ResourceKind.HC, (int)Math.Ceiling(m_data.HCForTime((int)Math.Ceiling((end - now).TotalSeconds))), what))
                {
                    running[crewId] = now;
                    hurried = true;
                }
                progress = FinishCrewWork(account, now);
            }
            SendProgress(session, account, progress);
            if (!hurried)
                SendCrew(session, account);
            SendWallet(session, account);
        }

        void OnHurryCrewTraining(Session session, HurryCrewTraining msg)
        {
            HurryCrewWork(session, msg.crew_member_id, AccountOf(session).CrewTrainingEnds, "HurryCrewTraining");
        }

        void OnHurryRespec(Session session, HurryRespec msg)
        {
            HurryCrewWork(session, msg.crew_member_id, AccountOf(session).CrewRespecEnds, "HurryRespec");
        }

        /// <summary>
        /// One talent (1-based) of a reached crew level that has none picked yet.
        /// </summary>
        void OnPickTalent(Session session, PickTalent msg)
        {
            Account account = AccountOf(session);
            bool picked = false;
            lock (m_accountsLock)
            {
                FinishCrewWork(account, DateTime.UtcNow);
                CrewMember member = account.Crew.FirstOrDefault(m => m.id == msg.crew_member_id);
                CrewLevelRow row = member == null || msg.level < 1 || msg.level > member.level ? null : CrewLevel(member, msg.level);
                int slot = (int)msg.level - 1;
                if (row == null || msg.talent_index < 1 || msg.talent_index > row.Talents.Length || member.talents[slot] != 0 || account.CrewRespecEnds.ContainsKey(member.id))
                {
                    Log("#" + session.SessionID + " PickTalent " + msg.crew_member_id + "/" + msg.level + "/" + msg.talent_index + " refused");
                }
                else
                {
                    member.talents[slot] = msg.talent_index;
                    member.respec_talents[slot] = msg.talent_index;
                    picked = true;
                }
            }
            if (!picked)
                SendCrew(session, account);
        }

        /// <summary>
        /// Relearns a member's picks: the number of picked levels that change gives the time from
        /// unlearning_cost (minutes); the new picks hold once it ends.
        /// </summary>
        void OnRespecTalents(Session session, RespecTalents msg)
        {
            Account account = AccountOf(session);
            DateTime now = DateTime.UtcNow;
            DateTime? end = null;
            lock (m_accountsLock)
            {
                FinishCrewWork(account, now);
                CrewMember member = account.Crew.FirstOrDefault(m => m.id == msg.crew_member_id);
                bool valid = member != null && msg.talent_indexes.Count == member.level
                    && msg.talent_indexes.Select((index, i) => CrewLevel(member, (uint)i + 1)).Zip(msg.talent_indexes, (row, index) => row != null && index <= row.Talents.Length).All(ok => ok);
                int changed = valid ? member.talents.Where((pick, i) => pick > 0 && pick != msg.talent_indexes[i]).Count() : 0;
                UnlearningRow cost = Rules.Unlearning.Data.FirstOrDefault(r => r.Points == changed);
                if (!valid || changed == 0 || cost == null || CrewBusy(account))
                {
                    Log("#" + session.SessionID + " RespecTalents " + msg.crew_member_id + " refused");
                }
                else
                {
                    member.respec_talents.Clear();
                    member.respec_talents.AddRange(msg.talent_indexes);
                    end = now.AddMinutes(cost.Time);
                    account.CrewRespecEnds[member.id] = end.Value;
                }
            }
            if (end.HasValue)
            {
                Send(session, new TalentsRespeccing { crew_member_id = msg.crew_member_id, finishes_at = FrameAt(session.Rtc.FrameId(), now, end.Value) });
                FinishCrewWorkAt(account, end.Value);
            }
            else
            {
                SendCrew(session, account);
            }
        }
    }
}
