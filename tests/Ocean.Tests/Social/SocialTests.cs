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

        /// <summary>
        /// Only the step's entry of the hub takes touches, and it pulses.
        /// </summary>
        static bool OnlyOpen(HubTutorialFlow flow, CanvasGroup step)
        {
            var entries = new[] { flow.m_achievements, flow.m_leaderboards, flow.m_options, flow.m_chat, flow.m_shipyard, flow.m_crew, flow.m_battle, flow.m_shop, flow.m_guilds, flow.m_iapShop };
            return entries.All(entry => entry.blocksRaycasts == (entry == step) && (entry.GetComponent<SinScaler>() != null) == (entry == step));
        }

        /// <summary>
        /// From the first hub to the first battle, by the touches the tutorial leaves open: the
        /// gunner hired on the crew screen and his talent picked, the first cannon bought in the
        /// shop and fitted in the shipyard, then the battle, whose end (lost or won) ends the
        /// tutorial for good.
        /// </summary>
        [Fact]
        public void ANewPlayerIsLedFromTheCrewThroughShopAndShipyardToTheFirstBattleWhichEndsTheTutorial()
        {
            using var game = new Game();
            game.Server.Arenas.QueueSeconds = 0;
            game.Server.Arenas.WaitSeconds = 0.5f;
            game.Server.Arenas.LengthSeconds = 1;
            game.EnterHub();
            HubTutorialFlow flow = Flow;
            Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Crew && OnlyOpen(flow, flow.m_crew)));
            Assert.True(HubTutorial.IsTutorial);
            // The chat stays shut, no quests pop up over the tutorial; the day's offer is closed.
            Game.Touch("ChatButton");
            Assert.False(Object.FindObjectOfType<ChatController>().m_window.activeSelf);
            Assert.True(game.Until(() => Game.Shown<OfferDialog>() != null));
            Assert.False(DialogManager.Instance.HasDialog(QuestsController.Instance.m_questLoginDialog.gameObject));
            Game.Touch(Game.Shown<OfferDialog>().m_closeButton);

            // The gunner hired and hurried levels the captain up; that closed, his talent is picked.
            Game.Touch("CrewButton");
            Game.Touch(CrewPanel.Instance.m_train.gameObject);
            Game.Touch(CrewPanel.Instance.m_hurry.gameObject);
            Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Talent && Game.Shown<CaptainLevelUpDialog>() != null));
            Game.Touch("CaptainLevelUpDialogClose");
            Game.Touch(CrewUI.Instance.m_talentPanel.m_activate.gameObject);
            Assert.Equal(HubTutorialFlow.State.TalentDone, HubTutorialFlow.CurrentState);

            // Back on the hub the shop is next, then the shipyard, where the cannon is fitted.
            Game.Touch("CrewBackButton");
            Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Shop && OnlyOpen(flow, flow.m_shop)));
            game.Arm(() => Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Shipyard && OnlyOpen(flow, flow.m_shipyard))));

            // Then the battle; its queue may not be left.
            Assert.True(game.Until(() => HubTutorialFlow.CurrentState == HubTutorialFlow.State.Battle && OnlyOpen(flow, flow.m_battle)));
            Game.Touch("BattleButton");
            Assert.False(MatchMakingView.Instance.m_backButton.activeSelf);

            Assert.True(game.Until(() => GameObject.Find("Next") != null), "no results");
            Game.Touch("Next");
            Assert.True(game.Until(() => Game.Scene == OceanHost.Scenes.Hub && Game.HubShown && Flow == null));
            Assert.Equal(HubTutorialFlow.State.None, HubTutorialFlow.CurrentState);
            Assert.False(HubTutorial.IsTutorial);
            Assert.True(PlayerPrefs.HasKey(ServerEnvironment.GetKey("TutorialEnded")));
            Assert.All(Object.FindObjectsOfType<CanvasGroup>().Where(g => g.name.EndsWith("Button")), entry => Assert.True(entry.blocksRaycasts));
        }
    }
}
