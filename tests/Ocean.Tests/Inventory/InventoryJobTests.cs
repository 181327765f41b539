using System;
using System.Linq;
using Ocean.Data;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The inventory, ship, crew and talent jobs as the player starts them: from the program's
    /// start into the hub, touching the hub's shipyard and crew buttons and the screens they show.
    /// What the server kept is what the client gets when it logs in again.
    /// </summary>
    [Collection("Engine")]
    public partial class InventoryJobTests
    {
        // Types of the shipped data.
        const uint Cannon = 1, Shooter = 100001, Shooter2 = 100002, Brawler = 100003, Box = 500001;
        const uint Gunner = 1, Engineer = 2, Isak = 3;

        static InventoryController Inventory => InventoryController.Instance;

        static CrewPanel Crew => CrewPanel.Instance;

        static T Dialog<T>() where T : global::Dialog
        {
            var field = typeof(DialogAssets).GetField(typeof(T).Name);
            return ((GameObject)field.GetValue(DialogAssets.Instance)).GetComponent<T>();
        }

        static bool Shows<T>() where T : global::Dialog => DialogManager.Instance.HasDialog(Dialog<T>().gameObject);

        static string Bar(ResourceType.Type type) => Game.Find("Resourcebar_" + type).GetComponent<Resourcebar>().m_text.text;

        /// <summary>
        /// The program started again, once the crew the server sends a new session is there.
        /// </summary>
        static void LogInAgain(Game game)
        {
            game.Restart();
            Assert.True(game.Until(() => CrewController.HasCrewData));
        }

        /// <summary>
        /// A crew member chosen by his button in the crew view, hired (or trained a level) and his
        /// training hurried.
        /// </summary>
        static void Hire(Game game, uint id)
        {
            int level = CrewController.GetLevel(id);
            Game.Touch(CrewUI.Instance.m_layoutGroup.GetChild((int)id - 1).gameObject);
            Game.Touch(Crew.m_train.gameObject);
            Assert.True(CrewController.IsTraining(id));
            Game.Touch(Crew.m_hurry.gameObject);
            Assert.True(game.Until(() => CrewController.GetLevel(id) == level + 1));
        }

        /// <summary>
        /// The gunner hired on the crew screen: the captain reaches level 2, whose reward brings a
        /// box.
        /// </summary>
        static void HireGunner(Game game)
        {
            Game.Touch("CrewButton");
            Hire(game, Gunner);
            Assert.True(game.Until(() => Captain.Level == 2 && Inventory.ContainsItem(Box)));
        }

        [Fact]
        public void RowsAreBoughtInTheShipyardUntilThePearlsRunShortAndTheBarShowsWhatIsLeft()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            Assert.True(game.Until(() => Bar(ResourceType.Type.HC) == PriceLabel.FormatCurrency(500)));
            Game.Touch("ShipyardButton");
            var grid = InventoryArea.Instance.m_grid;
            Assert.True(game.Until(() => grid.childCount == 21));

            // Rows past the default 20 slots cost 50, 100 and 200 pearls, each paid once the
            // server has the last one; the fourth, 200 more, is past the 150 left.
            foreach (int left in new[] { 450, 350, 150, 150 })
            {
                Game.Touch(InventoryArea.Instance.m_buyInventoryButton);
                Game.Touch("OkButton");
                Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.HC) == left));
            }
            Assert.True(game.Until(() => Bar(ResourceType.Type.HC) == PriceLabel.FormatCurrency(150)));

            LogInAgain(game);
            Assert.Equal((35u, 150), (Inventory.Size, OceanResources.Get(ResourceType.Type.HC)));
        }

        [Fact]
        public void HiringTheGunnerLevelsTheCaptainUpWithHisReward()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            var captain = Game.Find("CaptainAndInfamy").GetComponent<CaptainAndInfamyUI>();
            Assert.True(game.Until(() => captain.m_captainLevel.text == "1" && captain.m_infamy.text == "0"));
            int crewCoins = OceanResources.Get(ResourceType.Type.SC_CREW), hc = OceanResources.Get(ResourceType.Type.HC);

            Game.Touch("CrewButton");
            Game.Touch(Crew.m_train.gameObject);
            Assert.True(CrewController.IsTraining(Gunner));
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.SC_CREW) == crewCoins - 500));
            Game.Touch(Crew.m_hurry.gameObject);

            // Hurried 60 s for 2 pearls; the captain's level 2 brings 1000 coins, 500 crew coins
            // and a box, shown in the level-up dialog.
            Assert.True(game.Until(() => Captain.Level == 2 && Shows<CaptainLevelUpDialog>()));
            Assert.Equal(1, CrewController.GetLevel(Gunner));
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<CrewCompletedPopup>());
            var reward = Dialog<CaptainLevelUpDialog>();
            Assert.Equal(new[] { PriceLabel.FormatCurrency(1000, true), PriceLabel.FormatCurrency(500, true) }, reward.m_resources.GetComponentsInChildren<PriceLabel>().Select(l => l.m_price.text));
            Assert.Equal(1, reward.m_items.childCount);
            Assert.True(game.Until(() => captain.m_captainLevel.text == "2"));
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.HC) == hc - 2 && OceanResources.Get(ResourceType.Type.SC_CREW) == crewCoins));

            LogInAgain(game);
            Assert.Equal((1, 2u), (CrewController.GetLevel(Gunner), Captain.Level));
            Assert.Equal(hc - 2, OceanResources.Get(ResourceType.Type.HC));
            Assert.IsType<InventoryBox>(Inventory.Items.Values.Single(i => i.TypeID == Box));
        }

        [Fact]
        public void ATalentIsPickedAndRelearnedInTheCrewView()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            HireGunner(game);
            var talents = CrewUI.Instance.m_talentPanel;
            TalentIcon Talent(string id) => talents.GetComponentsInChildren<TalentIcon>().Single(i => i.Talent.TalentID == id);

            // The first talent of the reached level is the one offered.
            Game.Touch(talents.m_activate.gameObject);
            Assert.Equal(1, CrewController.GetActiveTalent(Gunner, 1));
            Assert.Contains("gunner_1", CrewController.UniqueTalents);
            Assert.True(Talent("gunner_1").m_active.activeSelf);

            // Picks are relearned from level 2 on: the gunner trained again, hurried.
            Game.Touch(Crew.m_train.gameObject);
            Game.Touch(Crew.m_hurry.gameObject);
            Assert.True(game.Until(() => CrewController.GetLevel(Gunner) == 2));
            game.Run(0.3);
            int hc = OceanResources.Get(ResourceType.Type.HC);

            // Relearning the level-1 pick takes 10 minutes; hurried for 3 pearls.
            Game.Touch(Crew.m_respec.gameObject);
            Game.Touch(Talent("gunner_fuse").gameObject);
            Game.Touch(Crew.m_apply.gameObject);
            Assert.True(CrewController.IsRespecing(Gunner));
            Game.Touch(Crew.m_hurry.gameObject);
            Assert.Equal(2, CrewController.GetActiveTalent(Gunner, 1));
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.HC) == hc - 3));

            LogInAgain(game);
            Assert.Equal(2, CrewController.GetActiveTalent(Gunner, 1));
            Assert.False(CrewController.IsRespecing());
            Assert.Contains("gunner_fuse", CrewController.UniqueTalents);
        }

        [Fact]
        public void CrewTrainingEndsAtItsTimeOnTheClientAndTheServer()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            Game.Touch("CrewButton");

            Game.Touch(CrewUI.Instance.m_layoutGroup.GetChild((int)Isak - 1).gameObject);
            Game.Touch(Crew.m_train.gameObject);
            Assert.True(CrewController.IsTraining(Isak));
            Assert.Equal(2, CrewController.TrainingTimeRemaining());
            Assert.False(game.Until(() => CrewController.GetLevel(Isak) == 1, 1));

            // Hired after 2 s, on the client and (at its own clock) on the server.
            Assert.True(game.Until(() => CrewController.GetLevel(Isak) == 1, 3));
            Assert.False(CrewController.IsTraining());
            LogInAgain(game);
            Assert.Equal(1, CrewController.GetLevel(Isak));
            Assert.False(CrewController.IsTraining());
        }

        [Fact]
        public void ATrainingShortOfCrewCoinsIsPaidForInPearlsAndKept()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            HireGunner(game);
            // The gunner's second level brings the captain to level 3, with its reward; the
            // engineer and Isak hired leave 1300 crew coins.
            Hire(game, Gunner);
            Hire(game, Engineer);
            Hire(game, Isak);
            Assert.True(game.Until(() => Captain.Level == 3 && OceanResources.Get(ResourceType.Type.SC_CREW) == 1300));
            game.Run(0.3);
            int hc = OceanResources.Get(ResourceType.Type.HC);

            // The engineer's second level costs 1500: the 200 missing are offered for 2 pearls.
            Game.Touch(CrewUI.Instance.m_layoutGroup.GetChild((int)Engineer - 1).gameObject);
            Game.Touch(Crew.m_train.gameObject);
            Assert.True(Shows<BuyMissingResourcesDialog>());
            // Declined by its close button, then taken.
            Game.Touch("BuyMissingResourcesDialogClose");
            Assert.False(Shows<BuyMissingResourcesDialog>() || CrewController.IsTraining(Engineer));
            Game.Touch(Crew.m_train.gameObject);
            Game.Touch(Dialog<BuyMissingResourcesDialog>().transform.Find("OkButton").gameObject);
            Assert.True(CrewController.IsTraining(Engineer));
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.HC) == hc - 2 && OceanResources.Get(ResourceType.Type.SC_CREW) == 0));

            LogInAgain(game);
            Assert.True(CrewController.IsTraining(Engineer));
            Assert.Equal(hc - 2, OceanResources.Get(ResourceType.Type.HC));
        }

        [Fact]
        public void AShipIsBoughtAndChosenAndTheFirstOneUpgradedInTheShipyard()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            HireGunner(game);
            Game.Touch("ShipyardButton");
            var ships = ShipsArea.Instance;
            Assert.True(game.Until(() => ships.m_root.childCount == 2));
            ShipButton Ship(uint type) => ships.m_root.GetComponentsInChildren<ShipButton>().Single(b => b.TypeID == type);
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);
            // The console's press moved across the area over the ship turns it while held, a
            // screen's width a whole turn; let go, the ship goes back to its heading.
            Transform ship = FittingShip.Instance.m_ship;
            float heading = ship.localEulerAngles.y;
            OceanHost.Program.Line(FormattableString.Invariant($"ShipRotateArea @ {Screen.width / 10f} 0 1"));
            Assert.True(game.Until(() => Math.Abs(Maths.WrapAngleDeg(ship.localEulerAngles.y - heading) + 36) < 0.5f));
            Assert.True(game.Until(() => GameObject.Find("HeldPress") == null && Math.Abs(Maths.WrapAngleDeg(ship.localEulerAngles.y - heading)) < 0.5f));

            // The brawler's line is not owned yet: its button offers it for 2000 coins, in a dialog
            // that its close button leaves.
            Game.Touch(Ship(Brawler).gameObject);
            Assert.True(Shows<BuyShipDialog>());
            Game.Touch("BuyShipDialogClose");
            Assert.False(Shows<BuyShipDialog>());
            Game.Touch(Ship(Brawler).gameObject);
            Game.Touch("BuyShipButton");
            // The new ship comes as context 1, the dialog closes and the ship is chosen.
            Assert.True(game.Until(() => Inventory.ActiveShip == 1 && !Shows<BuyShipDialog>()));
            Assert.Equal(Brawler, Inventory.Items.Values.Single(i => i.Context == 1 && i.Index == -2).TypeID);
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 2000));

            // The shooter chosen again; Shooter II needs captain level 3: the engineer and Isak
            // hired as well.
            Game.Touch(Ship(Shooter).gameObject);
            Assert.Equal(0, Inventory.ActiveShip);
            Game.Touch("CrewButton");
            Hire(game, Engineer);
            Hire(game, Isak);
            Assert.True(game.Until(() => Captain.Level == 3));
            game.Run(0.3);
            coins = OceanResources.Get(ResourceType.Type.SC_ITEM);
            Game.Touch(FittingShip.Instance.m_upgradeButton);
            Game.Touch("UpgradeShipButton");
            Assert.True(game.Until(() => Inventory.Items.Values.Any(i => i.TypeID == Shooter2) && !Shows<UpgradeShipDialog>()));

            LogInAgain(game);
            Assert.Contains(Inventory.Items.Values, i => i.TypeID == Brawler && i.Context == 1 && i.Index == -2);
            Assert.Contains(Inventory.Items.Values, i => i.TypeID == Shooter2 && i.Context == 0 && i.Index == -2);
            Assert.Equal(0, Inventory.ActiveShip);
            Assert.Equal(coins - 5000, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }
    }
}
