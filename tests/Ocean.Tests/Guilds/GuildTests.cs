/*
 * Drives the hub's guild and chat screens by touching named objects and typing into fields, while
 * a second session (Harbour) sends protocol messages and records everything it receives. Each test
 * opens the hub with Hub(), adds the other session, then alternates UI actions with Until waits
 * that step the game's frames. Harbour.Until also pumps the other session's RTC so its Got list
 * keeps filling, so it is used wherever the other side must react. Found builds on FillIn, and
 * OthersGuild and Join set up the other player's guild. Results are read from shared singletons:
 * Groups (GroupController), OceanResources and Me.
 */
using System.Linq;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;
using static Ocean.Tests.Guilds.Harbour;
using Group = Ocean.Data.Group;
using ResourceKind = Ocean.Data.ResourceType.Type;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// The guild and chat jobs, from the hub's guild and chat buttons, with another player on the
    /// same server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class GuildTests
    {
        /// <summary>
        /// The other player founds a guild of its own; the address of the guild.
        /// </summary>
        static ulong OthersGuild(Harbour other, Group.GroupFlags flags = Group.GroupFlags.GROUP_NONE)
        {
            // The name "Corsairs" and tag "CRS" are what the later search "cors" finds and what
            // the player's own form is made to collide with.
            other.Send(new GuildCreate { properties = new Group.Properties { name = "Corsairs", tag = "CRS", description = "", flags = flags } });
            // Uses other.Until so the other RTC is pumped; without that the GroupMembership reply
            // would never reach Got.
            Assert.True(other.Until(() => other.Got.OfType<GroupMembership>().Any()));
            // Last takes the newest membership, which is the one this call just caused.
            return other.Got.OfType<GroupMembership>().Last().info.Group;
        }

        /// <summary>
        /// The guild form, from the guild button, filled in.
        /// </summary>
        static CreateGuildDialog FillIn(Game game, string name, string tag)
        {
            // The order matters: the create tab must be shown before Type can find its fields by
            // name.
            Game.Touch("GuildButton");
            Game.Touch("CreateGuildTab");
            Type("GuildName", name);
            Type("GuildTag", tag);
            Type("GuildDescription", "Sea dogs");
            return Object.FindObjectOfType<CreateGuildDialog>();
        }

        /// <summary>
        /// The player founds a guild of its own from the guild button.
        /// </summary>
        static void Found(Game game)
        {
            CreateGuildDialog form = FillIn(game, "Buccaneers", "BCN");
            // The create button only takes touches once blocksRaycasts turns on, after the name
            // and tag pass their checks, so the touch must wait for it.
            Assert.True(game.Until(() => form.m_create.blocksRaycasts));
            Game.Touch("CreateGuildButton");
            // Callers rely on Groups.GuildInfo being set when this returns, for example to read
            // the guild's address.
            Assert.True(game.Until(() => Groups.GuildInfo != null && Game.Shown<ViewGuildDialog>() != null));
        }

        /// <summary>
        /// The player finds the other player's guild by name, views it and joins it.
        /// </summary>
        static ViewGuildDialog Join(Harbour other)
        {
            Game.Touch("GuildButton");
            // A lowercase part of "Corsairs" is expected to find that guild.
            Type("GuildSearch", "cors");
            Assert.True(other.Until(() => Object.FindObjectOfType<GuildEntry>() != null));
            Game.Touch(Object.FindObjectOfType<GuildEntry>().gameObject);
            var view = Game.Shown<ViewGuildDialog>();
            // The join button is only touched once the view's content is loaded; OkButton then
            // confirms the join.
            Assert.True(other.Until(() => view.m_content.activeSelf));
            Game.Touch("JoinGuildButton");
            Game.Touch("OkButton");
            return view;
        }

        static GuildMemberEntry Row(uint id)
        {
            // Single throws if no row or several rows carry the id, so callers first wait for the
            // expected row count.
            return Object.FindObjectsOfType<GuildMemberEntry>().Single(r => r.m_id == id);
        }

        [Fact]
        public void AGuildIsFoundedForItsFeeOnceItsNameAndTagAreFreeAndLongEnough()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            OthersGuild(other);
            // Read after the other guild exists, so the later difference holds only the player's
            // own founding fee: coins - 1000.
            int coins = OceanResources.Get(ResourceKind.SC_ITEM);

            // "Co" is too short and "CRS" is the other guild's tag, so both error marks are
            // expected.
            CreateGuildDialog form = FillIn(game, "Co", "CRS");
            Assert.True(other.Until(() => form.m_nameError.gameObject.activeSelf && form.m_tagError.gameObject.activeSelf));
            // "CORSAIRS" differs from "Corsairs" only in case; the name error still shows after
            // 1.5 s and the button stays off, so names clash regardless of case.
            Type("GuildName", "CORSAIRS");
            game.Run(1.5);
            Assert.True(form.m_nameError.gameObject.activeSelf);
            Assert.False(form.m_create.blocksRaycasts);
            Type("GuildName", "Buccaneers");
            Type("GuildTag", "BCN");
            Assert.True(other.Until(() => form.m_create.blocksRaycasts));
            Assert.False(form.m_nameError.gameObject.activeSelf);

            Game.Touch("CreateGuildButton");

            Assert.True(other.Until(() => Game.Shown<ViewGuildDialog>() != null && Object.FindObjectOfType<GuildMemberEntry>() != null));
            Assert.Equal("Buccaneers", Game.Shown<ViewGuildDialog>().m_name.text);
            // The founder is the only member and holds the leader flag.
            Assert.Equal(Group.MemberFlags.MEMBER_LEADER, Groups.GuildInfo.members.Single(m => m.id == Me).flags);
            // The fee arrives as a later resource update, hence the wait rather than a plain
            // assert.
            Assert.True(game.Until(() => OceanResources.Get(ResourceKind.SC_ITEM) == coins - 1000));
        }

        [Fact]
        public void AFoundGuildIsViewedWithItsMembersAndJoinedForTheJoiningFee()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            OthersGuild(other);
            int pearls = OceanResources.Get(ResourceKind.HC);

            ViewGuildDialog view = Join(other);

            Assert.Equal("Corsairs", view.m_name.text);
            // The other member is told of the join by a GroupMessage whose join part names the
            // joiner.
            Assert.True(other.Until(() => Groups.GuildInfo != null && other.Got.OfType<GroupMessage>().Any(m => m.join != null)));
            Assert.Equal(Me, other.Got.OfType<GroupMessage>().Single(m => m.join != null).join.joiner);
            Assert.True(other.Until(() => Object.FindObjectsOfType<GuildMemberEntry>().Length == 2));
            // Both lists are sorted so the rows are compared regardless of their display order.
            Assert.Equal(new[] { other.Id, Me }.OrderBy(id => id), Object.FindObjectsOfType<GuildMemberEntry>().Select(r => r.m_id).OrderBy(id => id));
            Assert.True(game.Until(() => OceanResources.Get(ResourceKind.HC) == pearls - 100));
        }

        [Fact]
        public void TheLeaderKicksAMemberEditsTheGuildAndLeavesItLast()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            Found(game);
            // The other player joins by message with the guild's address, not through the UI.
            other.Send(new JoinGroup { Group = Groups.GuildInfo.Group });
            Assert.True(other.Until(() => Object.FindObjectsOfType<GuildMemberEntry>().Length == 2));

            // Each member row carries its own menu button, found as a child by name.
            Game.Touch(Row(other.Id).transform.Find("MemberMenuButton").gameObject);
            Game.Touch("KickButton");
            Game.Touch("OkButton");
            // The kicked member receives LeftGroup, and the leader's list shrinks to one.
            Assert.True(other.Until(() => Groups.GuildInfo.members.Count == 1 && other.Got.OfType<LeftGroup>().Any()));

            Game.Touch("GuildOptionsButton");
            Type("GuildOptionsDescription", "Pirates all");
            Game.Touch("ByRequestOption");
            Game.Touch("SubmitGuildOptions");
            Assert.True(game.Until(() => Groups.GuildInfo.properties.description == "Pirates all"));
            // Choosing "ByRequestOption" is what sets GROUP_BYREQUEST.
            Assert.Equal(Group.GroupFlags.GROUP_BYREQUEST, Groups.GuildInfo.properties.flags);

            Game.Touch(Row(Me).transform.Find("MemberMenuButton").gameObject);
            Game.Touch("LeaveButton");
            Game.Touch("OkButton");
            // Leaving as the last member clears GuildInfo and leaves no dialog open.
            Assert.True(game.Until(() => Groups.GuildInfo == null));
            Assert.False(DialogManager.Instance.IsShowingDialog());
        }

        [Fact]
        public void AJoinRequestIsDeniedOrApprovedFromItsRow()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            Found(game);
            Game.Touch("GuildOptionsButton");
            Game.Touch("ByRequestOption");
            Game.Touch("SubmitGuildOptions");
            // Waiting for the flag before the JoinGroup makes the other player's join arrive as a
            // request rather than a membership.
            Assert.True(game.Until(() => Groups.GuildInfo.properties.flags == Group.GroupFlags.GROUP_BYREQUEST));

            other.Send(new JoinGroup { Group = Groups.GuildInfo.Group });
            // A pending request shows as a second row, although the guild still has one member.
            Assert.True(other.Until(() => Groups.GuildInfo.join_requests.Count == 1 && Object.FindObjectsOfType<GuildMemberEntry>().Length == 2));
            Game.Touch(Row(other.Id).transform.Find("MemberMenuButton").gameObject);
            Game.Touch("RejectButton");
            // Rejecting clears the request and its row.
            Assert.True(other.Until(() => Groups.GuildInfo.join_requests.Count == 0 && Object.FindObjectsOfType<GuildMemberEntry>().Length == 1));

            // A new request is sent so the approve path can be exercised from the same start.
            other.Send(new JoinGroup { Group = Groups.GuildInfo.Group });
            Assert.True(other.Until(() => Object.FindObjectsOfType<GuildMemberEntry>().Length == 2));
            Game.Touch(Row(other.Id).transform.Find("MemberMenuButton").gameObject);
            Game.Touch("ApproveButton");

            Assert.True(other.Until(() => Groups.GuildInfo.members.Count == 2 && other.Got.OfType<GroupMembership>().Any()));
        }

        [Fact]
        public void AnInvitationFromAChatLinesProfileStandsForTheOtherPlayersNextStartUntilCancelled()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            Found(game);
            Game.Touch("ViewGuildDialogClose");
            // Group 0 is the global chat, so the line shows in the hub's chat list.
            other.Send(new Chat { Group = 0, message = "Ahoy" });
            Game.Touch("ChatButton");
            Assert.True(other.Until(() => Object.FindObjectOfType<HubChatMessage>() != null));

            Game.Touch(Object.FindObjectOfType<HubChatMessage>().gameObject);
            Assert.True(other.Until(() => Game.Shown<PlayerInfoDialog>() != null && Game.Shown<PlayerInfoDialog>().m_content.activeSelf));
            Game.Touch("GuildInviteButton");
            // The invite is kept in GuildInfo.invites and reaches the other player as a
            // GroupMessage naming it as invitee.
            Assert.True(other.Until(() => Groups.GuildInfo.invites.Count == 1 && other.Got.OfType<GroupMessage>().Any(m => m.invite != null && m.invite.invitee == other.Id)));

            // The other player starts the game again: the invitation stands, before the map.
            var again = new Harbour.Player(Harbour.Login(game.Server, new LoginRequest { OceanAccountID = other.Account }).LoginInfo);
            // A fresh session for the same account; disposing it afterwards closes its socket.
            using (again)
            {
                Assert.True(again.Until(() => again.Has<LoadMap>()));
                // MapReady answers LoadMap; the server sends ShowMap only after it.
                again.Rtc.Send(new MapReady(), Ocean.Proto.Channel.Semantic.Base);
                Assert.True(again.Until(() => again.Has<ShowMap>()));
            }
            var standing = again.Got.OfType<StandingGroupRequests>().Single();
            // The standing requests must arrive before ShowMap: their index lies between 0 and
            // ShowMap's index.
            Assert.InRange(again.Got.IndexOf(standing), 0, again.Got.FindIndex(m => m is ShowMap));
            Assert.Equal("Buccaneers", standing.received_invites.Single().properties.name);

            Game.Touch("GuildButton");
            Assert.True(game.Until(() => Object.FindObjectsOfType<GuildMemberEntry>().Length == 2));
            // The invitee shows as a row of its own, with a cancel action in its menu.
            Game.Touch(Row(other.Id).transform.Find("MemberMenuButton").gameObject);
            Game.Touch("CancelInviteButton");
            Assert.True(game.Until(() => Groups.GuildInfo.invites.Count == 0));
        }

        [Fact]
        public void AnInvitationInTheInboxIsRefusedOrAccepted()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            // Invite-only, so the player can get in only through the invitation.
            ulong guild = OthersGuild(other, Group.GroupFlags.GROUP_INVITEONLY);
            Game.Touch("ChatButton");
            Game.Touch("InboxTab");

            other.Send(new InviteToGroup { group_type = Group.Type.Guild, user = Me });
            Assert.True(other.Until(() => Object.FindObjectOfType<GuildInvitationMessage>() != null));
            Assert.Equal("Invitation to Corsairs", Object.FindObjectOfType<GuildInvitationMessage>().m_name.GetComponent<TextLocalizer>().Text.text);
            Game.Touch("RefuseButton");
            // Refusing reaches the inviter as a deny naming the player as joiner.
            Assert.True(other.Until(() => other.Got.OfType<GroupMessage>().Any(m => m.deny != null && m.deny.joiner == Me)));

            other.Send(new InviteToGroup { group_type = Group.Type.Guild, user = Me });
            Assert.True(other.Until(() => Object.FindObjectsOfType<GuildInvitationMessage>().Length == 2));
            // The refused invitation's buttons are hidden, so the one still showing them is the
            // new invitation.
            Game.Touch(Object.FindObjectsOfType<GuildInvitationMessage>().Single(m => m.m_buttonRoot.activeSelf).transform.Find("Buttons/AcceptButton").gameObject);

            Assert.True(other.Until(() => Groups.GuildInfo != null && Groups.GuildInfo.members.Count == 2));
            Assert.Equal(guild, Groups.GuildInfo.Group);
        }

        [Fact]
        public void AnInvitationWithdrawnBeforeItIsAcceptedShowsTheGroupErrorAndItsButtonsAgain()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            OthersGuild(other, Group.GroupFlags.GROUP_INVITEONLY);
            other.Send(new InviteToGroup { group_type = Group.Type.Guild, user = Me });
            // Cancelled before the inbox opens, yet the invitation is still listed.
            other.Send(new CancelGuildInvite { user = Me });
            Game.Touch("ChatButton");
            Game.Touch("InboxTab");
            // The deny the other player receives confirms the cancel reached the server before
            // Accept is touched.
            Assert.True(other.Until(() => Object.FindObjectOfType<GuildInvitationMessage>() != null && other.Got.OfType<GroupMessage>().Any(m => m.deny != null)));

            Game.Touch("AcceptButton");

            Assert.True(game.Until(() => Game.Shown<ConfirmationDialog>() != null));
            // Accepting a withdrawn invitation fails with this text id, the buttons come back and
            // no guild is set.
            Assert.Equal("GROUP_UNKNOWN_ERROR", Game.Shown<ConfirmationDialog>().m_text.TextID);
            Assert.True(Object.FindObjectOfType<GuildInvitationMessage>().m_buttonRoot.activeSelf);
            Assert.Null(Groups.GuildInfo);
        }

        [Fact]
        public void AChatLineReachesTheOtherPlayerAndAnEmptyLineIsNotSent()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            Game.Touch("ChatButton");

            Type("GlobalChatLine", "Ahoy");
            Game.Touch("GlobalChatSend");
            // The second touch sends with the field emptied by the first send, so no second
            // message goes out.
            Game.Touch("GlobalChatSend");
            other.Send(new Chat { Group = 0, message = "Arr" });

            Assert.True(other.Until(() => Object.FindObjectsOfType<HubChatMessage>().Length == 2));
            // Lines from the other player's own client address are left out, leaving only what the
            // player sent: one "Ahoy".
            Assert.Equal(new[] { "Ahoy" }, other.Got.OfType<GroupMessage>().Where(m => m.chat != null && m.sender != new GroupAddress(Group.Type.Client, other.Id).Repr).Select(m => m.chat.text));
            Assert.Contains(Object.FindObjectsOfType<HubChatMessage>(), m => m.m_message.text == "Arr");
        }

        [Fact]
        public void TheGuildTabDownloadsTheMessagesPostedBeforeJoining()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            ulong guild = OthersGuild(other);
            // Posted to the guild's address before the player joins, so it can only show through
            // the history download.
            other.Send(new Chat { Group = guild, message = "Welcome aboard" });
            Assert.True(other.Until(() => other.Got.OfType<GroupMessage>().Any(m => m.chat != null)));
            Join(other);
            Assert.True(game.Until(() => Groups.GuildInfo != null && Game.Shown<ViewGuildDialog>() != null));
            Game.Touch("ViewGuildDialogClose");

            Game.Touch("ChatButton");
            Game.Touch("GuildChatTab");

            Assert.True(game.Until(() => Object.FindObjectsOfType<HubChatMessage>().Any(m => m.m_message.text == "Welcome aboard") && Object.FindObjectsOfType<SystemChatMessage>().Any()));
            // Exactly one system line appears beside the downloaded history.
            Assert.Single(Object.FindObjectsOfType<SystemChatMessage>());
        }
    }
}
