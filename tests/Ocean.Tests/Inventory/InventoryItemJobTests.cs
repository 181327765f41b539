using System;
using System.Linq;
using Ocean.Data;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The item jobs of the shipyard, each started where the player starts it: fitting by drag and
    /// drop, fusing, evolving, slotting and salvaging perks, opening a box. Each starts with the
    /// ship armed, the gunner hired, whose captain level brings a box, and the shipyard shown.
    /// </summary>
    public partial class InventoryJobTests
    {
        const uint Cannon2 = 2, Armor = 4, Perk = 400001;

        static Game Shipyard()
        {
            var game = new Game(returning: true);
            game.EnterHub();
            game.Arm();
            HireGunner(game);
            Game.Touch("ShipyardButton");
            Assert.True(game.Until(() => IconOf(i => i.TypeID == Box) != null));
            return game;
        }

        /// <summary>
        /// The icon of an item as the shipyard shows it in a slot of the inventory or the ship.
        /// </summary>
        static BaseItemIcon IconOf(Func<InventoryItemBase, bool> which)
        {
            return UnityEngine.Object.FindObjectsOfType<BaseItemIcon>().SingleOrDefault(i => i.Slot != null && i.Item != null && which(i.Item));
        }

        static InventoryItemBase FittedCannon => Inventory.Items.Values.Single(i => i.Context == 0 && i.Index == 0);

        /// <summary>
        /// The fitted cannon's info, from a touch on its icon.
        /// </summary>
        static ItemInfoDialog InfoOfFittedCannon()
        {
            var cannon = FittedCannon;
            Game.Touch(IconOf(i => i == cannon).gameObject);
            Assert.True(Shows<ItemInfoDialog>());
            return Dialog<ItemInfoDialog>();
        }

        /// <summary>
        /// The box of the captain's level-2 reward, opened from its icon in the inventory: two
        /// cannons, a cannon perk and armour, and 200 coins.
        /// </summary>
        static BoxOpeningDialog OpenBox(Game game)
        {
            Game.Touch(IconOf(i => i.TypeID == Box).gameObject);
            var dialog = Dialog<BoxOpeningDialog>();
            Assert.True(Shows<BoxOpeningDialog>());
            Game.Touch(dialog.m_boxIcon.gameObject);
            Assert.True(game.Until(() => dialog.m_items.childCount == 5));
            return dialog;
        }

        [Fact]
        public void ADroppedItemSwapsWithTheFittedOneWhichThenMovesToTheFreeSlot()
        {
            using var game = Shipyard();
            OpenBox(game);
            uint fitted = FittedCannon.TemporaryID;
            uint reward = Inventory.Items.Values.Last(i => i.TypeID == Cannon && i.Context == -1).TemporaryID;

            var first = IconOf(i => i.TemporaryID == fitted).Slot;
            Game.Drag(IconOf(i => i.TemporaryID == reward).gameObject, first.gameObject);
            Assert.Equal((0, 0), (Inventory.Items[reward].Context, Inventory.Items[reward].Index));
            Assert.Equal(-1, Inventory.Items[fitted].Context);

            var free = first.transform.parent.GetComponentsInChildren<ItemSlot>().Single(s => s.Item == null && s.m_slotCategory == ItemSlotCategory.Ctg.ATTACK);
            Game.Drag(IconOf(i => i.TemporaryID == fitted).gameObject, free.gameObject);
            Assert.Equal((0, 1), (Inventory.Items[fitted].Context, Inventory.Items[fitted].Index));
            game.Run(0.3);

            LogInAgain(game);
            Assert.Equal((0, 0), (Inventory.Items[reward].Context, Inventory.Items[reward].Index));
            Assert.Equal((0, 1), (Inventory.Items[fitted].Context, Inventory.Items[fitted].Index));
        }

        [Fact]
        public void FusingACannonIntoTheFittedOneGivesItsXpForItsFusePrice()
        {
            using var game = Shipyard();
            OpenBox(game);
            var target = FittedCannon;
            uint material = Inventory.Items.Values.Last(i => i.TypeID == Cannon && i.Context == -1).TemporaryID;
            game.Run(0.3);
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            Game.Touch(InfoOfFittedCannon().m_fuseButton);
            var fuse = Dialog<FuseDialog>();
            Assert.True(Shows<FuseDialog>());
            Game.Drag(IconOf(i => i.TemporaryID == material).gameObject, fuse.m_fuseArea.gameObject);
            Game.Touch(fuse.m_fuseButton.gameObject);

            // A new cannon is worth its curve's first step, 100 XP; its fuse price is 50 coins.
            Assert.False(Shows<FuseDialog>());
            Assert.False(Inventory.Items.ContainsKey(material));
            Assert.Equal(100, ((InventoryItem)Inventory.Items[target.TemporaryID]).TotalXP);
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 50));
            LogInAgain(game);
            Assert.Equal(100, ((InventoryItem)Inventory.Items[target.TemporaryID]).TotalXP);
            Assert.False(Inventory.Items.ContainsKey(material));
            Assert.Equal(coins - 50, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void ABoxOpensIntoItsItemsAndCoins()
        {
            using var game = Shipyard();
            game.Run(0.3);
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            var dialog = OpenBox(game);

            Assert.Equal(PriceLabel.FormatCurrency(200, true), dialog.m_items.GetComponentInChildren<PriceLabel>().m_price.text);
            Assert.False(Inventory.ContainsItem(Box));
            Assert.Equal(3, Inventory.Items.Values.Count(i => i.TypeID == Cannon));
            Assert.True(Inventory.ContainsItem(Perk) && Inventory.ContainsItem(Armor));
            Assert.Equal(coins + 200, OceanResources.Get(ResourceType.Type.SC_ITEM));
            // Each new item shows its icon in the inventory, the first one where the box was.
            Assert.All(Inventory.Items.Values.Where(i => i.Context == -1), item => Assert.NotNull(IconOf(i => i == item)));
            LogInAgain(game);
            Assert.False(Inventory.ContainsItem(Box));
            Assert.Equal(new[] { Cannon, Cannon, Cannon, Perk, Armor }.OrderBy(t => t), Inventory.Items.Values.Where(i => i.Index != -2).Select(i => i.TypeID).OrderBy(t => t));
            Assert.Equal(coins + 200, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void APerkIsSlottedIntoTheFittedCannonAndSalvagedBackForItsPrice()
        {
            using var game = Shipyard();
            OpenBox(game);
            uint cannon = FittedCannon.TemporaryID;
            uint perk = Inventory.Items.Values.Single(i => i.TypeID == Perk).TemporaryID;

            // The info's perk slot opens the perk fitting.
            var info = InfoOfFittedCannon();
            Game.Touch(info.m_perks.GetChild(0).gameObject);
            var fit = Dialog<PerkFitDialog>();
            Assert.True(Shows<PerkFitDialog>());
            Game.Drag(IconOf(i => i.TemporaryID == perk).gameObject, fit.m_perks.GetComponentInChildren<PerkSlot>().gameObject);
            Game.Touch(fit.m_fitPerksButton.gameObject);
            Assert.True(game.Until(() => !Inventory.Items.ContainsKey(perk) && ((InventoryItem)Inventory.Items[cannon]).Perks.SequenceEqual(new[] { Perk })));
            game.Run(0.3);
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            // Back in the info, the fitted perk, touched in its slot, opens its salvage info.
            Assert.True(Shows<ItemInfoDialog>());
            Game.Touch(info.m_perks.GetComponentInChildren<PerkIcon>().gameObject);
            Assert.True(Shows<PerkInfoDialog>());
            Game.Touch("SalvageButton");
            Assert.True(game.Until(() => Inventory.ContainsItem(Perk) && ((InventoryItem)Inventory.Items[cannon]).Perks.Count == 0));
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 30));

            LogInAgain(game);
            Assert.Empty(((InventoryItem)Inventory.Items[cannon]).Perks);
            Assert.Contains(Inventory.Items.Values, i => i.TypeID == Perk && i.Context == -1);
            Assert.Equal(coins - 30, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void TheFittedCannonEvolvesFeedingTwoCannonsOnceTheGunnerHasHisFirstTalent()
        {
            using var game = Shipyard();
            // Without the talent, evolving shows the talent needed; its close button leaves it.
            InfoOfFittedCannon().EvolveClicked();
            Assert.True(Shows<TalentRequiredDialog>());
            Game.Touch("TalentRequiredDialogClose");
            Assert.False(Shows<TalentRequiredDialog>());
            Game.Touch("ItemInfoDialogClose");
            Game.Touch("CrewButton");
            Game.Touch(CrewUI.Instance.m_talentPanel.m_activate.gameObject);
            Assert.Contains("gunner_1", CrewController.UniqueTalents);
            OpenBox(game);
            var cannon = FittedCannon;
            var feed = Inventory.Items.Values.Where(i => i.TypeID == Cannon && i != cannon).Select(i => i.TemporaryID).ToList();
            game.Run(0.3);
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            // The info offers evolving at the item's top level only; its handler opens the dialog.
            InfoOfFittedCannon().EvolveClicked();
            var evolution = Dialog<EvolutionDialog>();
            Assert.True(Shows<EvolutionDialog>());
            Game.Touch(evolution.m_evolveButton.gameObject);

            // The result closes the dialog; the cannon is now cannon_2, for 500 coins.
            Assert.True(game.Until(() => !Shows<EvolutionDialog>()));
            Assert.Equal(Cannon2, Inventory.Items[cannon.TemporaryID].TypeID);
            Assert.DoesNotContain(feed, Inventory.Items.ContainsKey);
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 500));
            LogInAgain(game);
            Assert.Contains(Inventory.Items.Values, i => i.TemporaryID == cannon.TemporaryID && i.TypeID == Cannon2 && i.Context == 0 && i.Index == 0);
            Assert.DoesNotContain(Inventory.Items.Values, i => i.TypeID == Cannon);
            Assert.Equal(coins - 500, OceanResources.Get(ResourceType.Type.SC_ITEM));
        }
    }
}
