using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.Session;
using Xunit;
using SD = global::StaticData;
using ShippedData = Ocean.Tests.StaticData.ShippedData;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The item rules the shipyard's jobs rest on: which slots take an item, and the level its XP
    /// gives along its curve.
    /// </summary>
    [Collection("Engine")]
    public class InventoryTests
    {
        // Types of the shipped data: cannon_1 (ATTACK), perk_cannon_cooldown, box_common.
        const uint Cannon = 1, Perk = 400001, Box = 500001;

        static Item NewItem(uint id, uint type, int context, int index, uint xp = 0)
        {
            return new Item { transient_id = id, type = type, context = context, index = index, xp = xp };
        }

        [Fact]
        public void AnItemFitsSlotsOfItsCategoryAndEverythingGoesBackToTheInventory()
        {
            SD.Load(ShippedData.Assets());
            var cannon = InventoryItemBase.Create(NewItem(1, Cannon, 0, 0));
            var perk = InventoryItemBase.Create(NewItem(2, Perk, -1, 1));
            var box = InventoryItemBase.Create(NewItem(3, Box, -1, 2));

            Assert.False(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.DEFENSE));
            Assert.False(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.PERK));
            Assert.False(perk.CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK));
            Assert.False(box.CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK));
            // Slot categories are bits: a slot taking attack or control items takes the cannon.
            Assert.True(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK | ItemSlotCategory.Ctg.CONTROL));
            Assert.True(perk.CanBeFittedTo(ItemSlotCategory.Ctg.PERK));
            Assert.True(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.NONE));
            Assert.True(box.CanBeFittedTo(ItemSlotCategory.Ctg.NONE));
        }

        [Fact]
        public void FusedXpRaisesTheLevelAlongTheItemsCurve()
        {
            using var game = new Game(returning: true);
            game.EnterHub();
            var controller = InventoryController.Instance;
            var fitted = NewItem(7000, Cannon, 0, 0, xp: 150);
            fitted.perks.Add(Perk);
            controller.Items[7000] = InventoryItemBase.Create(fitted);
            var cannon = (InventoryItem)controller.Items[7000];
            // item_xp totals 0,100,300,700,1500,3100: 150 XP is level 2 of 6.
            Assert.Equal((2, 6, 50f, 200f), (cannon.Level, cannon.MaxLevel, cannon.LevelXP, cannon.LevelXPMax));

            // FuseDialog applies its preview locally as an update carrying only the new XP.
            controller.OnUpdateInventory(new UpdateInventory { items = { new Item { transient_id = 7000, xp = 750 } } });

            Assert.Same(cannon, controller.Items[7000]);
            Assert.Equal((4, 50f, 800f), (cannon.Level, cannon.LevelXP, cannon.LevelXPMax));
            Assert.Equal(new[] { Perk }, cannon.Perks);
            Assert.Equal((0, 0), (cannon.Context, cannon.Index));
            // The main value runs from ValueBase 100 at level 1 to ValueMax 200 at level 6.
            Assert.Equal(160f, cannon.Value);
        }
    }
}
