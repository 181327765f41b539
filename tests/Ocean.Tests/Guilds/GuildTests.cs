using System.Linq;
using Ocean.Proto;
using UnityEngine;
using Xunit;
using static Ocean.Tests.Guilds.Harbour;
using Group = Ocean.Data.Group;
using ResourceKind = Ocean.Data.ResourceType.Type;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// The guild and chat jobs started by the handlers their buttons call, in the hub of the
    /// program, with other players on the same server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class GuildTests
    {
        static GuildCreate Founding(string name, string tag, Group.GroupFlags flags = Group.GroupFlags.GROUP_NONE)
        {
            return new GuildCreate { properties = new Group.Properties { name = name, tag = tag, description = "", flags = flags } };
        }

        /// <summary>
        /// Another player with a guild of its own; the address of the guild.
        /// </summary>
        static ulong OthersGuild(Harbour harbour, Server.GameServerTests.Player other, Group.GroupFlags flags = Group.GroupFlags.GROUP_NONE)
        {
            Send(other, Founding("Corsairs", "CRS", flags));
            Assert.True(harbour.Until(() => other.Has<GroupMembership>()));
            return other.Got.OfType<GroupMembership>().Last().info.Group;
        }

        [Fact]
        public void CreatingAGuildChecksTheNamesPaysTheFeeAndLeadsToTheNewGuild()
        {
            using var harbour = new Harbour();
            var dialog = Build<CreateGuildDialog>();
            dialog.m_name.text = "Corsairs";
            dialog.OnNameChanged();
            dialog.m_tag.text = "CRS";
            dialog.OnTagChanged();
            dialog.m_description.text = "Sea dogs";
            dialog.OnDescriptionChanged();
            Assert.True(harbour.Until(() => dialog.m_create.interactable));
            int coins = OceanResources.Get(ResourceKind.SC_ITEM);

            dialog.CreateGuild();

            Assert.True(harbour.Until(() => Groups.GuildInfo != null));
            Assert.Equal("Corsairs", Groups.GuildInfo.properties.name);
            Assert.Equal(Group.MemberFlags.MEMBER_LEADER, Groups.GuildInfo.members.Single(m => m.id == Me).flags);
            harbour.Until(() => OceanResources.Get(ResourceKind.SC_ITEM) != coins);
            Assert.Equal(coins - 1000, OceanResources.Get(ResourceKind.SC_ITEM));
            Assert.True(harbour.Until(() => DialogManager.Instance.HasDialog(DialogAssets.Instance.ViewGuildDialog)));
        }

        [Fact]
        public void AFoundGuildIsViewedAndJoinedForTheJoiningFee()
        {
            using var harbour = new Harbour();
            var other = harbour.Other(out uint otherId, out _);
            OthersGuild(harbour, other);
            var search = Build<JoinGuildDialog>();
            search.m_guildPrefab = Prefab<GuildEntry>();
            search.m_search.text = "cors";
            search.OnValueChange("cors");
            Assert.True(harbour.Until(() => search.m_root.GetComponentInChildren<GuildEntry>() != null));

            search.m_root.GetComponentInChildren<GuildEntry>().OnPointerClick(null);
            var view = DialogAssets.Instance.ViewGuildDialog.GetComponent<ViewGuildDialog>();
            Assert.True(harbour.Until(() => view.m_content.activeSelf && view.m_name.text == "Corsairs"));
            int pearls = OceanResources.Get(ResourceKind.HC);
            view.JoinGuild();
            Confirm();

            Assert.True(harbour.Until(() => Groups.GuildInfo != null && other.Got.OfType<GroupMessage>().Any(m => m.join != null)));
            Assert.Equal(new[] { otherId, Me }.OrderBy(id => id), Groups.GuildInfo.members.Select(m => m.id).OrderBy(id => id));
            Assert.Equal(Me, other.Got.OfType<GroupMessage>().Single(m => m.join != null).join.joiner);
            Assert.True(harbour.Until(() => OceanResources.Get(ResourceKind.HC) == pearls - 100));
        }

        [Fact]
        public void TheLeaderKicksAMemberAndEditsTheGuild()
        {
            using var harbour = new Harbour();
            RealtimeConnection.Send(Founding("Corsairs", "CRS"));
            Assert.True(harbour.Until(() => Groups.GuildInfo != null));
            var other = harbour.Other(out uint otherId, out _);
            Send(other, new JoinGroup { Group = Groups.GuildInfo.Group });
            Assert.True(harbour.Until(() => Groups.GuildInfo.members.Count == 2));

            var member = GuildMemberDialog.Create(otherId, "Other");
            Assert.True(member.m_kick.activeSelf);
            member.Show();
            member.Kick();
            Confirm();

            Assert.True(harbour.Until(() => Groups.GuildInfo.members.Count == 1 && other.Has<LeftGroup>()));

            var options = GuildOptionsDialog.Create();
            options.Show();
            options.m_description.text = "Sea dogs";
            options.SetRequest();
            options.Submit();

            Assert.True(harbour.Until(() => Groups.GuildInfo.properties.description == "Sea dogs"));
            Assert.Equal(Group.GroupFlags.GROUP_BYREQUEST, Groups.GuildInfo.properties.flags);
        }

        [Fact]
        public void AnInvitationInTheInboxJoinsTheGuildWhenAccepted()
        {
            using var harbour = new Harbour();
            var chat = Object.FindObjectOfType<ChatController>();
            var other = harbour.Other(out _, out _);
            ulong guild = OthersGuild(harbour, other, Group.GroupFlags.GROUP_INVITEONLY);

            Send(other, new InviteToGroup { group_type = Group.Type.Guild, user = Me });
            Assert.True(harbour.Until(() => chat.m_inbox.m_messageRoot.GetComponentInChildren<GuildInvitationMessage>() != null));
            chat.m_inbox.m_messageRoot.GetComponentInChildren<GuildInvitationMessage>().Accept();

            Assert.True(harbour.Until(() => Groups.GuildInfo != null && Groups.GuildInfo.members.Count == 2));
            Assert.Equal(guild, Groups.GuildInfo.Group);
            Assert.True(harbour.Until(() => other.Got.OfType<GroupMessage>().Any(m => m.join != null && m.join.joiner == Me)));
        }

        [Fact]
        public void AChatLineReachesTheOtherPlayersOnTheGlobalChat()
        {
            using var harbour = new Harbour();
            var chat = Object.FindObjectOfType<ChatController>();
            var other = harbour.Other(out uint otherId, out _);

            chat.m_globalChat.m_editMessage.text = "Ahoy";
            chat.m_globalChat.OnSendMessage();
            Send(other, new Chat { Group = 0, message = "Arr" });

            Assert.True(harbour.Until(() => other.Got.OfType<GroupMessage>().Any(m => m.chat != null && m.chat.text == "Ahoy")));
            Assert.Equal(new GroupAddress(Group.Type.Client, Me).Repr, other.Got.OfType<GroupMessage>().First(m => m.chat != null && m.chat.text == "Ahoy").sender);
            Assert.True(harbour.Until(() => chat.m_globalChat.m_messageRoot.GetComponentsInChildren<HubChatMessage>(true).Length == 2));
            Assert.Contains(chat.m_globalChat.m_messageRoot.GetComponentsInChildren<HubChatMessage>(true), m => m.m_message.text == "Arr");
        }

        [Fact]
        public void TheGuildTabDownloadsTheMessagesPostedBeforeJoining()
        {
            using var harbour = new Harbour();
            var chat = Object.FindObjectOfType<ChatController>();
            var other = harbour.Other(out _, out _);
            ulong guild = OthersGuild(harbour, other);
            Send(other, new Chat { Group = guild, message = "Welcome aboard" });
            Assert.True(harbour.Until(() => other.Got.OfType<GroupMessage>().Any(m => m.chat != null)));
            RealtimeConnection.Send(new JoinGroup { Group = guild });
            Assert.True(harbour.Until(() => Groups.GuildInfo != null));
            chat.m_guildChat.gameObject.SetActive(false);

            // Selecting the tab.
            chat.m_guildChat.gameObject.SetActive(true);

            Assert.True(harbour.Until(() => chat.m_guildChat.m_messageRoot.GetComponentsInChildren<HubChatMessage>(true).Any(m => m.m_message.text == "Welcome aboard")));
            Assert.Single(chat.m_guildChat.m_messageRoot.GetComponentsInChildren<SystemChatMessage>(true));
        }

        [Fact]
        public void ComingBackToTheHubBringsTheGuildAndTheStandingInvitationsBeforeTheMap()
        {
            using var harbour = new Harbour();
            RealtimeConnection.Send(Founding("Corsairs", "CRS"));
            Assert.True(harbour.Until(() => Groups.GuildInfo != null));
            harbour.Other(out uint otherId, out string account);
            RealtimeConnection.Send(new InviteToGroup { group_type = Group.Type.Guild, user = otherId });
            Assert.True(harbour.Until(() => Groups.GuildInfo.invites.Count == 1));

            // The other player starts the game again: a new session, with a new user id.
            var again = new Server.GameServerTests.Player(Server.GameServerTests.Login(harbour.Game.Server, new LoginRequest { OceanAccountID = account }).LoginInfo);
            using (again)
            {
                Assert.True(again.Until(() => again.Has<LoadMap>()));
                again.Rtc.Send(new MapReady(), Ocean.Proto.Channel.Semantic.Base);
                Assert.True(again.Until(() => again.Has<ShowMap>()));
            }

            int shown = again.Got.FindIndex(m => m is ShowMap);
            var standing = (StandingGroupRequests)again.Got.Single(m => m is StandingGroupRequests);
            Assert.InRange(again.Got.IndexOf(standing), 0, shown);
            Assert.Equal(Groups.GuildInfo.Group, standing.received_invites.Single().Group);
            Assert.Equal("Corsairs", standing.received_invites.Single().properties.name);
            Assert.DoesNotContain(again.Got, m => m is GroupMembership);
            // A new session, a new user id; the one the guild knows still names the player.
            Assert.NotEqual(otherId, again.Got.OfType<Self>().First().client_id);
            RealtimeConnection.Send(new CancelGuildInvite { user = otherId });
            Assert.True(harbour.Until(() => Groups.GuildInfo.invites.Count == 0));
        }

        [Fact]
        public void GuildRulesRefuseWhatThePlayerMayNotDo()
        {
            using var harbour = new Harbour();
            RealtimeConnection.Send(Founding("Corsairs", "CRS"));
            Assert.True(harbour.Until(() => Groups.GuildInfo != null));
            var member = harbour.Other(out _, out _);
            var outsider = harbour.Other(out _, out _);
            Send(member, new JoinGroup { Group = Groups.GuildInfo.Group });
            Assert.True(harbour.Until(() => member.Has<GroupMembership>()));

            // Same name, another tag: taken.
            Send(outsider, Founding("corsairs", "XYZ"));
            // A member without the rank cannot kick the leader.
            Send(member, new KickFromGroup { group_type = Group.Type.Guild, user = Me });
            // Nor may the leader leave others behind.
            RealtimeConnection.Send(new LeaveGroup { group_type = Group.Type.Guild });

            Assert.True(harbour.Until(() => outsider.Has<GroupError>() && member.Has<GroupError>() && ConfirmationDialog.Available && Object.FindObjectsOfType<ConfirmationDialog>().Any(d => d.gameObject.activeInHierarchy)));
            Assert.Equal(GroupError.Code.NAME_TAKEN, outsider.Got.OfType<GroupError>().Single().error);
            Assert.Equal(GroupError.Code.PERMISSION, member.Got.OfType<GroupError>().Single().error);
            Assert.Equal(2, Groups.GuildInfo.members.Count);
            Assert.False(outsider.Has<GroupMembership>());
        }
    }
}
