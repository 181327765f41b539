using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using Xunit;
using SD = global::StaticData;
using ShippedData = Ocean.Tests.StaticData.ShippedData;

namespace Ocean.Tests.Inventory
{
    // The engine stand-in, the static data and the controller's events are static, so these tests
    // run one by one, with the other engine tests.
    [Collection("Engine")]
    public class InventoryTests
    {
        static InventoryController NewController(bool connected = false)
        {
            EngineHost.Reset();
            SD.Load(ShippedData.Assets());
            if (connected)
            {
                RealtimeConnection.IsMultiThreaded = false;
                new GameObject().AddComponent<RealtimeConnection>();
            }
            var controller = new GameObject().AddComponent<InventoryController>();
            EngineHost.Step(1 / 30f);
            return controller;
        }

        // Types of the shipped data: cannon_1 (ATTACK), shooter_1, perk_cannon_cooldown, box_common.
        const uint Cannon = 1, Ship = 100001, Perk = 400001, Box = 500001;

        static Item NewItem(uint id, uint type, int context, int index, uint xp = 0)
        {
            return new Item { transient_id = id, type = type, context = context, index = index, xp = xp };
        }

        [Fact]
        public void InventoryMessageFromTheServerFillsTheControllerWithItsItems()
        {
            var controller = NewController(connected: true);
            using var server = new Ocean.Tests.Instance.ServerEnd(RealtimeConnection.Instance);

            var msg = new Ocean.Proto.Inventory { slots = 25 };
            msg.items.Add(NewItem(1, Ship, 0, -2));
            msg.items.Add(NewItem(2, Cannon, 0, 0, xp: 150));
            msg.items[1].perks.Add(Perk);
            msg.items.Add(NewItem(3, Perk, -1, 0));
            msg.items.Add(NewItem(4, Box, -1, 1));
            server.Server.Send(msg, Channel.Semantic.Base);

            Assert.True(server.Until(() => controller.Items.Count == 4));
            Assert.Equal(25u, controller.Size);
            Assert.Same(BaseItemRow.GetRow<ShipRow>("shooter_1"), Assert.IsType<InventoryShip>(controller.Items[1]).ShipData);
            var cannon = Assert.IsType<InventoryItem>(controller.Items[2]);
            Assert.Same(BaseItemRow.GetRow<ItemRow>("cannon_1"), cannon.ItemData);
            Assert.Equal(new[] { Perk }, cannon.Perks);
            Assert.Equal((0, 0), (cannon.Context, cannon.Index));
            Assert.Equal("perk_cannon_cooldown", Assert.IsType<InventoryPerk>(controller.Items[3]).PerkData.IDText);
            Assert.Equal("box_common", Assert.IsType<InventoryBox>(controller.Items[4]).BoxData.IDText);
            Assert.Equal(2, controller.ItemsInInventory());
        }

        [Fact]
        public void AnItemIsRefusedBySlotsOfAnotherCategory()
        {
            NewController();
            var cannon = InventoryItemBase.Create(NewItem(1, Cannon, -1, 0));
            var perk = InventoryItemBase.Create(NewItem(2, Perk, -1, 1));

            Assert.False(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.DEFENSE));
            Assert.False(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.PERK));
            Assert.False(perk.CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK));
            // Slot categories are bits: a slot taking attack or control items takes the cannon.
            Assert.True(cannon.CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK | ItemSlotCategory.Ctg.CONTROL));
            Assert.True(perk.CanBeFittedTo(ItemSlotCategory.Ctg.PERK));
        }

        [Fact]
        public void EverythingGoesBackToTheInventory()
        {
            NewController();

            Assert.True(InventoryItemBase.Create(NewItem(1, Cannon, 0, 0)).CanBeFittedTo(ItemSlotCategory.Ctg.NONE));
            Assert.True(InventoryItemBase.Create(NewItem(2, Box, -1, 0)).CanBeFittedTo(ItemSlotCategory.Ctg.NONE));
            Assert.False(InventoryItemBase.Create(NewItem(2, Box, -1, 0)).CanBeFittedTo(ItemSlotCategory.Ctg.ATTACK));
        }

        [Fact]
        public void FusedXpRaisesTheLevelAlongTheItemsCurve()
        {
            var controller = NewController();
            var fitted = NewItem(7, Cannon, 0, 0, xp: 150);
            fitted.perks.Add(Perk);
            controller.Items[7] = InventoryItemBase.Create(fitted);
            var cannon = (InventoryItem)controller.Items[7];
            // item_xp totals 0,100,300,700,1500,3100: 150 XP is level 2 of 6.
            Assert.Equal((2, 6, 50f, 200f), (cannon.Level, cannon.MaxLevel, cannon.LevelXP, cannon.LevelXPMax));

            // FuseDialog applies its preview locally as an update carrying only the new XP.
            controller.OnUpdateInventory(new UpdateInventory { items = { new Item { transient_id = 7, xp = 750 } } });

            Assert.Same(cannon, controller.Items[7]);
            Assert.Equal((4, 50f, 800f), (cannon.Level, cannon.LevelXP, cannon.LevelXPMax));
            Assert.Equal(new[] { Perk }, cannon.Perks);
            Assert.Equal((0, 0), (cannon.Context, cannon.Index));
            // The main value runs from ValueBase 100 at level 1 to ValueMax 200 at level 6.
            Assert.Equal(160f, cannon.Value);
        }

        [Fact]
        public void XpPastTheLastTotalIsTheTopLevel()
        {
            NewController();
            var cannon = new InventoryItem(Cannon, 5000);

            Assert.Equal(6, cannon.Level);
            Assert.True(cannon.IsMaxLevel);
            Assert.Equal(200f, cannon.Value);
            Assert.Equal(6, cannon.CalcLevel(3100));
            Assert.Equal(5, cannon.CalcLevel(3099));
        }
    }
}
