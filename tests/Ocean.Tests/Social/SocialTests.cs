using System.Linq;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;

namespace Ocean.Tests.Social
{
    /// <summary>
    /// A new player's hub tutorial, as the hub's HubTutorialFlow runs it.
    /// </summary>
    [Collection("Engine")]
    public class SocialTests
    {
        static HubTutorialFlow Flow => Object.FindObjectOfType<HubTutorialFlow>();

        static CanvasGroup[] Entries(HubTutorialFlow flow)
        {
            return new[] { flow.m_achievements, flow.m_leaderboards, flow.m_options, flow.m_chat, flow.m_shipyard, flow.m_battle, flow.m_shop, flow.m_guilds, flow.m_iapShop };
        }

        [Fact]
        public void ANewPlayersHubLeavesOnlyTheCrewOpenAndHintsAtIt()
        {
            using var game = new Game();
            game.EnterHub();
            HubTutorialFlow flow = Flow;

            Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Crew));
            Assert.True(HubTutorial.IsTutorial);
            Assert.True(flow.m_crew.blocksRaycasts);
            Assert.NotNull(flow.m_crew.GetComponent<SinScaler>());
            Assert.All(Entries(flow), entry => Assert.False(entry.blocksRaycasts));
            Assert.All(Entries(flow), entry => Assert.Null(entry.GetComponent<SinScaler>()));

            // Locked, the chat stays shut, and no quests pop up over the tutorial.
            Game.Touch("ChatButton");
            game.Run(1);
            Assert.False(Object.FindObjectOfType<ChatController>().m_window.activeSelf);
            Assert.False(DialogManager.Instance.HasDialog(QuestsController.Instance.m_questLoginDialog.gameObject));
        }

        [Fact]
        public void ThePlayersFirstBattleEndsTheTutorialForGood()
        {
            using var game = new Game();
            Assert.True(game.Until(() => PlayerPrefs.HasKey("OCEAN_ACCOUNT_ID")));
            // A battle won, as the server counts it.
            game.Server.AddAchievementProgress(PlayerPrefs.GetString("OCEAN_ACCOUNT_ID"), "WINNER", 1);
            game.EnterHub();

            Assert.True(game.Until(() => Flow == null));
            Assert.Equal(HubTutorialFlow.State.None, HubTutorialFlow.CurrentState);
            Assert.False(HubTutorial.IsTutorial);
            Assert.True(PlayerPrefs.HasKey("TutorialEnded"));
            Assert.All(Object.FindObjectsOfType<CanvasGroup>().Where(g => g.name.EndsWith("Button")), entry => Assert.True(entry.blocksRaycasts));
        }
    }
}
