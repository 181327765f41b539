// Stand-in for the game's server, written for this project (the real server is not available).
// Guilds and chat: the guilds with their members, invitations and join requests, the messages of
// every chat channel (the global chat, a guild, a player's inbox), and the answers to the group
// requests: GroupMembership to whoever joins, a GroupMessage to every member for each change,
// LeftGroup to whoever leaves, GroupError for what the player may not do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace OceanServer
{
    using Ocean.Proto;
    using Group = Ocean.Data.Group;
    using GroupFlags = Ocean.Data.Group.GroupFlags;
    using MemberFlags = Ocean.Data.Group.MemberFlags;
    using ResourceKind = Ocean.Data.ResourceType.Type;

    public sealed partial class GameServer
    {
        /// <summary>
        /// Members a guild holds; the tables give no number for it.
        /// </summary>
        const int GuildCapacity = 30;
        const int GuildSearchLimit = 20;

        sealed class Guild
        {
            public uint Id;
            public Group.Properties Properties;
            /// <summary>
            /// Member flags by account id.
            /// </summary>
            public readonly Dictionary<string, MemberFlags> Members = new Dictionary<string, MemberFlags>();
            public readonly List<string> Invites = new List<string>();
            public readonly List<string> JoinRequests = new List<string>();

            public ulong Address
            {
                get { return new GroupAddress(Group.Type.Guild, Id).Repr; }
            }
        }

        // Network thread, under m_accountsLock.
        readonly Dictionary<uint, Guild> m_guilds = new Dictionary<uint, Guild>();
        uint m_nextGuildId = 1;
        /// <summary>
        /// Account ids by every user id given to them.
        /// </summary>
        readonly Dictionary<uint, string> m_users = new Dictionary<uint, string>();
        /// <summary>
        /// The messages of each channel by its address; a message's sequence is its place (from 1).
        /// </summary>
        readonly Dictionary<ulong, List<GroupMessage>> m_channels = new Dictionary<ulong, List<GroupMessage>>();

        void ListenGuilds(Session session)
        {
            TakeUserId(session);
            session.Rtc.AddListener<CheckGuildNameAvailability>(msg => Locked(() => OnCheckGuildName(session, msg)));
            session.Rtc.AddListener<GuildCreate>(msg => Locked(() => OnGuildCreate(session, msg)));
            session.Rtc.AddListener<GuildSearch>(msg => Locked(() => OnGuildSearch(session, msg)));
            session.Rtc.AddListener<GetGuildInfo>(msg => Locked(() => OnGetGuildInfo(session, msg)));
            session.Rtc.AddListener<JoinGroup>(msg => Locked(() => OnJoinGroup(session, msg)));
            session.Rtc.AddListener<LeaveGroup>(msg => Locked(() => OnLeaveGroup(session, msg)));
            session.Rtc.AddListener<KickFromGroup>(msg => Locked(() => OnKickFromGroup(session, msg)));
            session.Rtc.AddListener<InviteToGroup>(msg => Locked(() => OnInviteToGroup(session, msg)));
            session.Rtc.AddListener<CancelGuildInvite>(msg => Locked(() => OnWithdraw(session, msg.user, false)));
            session.Rtc.AddListener<DenyJoinRequest>(msg => Locked(() => OnWithdraw(session, msg.user, true)));
            session.Rtc.AddListener<RefuseInviteOrRetractJoinRequest>(msg => Locked(() => OnRefuseOrRetract(session, msg)));
            session.Rtc.AddListener<SetGuildProperties>(msg => Locked(() => OnSetGuildProperties(session, msg)));
            session.Rtc.AddListener<Chat>(msg => Locked(() => OnChat(session, msg)));
            session.Rtc.AddListener<DownloadMessages>(msg => Locked(() => OnDownloadMessages(session, msg)));
        }

        void Locked(Action work)
        {
            lock (m_accountsLock)
                work();
        }

        // ----- who is who -----

        /// <summary>
        /// A session's client id is its player's user id from then on; the ids of earlier sessions
        /// still name the player.
        /// </summary>
        void TakeUserId(Session session)
        {
            lock (m_accountsLock)
            {
                Account account = FindAccount(session.Ticket.AccountID);
                if (account == null)
                    return;
                account.UserId = session.ClientId;
                m_users[session.ClientId] = account.AccountID;
            }
        }

        Account AccountOfUser(uint userId)
        {
            string accountId;
            return m_users.TryGetValue(userId, out accountId) ? FindAccount(accountId) : null;
        }

        static string NameOf(Account account)
        {
            return account.DisplayName ?? "Captain " + account.UserId;
        }

        static ulong UserAddress(Account account)
        {
            return new GroupAddress(Group.Type.Client, account.UserId).Repr;
        }

        IEnumerable<Session> SessionsOf(Account account)
        {
            return m_sessions.Values.Where(s => !s.Ending && s.Ticket.AccountID == account.AccountID).ToList();
        }

        Guild GuildOf(Account account)
        {
            return m_guilds.Values.FirstOrDefault(g => g.Members.ContainsKey(account.AccountID));
        }

        Guild GuildAt(ulong address)
        {
            GroupAddress at = GroupAddress.FromRepr(address);
            Guild guild;
            return at.Type == Group.Type.Guild && m_guilds.TryGetValue(at.Id, out guild) ? guild : null;
        }

        static int Rank(MemberFlags flags)
        {
            return (flags & MemberFlags.MEMBER_LEADER) != 0 ? 2 : (flags & MemberFlags.MEMBER_OFFICER) != 0 ? 1 : 0;
        }

        MemberInfo Member(Account account, MemberFlags flags)
        {
            return new MemberInfo { id = account.UserId, name = NameOf(account), flags = flags, infamy = account.Infamy, country = 0, captain_level = m_data.CaptainLevel(account.XP) };
        }

        static Group.Properties Copy(Group.Properties p)
        {
            return new Group.Properties { name = p.name, tag = p.tag, description = p.description, flags = p.flags };
        }

        GroupInfo Info(Guild guild)
        {
            var info = new GroupInfo
            {
                Group = guild.Address,
                properties = Copy(guild.Properties),
                capacity = GuildCapacity,
                latest_message_sequence = (uint)ChannelLog(guild.Address).Count,
                total_invites = (uint)guild.Invites.Count,
                total_join_requests = (uint)guild.JoinRequests.Count,
            };
            foreach (var member in guild.Members)
                info.members.Add(Member(FindAccount(member.Key), member.Value));
            info.invites.AddRange(guild.Invites.Select(id => Member(FindAccount(id), MemberFlags.MEMBER_NONE)));
            info.join_requests.AddRange(guild.JoinRequests.Select(id => Member(FindAccount(id), MemberFlags.MEMBER_NONE)));
            info.rating = (uint)info.members.Sum(m => (long)m.infamy);
            return info;
        }

        void Refuse(Session session, GroupError.Code code, string why)
        {
            Log("#" + session.SessionID + " group action refused: " + why);
            Send(session, new GroupError { error = code });
        }

        // ----- messages -----

        List<GroupMessage> ChannelLog(ulong address)
        {
            List<GroupMessage> channel;
            if (!m_channels.TryGetValue(address, out channel))
                m_channels[address] = channel = new List<GroupMessage>();
            return channel;
        }

        /// <summary>
        /// Puts a message in its channel with the next sequence, sent by from, and hands it to
        /// every session of the recipients.
        /// </summary>
        void Post(ulong address, Account from, GroupMessage msg, IEnumerable<Account> recipients)
        {
            List<GroupMessage> channel = ChannelLog(address);
            msg.Group = address;
            msg.sender = UserAddress(from);
            msg.sender_name = NameOf(from);
            msg.sequence = (uint)channel.Count + 1;
            msg.timestamp_utc = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            channel.Add(msg);
            foreach (Account recipient in recipients.ToList())
                foreach (Session session in SessionsOf(recipient))
                    Send(session, msg);
        }

        void PostToGuild(Guild guild, Account from, GroupMessage msg)
        {
            Post(guild.Address, from, msg, guild.Members.Keys.Select(FindAccount));
        }

        void SendMembership(Account account, Guild guild)
        {
            var membership = new GroupMembership { info = Info(guild) };
            foreach (Session session in SessionsOf(account))
                Send(session, membership);
        }

        /// <summary>
        /// What a player entering the hub reads of its groups: its guild, and the invitations and
        /// join requests standing.
        /// </summary>
        void SendGroups(Session session, Account account)
        {
            lock (m_accountsLock)
            {
                Guild guild = GuildOf(account);
                if (guild != null)
                    Send(session, new GroupMembership { info = Info(guild) });
                var requests = new StandingGroupRequests();
                foreach (Guild other in m_guilds.Values)
                {
                    if (other.Invites.Contains(account.AccountID))
                        requests.received_invites.Add(new StandingGroupRequests.Request { Group = other.Address, properties = Copy(other.Properties) });
                    if (other.JoinRequests.Contains(account.AccountID))
                        requests.sent_join_requests.Add(new StandingGroupRequests.Request { Group = other.Address, properties = Copy(other.Properties) });
                }
                Send(session, requests);
            }
        }

        // ----- founding -----

        bool Fits(string text, string min, string max)
        {
            return text.Length >= m_data.ConfigInt(min, 0) && text.Length <= m_data.ConfigInt(max, int.MaxValue);
        }

        bool GuildNameFree(string name)
        {
            return Fits(name, "GUILD_NAME_MINLEN", "GUILD_NAME_MAXLEN") && !m_guilds.Values.Any(g => string.Equals(g.Properties.name, name, StringComparison.OrdinalIgnoreCase));
        }

        bool GuildTagFree(string tag)
        {
            ConfigRow validator = m_data.Config.Data.FirstOrDefault(r => r.Key == "GUILD_TAG_VALIDATOR");
            return Fits(tag, "GUILD_TAG_MINLEN", "GUILD_TAG_MAXLEN")
                && (validator == null || Regex.IsMatch(tag, validator.StringVal ?? ""))
                && !m_guilds.Values.Any(g => string.Equals(g.Properties.tag, tag, StringComparison.OrdinalIgnoreCase));
        }

        void OnCheckGuildName(Session session, CheckGuildNameAvailability msg)
        {
            var answer = new GuildNameAvailability();
            if (msg.guild_nameSpecified)
                answer.guild_name_available = GuildNameFree(msg.guild_name);
            if (msg.guild_tagSpecified)
                answer.guild_tag_available = GuildTagFree(msg.guild_tag);
            if (msg.guild_descriptionSpecified)
                answer.guild_description_available = Fits(msg.guild_description, "GUILD_DESC_MINLEN", "GUILD_DESC_MAXLEN");
            Send(session, answer);
        }

        /// <summary>
        /// A new guild led by the player, for the founding fee (in SC_ITEM, as the dialog prices it).
        /// </summary>
        void OnGuildCreate(Session session, GuildCreate msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Group.Properties asked = msg.properties ?? new Group.Properties();
            if (GuildOf(account) != null)
            {
                Refuse(session, GroupError.Code.JOIN_REDUNDANT, "already in a guild");
                return;
            }
            if (!GuildNameFree(asked.name) || !GuildTagFree(asked.tag))
            {
                Refuse(session, GroupError.Code.NAME_TAKEN, "name or tag taken or not valid");
                return;
            }
            if (!Fits(asked.description, "GUILD_DESC_MINLEN", "GUILD_DESC_MAXLEN"))
            {
                Refuse(session, GroupError.Code.INVALID, "description length");
                return;
            }
            if (!Pay(account, new[] { new Resource { type = ResourceKind.SC_ITEM, amount = (uint)m_data.ConfigInt("GUILD_FOUNDING_FEE", 0) } }))
            {
                Refuse(session, GroupError.Code.INSUFFICIENT_CURRENCY, "founding fee");
                return;
            }
            var guild = new Guild { Id = m_nextGuildId++ };
            guild.Properties = new Group.Properties { name = asked.name, tag = asked.tag, description = asked.description, flags = asked.flags & (GroupFlags.GROUP_INVITEONLY | GroupFlags.GROUP_BYREQUEST) };
            guild.Members[account.AccountID] = MemberFlags.MEMBER_LEADER;
            m_guilds[guild.Id] = guild;
            Log("guild " + guild.Id + " '" + asked.name + "' founded by " + account.AccountID);
            SendWallet(session, account);
            SendMembership(account, guild);
        }

        // ----- finding -----

        void OnGuildSearch(Session session, GuildSearch msg)
        {
            string part = msg.partial_name ?? "";
            var results = new GuildSearchResults { status = GuildSearchResults.SearchStatus.Comprehensive };
            foreach (Guild guild in m_guilds.Values
                .Where(g => g.Properties.name.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0 || g.Properties.tag.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderByDescending(g => g.Members.Count).ThenBy(g => g.Id).Take(GuildSearchLimit))
            {
                GroupInfo info = Info(guild);
                results.guilds.Add(new GuildSearchResults.Guild { address = guild.Address, properties = info.properties, member_count = (uint)guild.Members.Count, capacity = GuildCapacity, rating = info.rating });
            }
            Send(session, results);
        }

        void OnGetGuildInfo(Session session, GetGuildInfo msg)
        {
            Guild guild = GuildAt(msg.Group);
            if (guild == null)
                Refuse(session, GroupError.Code.GROUP, "no guild " + GroupAddress.FromRepr(msg.Group));
            else
                Send(session, Info(guild));
        }

        // ----- joining and leaving -----

        /// <summary>
        /// With an invitation the player joins; without one it pays the joining fee (in HC, as the
        /// dialog prices it) and joins an open guild or asks to join one that approves requests.
        /// </summary>
        void OnJoinGroup(Session session, JoinGroup msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = GuildAt(msg.Group);
            if (guild == null)
            {
                Refuse(session, GroupError.Code.GROUP, "no guild " + GroupAddress.FromRepr(msg.Group));
                return;
            }
            if (GuildOf(account) != null || guild.JoinRequests.Contains(account.AccountID))
            {
                Refuse(session, GroupError.Code.JOIN_REDUNDANT, "already in a guild or asking");
                return;
            }
            bool invited = guild.Invites.Contains(account.AccountID);
            if (!invited && (guild.Properties.flags & GroupFlags.GROUP_INVITEONLY) != 0)
            {
                Refuse(session, GroupError.Code.PERMISSION, "guild " + guild.Id + " takes invited players only");
                return;
            }
            if (guild.Members.Count >= GuildCapacity)
            {
                Refuse(session, GroupError.Code.SPOTLIMIT, "guild " + guild.Id + " is full");
                return;
            }
            if (!invited)
            {
                if (!Pay(account, new[] { new Resource { type = ResourceKind.HC, amount = (uint)m_data.ConfigInt("GUILD_JOINING_FEE", 0) } }))
                {
                    Refuse(session, GroupError.Code.INSUFFICIENT_CURRENCY, "joining fee");
                    return;
                }
                SendWallet(session, account);
                if ((guild.Properties.flags & GroupFlags.GROUP_BYREQUEST) != 0)
                {
                    guild.JoinRequests.Add(account.AccountID);
                    PostToGuild(guild, account, new GroupMessage { join = new GroupMessage.JoinParams { joiner = account.UserId, Group = guild.Address, group_properties = Copy(guild.Properties), is_request = true, member_info = Member(account, MemberFlags.MEMBER_NONE) } });
                    return;
                }
            }
            guild.Invites.Remove(account.AccountID);
            PostToGuild(guild, account, new GroupMessage { join = new GroupMessage.JoinParams { joiner = account.UserId, Group = guild.Address, group_properties = Copy(guild.Properties), is_request = false, member_info = Member(account, MemberFlags.MEMBER_NONE) } });
            Admit(guild, account);
        }

        void Admit(Guild guild, Account account)
        {
            guild.Members[account.AccountID] = MemberFlags.MEMBER_NONE;
            foreach (Guild other in m_guilds.Values)
            {
                other.Invites.Remove(account.AccountID);
                other.JoinRequests.Remove(account.AccountID);
            }
            SendMembership(account, guild);
        }

        /// <summary>
        /// The leader leaves only as the last member, which ends the guild.
        /// </summary>
        void OnLeaveGroup(Session session, LeaveGroup msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = msg.group_type == Group.Type.Guild ? GuildOf(account) : null;
            if (guild == null)
            {
                Refuse(session, GroupError.Code.GROUP, "not in a " + msg.group_type);
                return;
            }
            if (Rank(guild.Members[account.AccountID]) == 2 && guild.Members.Count > 1)
            {
                Refuse(session, GroupError.Code.PERMISSION, "the leader leaves last");
                return;
            }
            PostToGuild(guild, account, new GroupMessage { leave = new GroupMessage.LeaveParams { Group = guild.Address, leaver_name = NameOf(account) } });
            Remove(guild, account);
        }

        void OnKickFromGroup(Session session, KickFromGroup msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = msg.group_type == Group.Type.Guild ? GuildOf(account) : null;
            Account kicked = AccountOfUser(msg.user);
            if (guild == null || kicked == null || !guild.Members.ContainsKey(kicked.AccountID))
            {
                Refuse(session, GroupError.Code.GROUP, "no such member " + msg.user);
                return;
            }
            if (Rank(guild.Members[account.AccountID]) <= Rank(guild.Members[kicked.AccountID]))
            {
                Refuse(session, GroupError.Code.PERMISSION, "rank too low to kick " + msg.user);
                return;
            }
            // Named as the kicker named it: the member lists the clients hold may still carry an
            // earlier session's id.
            PostToGuild(guild, account, new GroupMessage { kick = new GroupMessage.KickParams { kicked = msg.user, Group = guild.Address, kicked_name = NameOf(kicked) } });
            Remove(guild, kicked);
        }

        void Remove(Guild guild, Account account)
        {
            guild.Members.Remove(account.AccountID);
            foreach (Session session in SessionsOf(account))
                Send(session, new LeftGroup { Group = guild.Address });
            if (guild.Members.Count == 0)
            {
                m_guilds.Remove(guild.Id);
                m_channels.Remove(guild.Address);
                Log("guild " + guild.Id + " ended");
            }
        }

        // ----- invitations and requests -----

        /// <summary>
        /// Invites a player, or approves its join request. Any member invites to an open guild,
        /// officers and the leader to the others.
        /// </summary>
        void OnInviteToGroup(Session session, InviteToGroup msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = msg.group_type == Group.Type.Guild ? GuildOf(account) : null;
            Account invitee = AccountOfUser(msg.user);
            if (guild == null || invitee == null)
            {
                Refuse(session, GroupError.Code.GROUP, "no guild or no player " + msg.user);
                return;
            }
            bool open = (guild.Properties.flags & (GroupFlags.GROUP_INVITEONLY | GroupFlags.GROUP_BYREQUEST)) == 0;
            if (!open && Rank(guild.Members[account.AccountID]) == 0)
            {
                Refuse(session, GroupError.Code.PERMISSION, "only officers invite to guild " + guild.Id);
                return;
            }
            if (guild.Members.ContainsKey(invitee.AccountID) || guild.Invites.Contains(invitee.AccountID))
            {
                Refuse(session, GroupError.Code.INVITE_REDUNDANT, "already a member or invited");
                return;
            }
            bool approval = guild.JoinRequests.Contains(invitee.AccountID);
            if (approval && (GuildOf(invitee) != null || guild.Members.Count >= GuildCapacity))
            {
                Refuse(session, GroupError.Code.SPOTLIMIT, "the request can no longer be approved");
                return;
            }
            var invite = new GroupMessage.InviteParams { invitee = invitee.UserId, invitee_name = NameOf(invitee), Group = guild.Address, group_properties = Copy(guild.Properties), is_approval = approval, member_info = Member(invitee, MemberFlags.MEMBER_NONE) };
            PostToGuild(guild, account, new GroupMessage { invite = invite });
            if (approval)
            {
                Admit(guild, invitee);
                return;
            }
            guild.Invites.Add(invitee.AccountID);
            // The invitation itself goes to the invitee's inbox.
            var letter = new GroupMessage.InviteParams { invitee = invitee.UserId, invitee_name = NameOf(invitee), Group = guild.Address, group_properties = Copy(guild.Properties), is_approval = false };
            Post(UserAddress(invitee), account, new GroupMessage { invite = letter }, new[] { invitee });
        }

        /// <summary>
        /// An officer takes back an invitation (CancelGuildInvite) or turns down a join request
        /// (DenyJoinRequest).
        /// </summary>
        void OnWithdraw(Session session, uint user, bool request)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = GuildOf(account);
            Account other = AccountOfUser(user);
            List<string> list = guild == null ? null : request ? guild.JoinRequests : guild.Invites;
            if (list == null || other == null || !list.Contains(other.AccountID))
            {
                Refuse(session, GroupError.Code.GROUP, "no " + (request ? "join request from " : "invitation for ") + user);
                return;
            }
            if (Rank(guild.Members[account.AccountID]) == 0)
            {
                Refuse(session, GroupError.Code.PERMISSION, "only officers withdraw");
                return;
            }
            list.Remove(other.AccountID);
            PostToGuild(guild, account, new GroupMessage { deny = new GroupMessage.DenyParams { joiner = user, denied_group = guild.Address, denied_name = NameOf(other) } });
        }

        /// <summary>
        /// The player turns down an invitation (the guild sees a denial) or takes back its join
        /// request (the guild sees it leave the requests).
        /// </summary>
        void OnRefuseOrRetract(Session session, RefuseInviteOrRetractJoinRequest msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = GuildAt(msg.Group);
            if (guild != null && guild.Invites.Remove(account.AccountID))
                PostToGuild(guild, account, new GroupMessage { deny = new GroupMessage.DenyParams { joiner = account.UserId, denied_group = guild.Address, denied_name = NameOf(account) } });
            else if (guild != null && guild.JoinRequests.Remove(account.AccountID))
                PostToGuild(guild, account, new GroupMessage { leave = new GroupMessage.LeaveParams { Group = guild.Address, leaver_name = NameOf(account) } });
            else
                Refuse(session, GroupError.Code.GROUP, "nothing standing with " + GroupAddress.FromRepr(msg.Group));
        }

        /// <summary>
        /// Officers and the leader change the description and the joining policy.
        /// </summary>
        void OnSetGuildProperties(Session session, SetGuildProperties msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            Guild guild = GuildOf(account);
            Group.Properties asked = msg.properties ?? new Group.Properties();
            if (guild == null || Rank(guild.Members[account.AccountID]) == 0)
            {
                Refuse(session, GroupError.Code.PERMISSION, "not an officer of a guild");
                return;
            }
            if (asked.descriptionSpecified && !Fits(asked.description, "GUILD_DESC_MINLEN", "GUILD_DESC_MAXLEN"))
            {
                Refuse(session, GroupError.Code.INVALID, "description length");
                return;
            }
            var changed = new Group.Properties();
            if (asked.descriptionSpecified)
                guild.Properties.description = changed.description = asked.description;
            if (asked.flagsSpecified)
                guild.Properties.flags = changed.flags = asked.flags & (GroupFlags.GROUP_INVITEONLY | GroupFlags.GROUP_BYREQUEST);
            PostToGuild(guild, account, new GroupMessage { props = changed });
        }

        // ----- chat -----

        /// <summary>
        /// A chat line goes to everyone on the global chat (address 0), to the members of the
        /// sender's guild, or to a player's inbox.
        /// </summary>
        void OnChat(Session session, Chat msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            if (string.IsNullOrEmpty(msg.message))
                return;
            GroupAddress to = GroupAddress.FromRepr(msg.Group);
            IEnumerable<Account> recipients;
            if (msg.Group == 0)
            {
                recipients = m_sessions.Values.Select(s => FindAccount(s.Ticket.AccountID)).Where(a => a != null).Distinct();
            }
            else if (to.Type == Group.Type.Guild && GuildAt(msg.Group) != null && GuildAt(msg.Group).Members.ContainsKey(account.AccountID))
            {
                recipients = GuildAt(msg.Group).Members.Keys.Select(FindAccount);
            }
            else if (to.Type == Group.Type.Client && AccountOfUser(to.Id) != null)
            {
                recipients = new[] { AccountOfUser(to.Id) };
            }
            else
            {
                Refuse(session, GroupError.Code.PERMISSION, "no chat to " + to);
                return;
            }
            Post(msg.Group, account, new GroupMessage { chat = new GroupMessage.ChatParams { text = msg.message }, allow_rich_text = false }, recipients);
        }

        bool MayRead(Account account, ulong address)
        {
            GroupAddress at = GroupAddress.FromRepr(address);
            if (address == 0)
                return true;
            if (at.Type == Group.Type.Guild)
                return GuildAt(address) != null && GuildAt(address).Members.ContainsKey(account.AccountID);
            return at.Type == Group.Type.Client && at.Id == account.UserId;
        }

        /// <summary>
        /// The stored messages with sequences in [begin, end), marked historical.
        /// </summary>
        void OnDownloadMessages(Session session, DownloadMessages msg)
        {
            Account account = FindAccount(session.Ticket.AccountID);
            if (!MayRead(account, msg.address))
            {
                Refuse(session, GroupError.Code.PERMISSION, "may not read " + GroupAddress.FromRepr(msg.address));
                return;
            }
            foreach (GroupMessage stored in ChannelLog(msg.address).Where(m => m.sequence >= msg.begin && m.sequence < msg.end))
            {
                // Send serialises at once, so the stored message is marked only while it is sent.
                stored.historical = true;
                Send(session, stored);
                stored.historical = false;
            }
        }
    }
}
