using System.Linq;
using Ocean.Proto;
using UnityEngine;
using Xunit;
using static Ocean.Tests.Guilds.Harbour;
using ResourceKind = Ocean.Data.ResourceType.Type;

namespace Ocean.Tests.Guilds
{
    /// <summary>
    /// Profiles, names, leaderboards, achievements and quests, started by the handlers their
    /// buttons call, in the hub of the program with other players on the same server stand-in.
    /// What battles add comes through the server's hooks for them.
    /// </summary>
    [Collection("Engine")]
    public class SocialJobTests
    {
        const uint Collector = 1;

        [Fact]
        public void AProfileShowsTheOtherPlayersNameOrNothingForAnUnknownPlayer()
        {
            using var harbour = new Harbour();
            var other = harbour.Other(out uint otherId, out _);
            Send(other, new SetName { name = "Redbeard" });
            Assert.True(harbour.Until(() => other.Has<SetNameResult>()));

            var profile = PlayerInfoDialog.Create(otherId);
            profile.Show();

            Assert.True(harbour.Until(() => profile.m_content.activeSelf));
            Assert.Equal("Redbeard", profile.m_name.text);
            Assert.False(profile.m_guildInvite.activeSelf);

            var unknown = PlayerInfoDialog.Create(9999);
            Assert.True(harbour.Until(() => !unknown.m_loading.activeSelf));
            Assert.False(unknown.m_content.activeSelf);
        }

        [Fact]
        public void ANameIsCheckedAndTakenForItsPriceAndATakenNameIsRefused()
        {
            using var harbour = new Harbour();
            var dialog = Build<InputNameDialog>(false);
            dialog.Show();
            int pearls = OceanResources.Get(ResourceKind.HC);
            dialog.m_input.text = "Blackbeard";
            dialog.OnValueChange("Blackbeard");
            Assert.True(harbour.Until(() => dialog.m_button.interactable));

            dialog.Done();

            Assert.True(harbour.Until(() => PlayerName.Name == "Blackbeard"));
            Assert.True(harbour.Until(() => OceanResources.Get(ResourceKind.HC) == pearls - 1));

            var other = harbour.Other(out _, out _);
            Send(other, new CheckUserNameAvailability { user_name = "BLACKBEARD" });
            Send(other, new SetName { name = "blackbeard" });
            Assert.True(harbour.Until(() => other.Has<UserNameAvailability>() && other.Has<SetNameResult>()));
            Assert.False(other.Got.OfType<UserNameAvailability>().Single().is_available);
            Assert.False(other.Got.OfType<SetNameResult>().Single().success);
        }

        [Fact]
        public void ALeaderboardListsThePlayersByScore()
        {
            using var harbour = new Harbour();
            harbour.Other(out uint otherId, out string otherAccount);
            harbour.Other(out uint thirdId, out _);
            harbour.Game.Server.AddScore(otherAccount, Leaderboard.Type.Trophies, 7);
            harbour.Game.Server.AddScore(MyAccount, Leaderboard.Type.Trophies, 3);
            var tab = Build<LeaderboardsDialogTab>(false);
            tab.m_type = Leaderboard.Type.Trophies;
            tab.m_leaderboardEntryPrefab = Prefab<LeaderboardEntry>();

            tab.gameObject.SetActive(true);

            Assert.True(harbour.Until(() => tab.m_root.childCount == 3));
            var rows = Enumerable.Range(0, 3).Select(i => tab.m_root.GetChild(i).GetComponent<LeaderboardEntry>().m_name.text).ToArray();
            var board = LeaderboardsController.Instance.Leaderboards[Leaderboard.Type.Trophies];
            Assert.Equal(new[] { otherId, Me, thirdId }, board.Select(e => e.id));
            Assert.Equal(new uint[] { 7, 3, 0 }, board.Select(e => e.points));
            Assert.Equal(board.Select(e => e.name), rows);
        }

        [Fact]
        public void AReachedAchievementTierIsClaimedOnce()
        {
            using var harbour = new Harbour();
            harbour.Game.Server.AddAchievementProgress(MyAccount, "COLLECTOR", 3);
            Assert.True(harbour.Until(() => AchievementsController.GetAchievementStatus(Collector).Tier == 1));
            Assert.True(AchievementsController.HasUnclaimedAchievements());
            int pearls = OceanResources.Get(ResourceKind.HC);
            var entry = Build<AchievementEntry>();
            entry.Prepare(Collector, 0);

            entry.ClaimReward();

            Assert.True(harbour.Until(() => OceanResources.Get(ResourceKind.HC) == pearls + 10));
            // A second claim (tier 2 is not reached) gives nothing and the state is put right.
            AchievementsController.ClaimAchievement(Collector);
            Assert.Equal(2u, (uint)AchievementsController.GetAchievementStatus(Collector).Claimed);
            Assert.True(harbour.Until(() => AchievementsController.GetAchievementStatus(Collector).Claimed == 1));
            Assert.Equal(pearls + 10, OceanResources.Get(ResourceKind.HC));
        }

        [Fact]
        public void ACollectorCheckCountsTheKindsOfItemHeld()
        {
            using var harbour = new Harbour();
            int kinds = InventoryController.Instance.Items.Values.Where(i => i.Index >= 0).Select(i => i.TypeID).Distinct().Count();

            RealtimeConnection.Send(new CheckAchievement { achievement_id = Collector });

            Assert.True(harbour.Until(() => AchievementsController.GetAchievementStatus(Collector).Progress == (ulong)kinds));
            Assert.Equal(0u, AchievementsController.GetAchievementStatus(Collector).Tier);
        }

        [Fact]
        public void ADailyQuestIsRerolledOnceCompletedByBattlesAndClaimedForItsReward()
        {
            using var harbour = new Harbour();
            var card = Build<DailyQuest>();
            card.m_borders = new Sprite[3];
            QuestState first = QuestsController.State.dailies.Single();
            card.Prepare(first, true);

            card.Reroll();

            Assert.True(harbour.Until(() => QuestsController.State.dailies.Count == 1));
            QuestState quest = QuestsController.State.dailies.Single();
            Assert.NotEqual(first.quest_id, quest.quest_id);
            Assert.False(QuestsController.State.free_reroll_available);
            // Both steps of the quest: three ships sunk, then two battles won.
            harbour.Game.Server.AddQuestProgress(MyAccount, "obj_sink_ships", 5);
            Assert.True(harbour.Until(() => QuestsController.State.dailies.Single().step_index == 1));
            harbour.Game.Server.AddQuestProgress(MyAccount, "obj_win_battles", 2);
            Assert.True(harbour.Until(() => QuestsController.IsClaimable(QuestsController.State.dailies.Single())));
            int pearls = OceanResources.Get(ResourceKind.HC);
            card.Prepare(QuestsController.State.dailies.Single());

            card.ClaimReward();

            Assert.Empty(QuestsController.State.dailies);
            Assert.True(harbour.Until(() => OceanResources.Get(ResourceKind.HC) == pearls + 20));
        }
    }
}
