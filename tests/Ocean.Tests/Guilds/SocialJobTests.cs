/*
 * Each test starts from Hub(), a returning player's program in the hub with the entry dialogs up,
 * and disposes it through using. The tests press buttons with Game.Touch and then poll with Until,
 * because server changes made through game.Server hooks and the other player's messages arrive
 * over later frames. Tests that need a second user create a Harbour on the same game; its Until
 * steps both the game and that user's session. The Engine collection keeps these tests from
 * running alongside other tests that share the engine's static state.
 */
using System.Linq;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;
using static Ocean.Tests.Guilds.Harbour;
using ResourceKind = Ocean.Data.ResourceType.Type;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// Profiles, names, leaderboards, achievements and quests, from the hub's buttons, with
    /// another player on the same server stand-in. What battles add comes through the server's
    /// hooks for them.
    /// </summary>
    [Collection("Engine")]
    public class SocialJobTests
    {
        /// <summary>
        /// Achievement id whose status these tests expect to move when the server adds progress
        /// under the "COLLECTOR" key.
        /// </summary>
        const uint Collector = 1;

        [Fact]
        public void ThePlayersNameOpensItsOwnProfileWithItsAchievements()
        {
            using var game = Hub();
            game.Server.AddAchievementProgress(MyAccount, "COLLECTOR", 3);
            // A progress of 3 is expected to reach tier 1. The status arrives over later frames,
            // so the test polls rather than checking once.
            Assert.True(game.Until(() => AchievementsController.GetAchievementStatus(Collector).Tier == 1));

            Game.Touch("ProfileButton");

            // The dialog can exist before its data is loaded, so the wait is for its content to
            // become active, not just for the dialog to be shown.
            Assert.True(game.Until(() => Game.Shown<PlayerInfoDialog>() != null && Game.Shown<PlayerInfoDialog>().m_content.activeSelf));
            // One achievement row is expected, coming from the progress added above.
            Assert.Equal(1, Game.Shown<PlayerInfoDialog>().m_achievementsRoot.childCount);
            Assert.Equal(Me, Game.Shown<PlayerInfoDialog>().UserID);
            Assert.Equal(Captain.Level.ToString(), Game.Shown<PlayerInfoDialog>().m_captainLevel.text);
            // The player's own profile must not offer a guild invite.
            Assert.False(Game.Shown<PlayerInfoDialog>().m_guildInvite.activeSelf);
        }

        [Fact]
        public void ANameIsChosenFromTheOptionsForItsFeeAndAShortOrTakenNameIsRefused()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            // The other user takes this name first so that it is already taken when this player
            // tries it later.
            other.Send(new SetName { name = "Redbeard" });
            Assert.True(other.Until(() => other.Got.OfType<SetNameResult>().Any()));
            // The hard currency balance before any change, used to check that closing costs
            // nothing and that the fee is charged exactly once.
            int pearls = OceanResources.Get(ResourceKind.HC);
            Game.Touch("OptionsButton");
            Game.Touch("GeneralTabButton");
            // Kept so the same button can reopen the dialog after it has been closed.
            GameObject changeName = Object.FindObjectOfType<OptionsGeneralDialogTab>().m_changeNameButton;
            Game.Touch(changeName);
            var dialog = Game.Shown<InputNameDialog>();
            // Left by its close button: the options are back, and no name or fee went out.
            dialog.m_input.text = "Blackbeard";
            // Waits until the name is accepted and Done is enabled, so closing is tested with a
            // name that could have been sent.
            Assert.True(game.Until(() => dialog.m_button.blocksRaycasts));
            Game.Touch("InputNameDialogClose");
            Assert.NotNull(Game.Shown<OptionsDialog>());
            // Half a second lets any name request or charge reach the server before the test
            // checks that none happened.
            game.Run(0.5);
            Assert.NotEqual("Blackbeard", PlayerName.Name);
            Assert.Equal(pearls, OceanResources.Get(ResourceKind.HC));
            Game.Touch(changeName);

            dialog.m_input.text = "Re";
            // The length check is expected to show its error at once, without a server round trip.
            Assert.Equal("MI_SELECT_NAME_TOO_SHORT", dialog.m_errorText.TextID);
            dialog.m_input.text = "REDBEARD";
            // The taken check needs the server, so it is polled. The upper-case spelling is
            // expected to match the other user's "Redbeard".
            Assert.True(game.Until(() => dialog.m_errorText.TextID == "MI_SELECT_NAME_TAKEN"));
            Assert.False(dialog.m_button.blocksRaycasts);
            dialog.m_input.text = "Blackbeard";
            Assert.True(game.Until(() => dialog.m_button.blocksRaycasts));
            Game.Touch("DoneButton");

            Assert.True(game.Until(() => PlayerName.Name == "Blackbeard" && !dialog.gameObject.activeInHierarchy));
            // The fee is the SC_NAME_CHANGE price converted to hard currency.
            Assert.True(game.Until(() => OceanResources.Get(ResourceKind.HC) == pearls - OceanResources.ConvertToHC(new Price(ResourceKind.SC_NAME_CHANGE, 1))));
        }

        [Fact]
        public void ALeaderboardListsThePlayersByScoreAndARowOpensTheirProfile()
        {
            using var game = Hub();
            using var other = new Harbour(game);
            other.Send(new SetName { name = "Redbeard" });
            Assert.True(other.Until(() => other.Got.OfType<SetNameResult>().Any()));
            game.Server.AddScore(other.Account, Leaderboard.Type.Trophies, 7);
            // Scores of 7 and 3, so the other user is expected in the first row and this player in
            // the second.
            game.Server.AddScore(MyAccount, Leaderboard.Type.Trophies, 3);
            Game.Touch("LeaderboardsButton");

            Game.Touch("TrophiesLeaderboardTab");

            var tab = Object.FindObjectOfType<LeaderboardsDialogTab>();
            Assert.Equal(Leaderboard.Type.Trophies, tab.m_type);
            // other.Until steps the game and the other session together until both rows are
            // filled.
            Assert.True(other.Until(() => tab.m_root.childCount == 2 && tab.m_root.GetChild(0).GetComponent<LeaderboardEntry>().m_name.text == "Redbeard"));
            Assert.Equal(new[] { "7", "3" }, Enumerable.Range(0, 2).Select(i => tab.m_root.GetChild(i).GetComponent<LeaderboardEntry>().m_infamy.text));

            // The first row belongs to the other user, so touching it should open their profile.
            Game.Touch(tab.m_root.GetChild(0).gameObject);

            Assert.True(other.Until(() => Game.Shown<PlayerInfoDialog>() != null && Game.Shown<PlayerInfoDialog>().m_content.activeSelf));
            Assert.Equal("Redbeard", Game.Shown<PlayerInfoDialog>().m_name.text);
        }

        [Fact]
        public void AReachedAchievementTierIsClaimedOnceFromItsRow()
        {
            using var game = Hub();
            game.Server.AddAchievementProgress(MyAccount, "COLLECTOR", 3);
            // The badge is captured before the claim so that the same object can be checked
            // afterwards.
            var badge = Object.FindObjectOfType<AchievementsButtonNotification>();
            Assert.True(game.Until(() => AchievementsController.GetAchievementStatus(Collector).Tier == 1));
            Assert.True(game.Until(() => badge.m_notification.activeSelf));
            int pearls = OceanResources.Get(ResourceKind.HC);
            Game.Touch("AchievementsButton");
            var row = Object.FindObjectOfType<AchievementsDialogTab>().m_root.GetChild(0).GetComponent<AchievementEntry>();
            Assert.True(row.m_claimButton.activeSelf);

            Game.Touch(row.m_claimButton);

            Assert.False(row.m_claimButton.activeSelf);
            // Claiming the tier is expected to add 10 hard currency.
            Assert.True(game.Until(() => OceanResources.Get(ResourceKind.HC) == pearls + 10));
            Assert.Equal(1u, (uint)AchievementsController.GetAchievementStatus(Collector).Claimed);
            Assert.True(game.Until(() => !badge.m_notification.activeSelf));

            // A tier with no enabled row (Collector has two) is reported to neither store, and
            // one with a row is.
            foreach (ISocialGameService service in new ISocialGameService[] { new AchievementServiceAndroidImpl(), new SocialGameServiceIOSImpl() })
            {
                int reports = 0;
                // Tier 3 has no enabled row and tier 2 has one, so only one callback is expected
                // to run for each service.
                service.ReportUnlocked(Collector, 3, success => reports++);
                service.ReportUnlocked(Collector, 2, success => reports++);
                Assert.Equal(1, reports);
            }
        }

        /// <summary>
        /// The day's quests pop up on entering the hub; the quests dialog shows the week's quest, of
        /// another kind, beside the day's. A daily is rerolled; the battles that complete it
        /// complete the week's quest too, and both are claimed from their cards.
        /// </summary>
        [Fact]
        public void ADailyIsRerolledAndTheBattlesThatCompleteItCompleteTheWeeksQuestShownBesideIt()
        {
            using var game = Hub();
            // Entering the hub, the day's quests pop up, with nothing to reroll there.
            DailyQuest shown = QuestsController.Instance.m_questLoginDialog.GetComponent<QuestsDialog>().m_daily[0];
            Assert.True(shown.m_content.activeSelf);
            Assert.False(shown.m_rerollButton.activeSelf);
            Game.Touch("QuestsButton");
            DailyQuest card = Game.Shown<QuestsDialog>().m_daily[0];
            // The quest before the reroll, used to confirm that the reroll replaced it.
            QuestState first = QuestsController.State.dailies.Single();
            Assert.True(Game.Shown<QuestsDialog>().m_weekly.m_content.activeSelf);
            Assert.NotEqual(first.quest_type_id, QuestsController.State.weekly.quest_type_id);

            Game.Touch("QuestsDaily0Reroll");

            Assert.True(game.Until(() => QuestsController.State.dailies.Count == 1 && QuestsController.State.dailies[0] != first));
            // After one reroll, the card no longer offers another.
            Assert.False(card.m_rerollButton.activeSelf);
            // Both steps of the day's quest: three ships sunk, then two battles won; the week's
            // quest counts both in its one step.
            game.Server.AddQuestProgress(MyAccount, "obj_sink_ships", 5);
            // Five sinks are expected to move the daily to its second step and to show 3 on the
            // weekly quest.
            Assert.True(game.Until(() => QuestsController.State.dailies.Single().step_index == 1 && QuestsController.State.weekly.progress[0] == 3));
            game.Server.AddQuestProgress(MyAccount, "obj_win_battles", 2);
            // The claim buttons are looked up by name and appear only once each quest is complete.
            Assert.True(game.Until(() => GameObject.Find("QuestsDaily0Claim") != null && GameObject.Find("QuestsWeeklyClaim") != null));
            int pearls = OceanResources.Get(ResourceKind.HC);

            Game.Touch("QuestsDaily0Claim");
            Game.Touch("QuestsWeeklyClaim");

            Assert.Empty(QuestsController.State.dailies);
            Assert.Null(QuestsController.State.weekly);
            // The daily pays 20 and the weekly pays 50.
            Assert.True(game.Until(() => OceanResources.Get(ResourceKind.HC) == pearls + 20 + 50));
            // The claimed cards show no claim button.
            Assert.Null(GameObject.Find("QuestsDaily0Claim") ?? GameObject.Find("QuestsWeeklyClaim"));
        }
    }
}
