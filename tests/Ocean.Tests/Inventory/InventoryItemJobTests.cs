using System;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Ocean.Tests.Inventory
{
    /// <summary>
    /// The item jobs of the shipyard, each started where the player starts it: fitting by drag and
    /// drop, fusing, evolving, slotting and salvaging perks, opening a box.
    /// </summary>
    public partial class InventoryJobTests
    {
        const uint Cannon2 = 2, Armor = 4, Perk = 400001;

        /// <summary>
        /// The icon of an item as the shipyard shows it in a slot of the inventory or the ship.
        /// </summary>
        static BaseItemIcon IconOf(Func<InventoryItemBase, bool> which)
        {
            return UnityEngine.Object.FindObjectsOfType<BaseItemIcon>().Single(i => i.Slot != null && i.Item != null && which(i.Item));
        }

        /// <summary>
        /// Drags the icon and drops it where drop says, as the event system calls the handlers.
        /// </summary>
        static void Drag(BaseItemIcon icon, Action<PointerEventData> drop)
        {
            var data = new PointerEventData(null) { pointerDrag = icon.gameObject, pointerPress = icon.gameObject, position = new UnityEngine.Vector2(30, 30) };
            var draggable = icon.GetComponent<Draggable>();
            draggable.OnInitializePotentialDrag(data);
            draggable.OnBeginDrag(data);
            Assert.True(draggable.IsDragging());
            drop(data);
            draggable.OnEndDrag(data);
        }

        static void Click(Component icon)
        {
            icon.GetComponent<Button>().onClick.Invoke();
        }

        static InventoryItemBase FittedCannon => Inventory.Items.Values.Single(i => i.Context == 0 && i.Index == 0);

        /// <summary>
        /// The box of the captain's level-2 reward, opened from its icon in the shipyard's inventory:
        /// a cannon, a cannon perk and armour, and 200 coins.
        /// </summary>
        static BoxOpeningDialog OpenBox()
        {
            Click(IconOf(i => i.TypeID == Box));
            var dialog = Dialog<BoxOpeningDialog>();
            Assert.True(DialogManager.Instance.HasDialog(dialog.gameObject));
            dialog.OpenClicked();
            Assert.True(Until(() => dialog.m_items.childCount == 4));
            return dialog;
        }

        [Fact]
        public void ADroppedItemSwapsWithTheFittedOneWhichThenMovesToTheFreeSlot()
        {
            EnterHub();
            HireGunner();
            OpenShipyard();
            uint fitted = FittedCannon.TemporaryID;
            uint reward = Inventory.Items.Values.Single(i => i.TypeID == Cannon && i.Context == -1).TemporaryID;

            var first = IconOf(i => i.TemporaryID == fitted).Slot;
            Drag(IconOf(i => i.TemporaryID == reward), first.OnDrop);
            Assert.Equal((0, 0), (Inventory.Items[reward].Context, Inventory.Items[reward].Index));
            Assert.Equal(-1, Inventory.Items[fitted].Context);

            var free = first.transform.parent.GetComponentsInChildren<ItemSlot>().Single(s => s.Item == null && s.m_slotCategory == ItemSlotCategory.Ctg.ATTACK);
            Drag(IconOf(i => i.TemporaryID == fitted), free.OnDrop);
            Assert.Equal((0, 1), (Inventory.Items[fitted].Context, Inventory.Items[fitted].Index));
            Settle();

            var items = ServerState().OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Contains(items, i => i.transient_id == reward && i.context == 0 && i.index == 0);
            Assert.Contains(items, i => i.transient_id == fitted && i.context == 0 && i.index == 1);
        }

        [Fact]
        public void FusingACannonIntoTheFittedOneGivesItsXpForItsFusePrice()
        {
            EnterHub();
            HireGunner();
            OpenShipyard();
            var target = FittedCannon;
            uint material = Inventory.Items.Values.Single(i => i.TypeID == Cannon && i.Context == -1).TemporaryID;
            Settle();
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            FuseDialog.Create((ItemIcon)IconOf(i => i == target)).Show();
            var fuse = Dialog<FuseDialog>();
            Drag(IconOf(i => i.TemporaryID == material), fuse.OnDrop);
            fuse.FuseClicked();

            // A new cannon is worth its curve's first step, 100 XP; its fuse price is 50 coins.
            Assert.False(DialogManager.Instance.HasDialog(fuse.gameObject));
            Assert.False(Inventory.Items.ContainsKey(material));
            Assert.Equal(100, ((InventoryItem)Inventory.Items[target.TemporaryID]).TotalXP);
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 50));
            var state = ServerState();
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Equal(100u, items.Single(i => i.transient_id == target.TemporaryID).xp);
            Assert.DoesNotContain(items, i => i.transient_id == material);
            Assert.Equal(coins - 50, Held(state, ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void ABoxOpensIntoItsItemsAndCoins()
        {
            EnterHub();
            HireGunner();
            OpenShipyard();
            Settle();
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            OpenBox();

            Assert.False(Inventory.ContainsItem(Box));
            Assert.Equal(3, Inventory.Items.Values.Count(i => i.TypeID == Cannon));
            Assert.True(Inventory.ContainsItem(Perk) && Inventory.ContainsItem(Armor));
            Assert.Equal(coins + 200, OceanResources.Get(ResourceType.Type.SC_ITEM));
            var state = ServerState();
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.DoesNotContain(items, i => i.type == Box);
            Assert.Equal(new[] { Cannon, Cannon, Cannon, Perk, Armor }.OrderBy(t => t), items.Where(i => i.index != -2).Select(i => i.type).OrderBy(t => t));
            Assert.Equal(coins + 200, Held(state, ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void APerkIsSlottedIntoTheFittedCannonAndSalvagedBackForItsPrice()
        {
            EnterHub();
            HireGunner();
            OpenShipyard();
            OpenBox();
            DialogManager.Instance.PopAllDialogs();
            var cannon = (InventoryItem)FittedCannon;
            uint perk = Inventory.Items.Values.Single(i => i.TypeID == Perk).TemporaryID;

            PerkFitDialog.Create((ItemIcon)IconOf(i => i == cannon)).Show();
            var fit = Dialog<PerkFitDialog>();
            var slot = fit.m_perks.GetComponentInChildren<PerkSlot>();
            Drag(IconOf(i => i.TemporaryID == perk), slot.OnDrop);
            fit.SlotPerks();
            Assert.True(Until(() => !Inventory.Items.ContainsKey(perk) && ((InventoryItem)Inventory.Items[cannon.TemporaryID]).Perks.SequenceEqual(new[] { Perk })));
            Settle();
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            // The fitted perk, clicked in its slot, opens its salvage info.
            PerkFitDialog.Create((ItemIcon)IconOf(i => i.TemporaryID == cannon.TemporaryID)).Show();
            EngineHost.Step(1 / 30f);
            Click(fit.m_perks.GetComponentInChildren<PerkSlot>().GetComponentInChildren<PerkIcon>());
            Dialog<PerkInfoDialog>().SalvageClicked();
            Assert.True(Until(() => Inventory.ContainsItem(Perk) && ((InventoryItem)Inventory.Items[cannon.TemporaryID]).Perks.Count == 0));
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 30));

            var state = ServerState();
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Empty(items.Single(i => i.transient_id == cannon.TemporaryID).perks);
            Assert.Contains(items, i => i.type == Perk && i.context == -1);
            Assert.Equal(coins - 30, Held(state, ResourceType.Type.SC_ITEM));
        }

        [Fact]
        public void TheFittedCannonEvolvesFeedingTwoCannonsOnceTheGunnerHasHisFirstTalent()
        {
            EnterHub();
            HireGunner();
            var talents = OpenTalents(Gunner);
            talents.SelectTalent();
            talents.ActivateClicked();
            OpenShipyard();
            OpenBox();
            DialogManager.Instance.PopAllDialogs();
            var cannon = FittedCannon;
            var feed = Inventory.Items.Values.Where(i => i.TypeID == Cannon && i != cannon).Select(i => i.TemporaryID).ToList();
            Settle();
            int coins = OceanResources.Get(ResourceType.Type.SC_ITEM);

            EvolutionDialog.Create((ItemIcon)IconOf(i => i == cannon)).Show();
            var evolution = Dialog<EvolutionDialog>();
            evolution.EvolveClicked();

            // The result closes the dialog; the cannon is now cannon_2, for 500 coins.
            Assert.True(Until(() => !DialogManager.Instance.HasDialog(evolution.gameObject)));
            Assert.Equal(Cannon2, Inventory.Items[cannon.TemporaryID].TypeID);
            Assert.DoesNotContain(feed, Inventory.Items.ContainsKey);
            Assert.True(Until(() => OceanResources.Get(ResourceType.Type.SC_ITEM) == coins - 500));
            var state = ServerState();
            var items = state.OfType<Ocean.Proto.Inventory>().Single().items;
            Assert.Contains(items, i => i.transient_id == cannon.TemporaryID && i.type == Cannon2 && i.context == 0 && i.index == 0);
            Assert.DoesNotContain(items, i => i.type == Cannon);
            Assert.Equal(coins - 500, Held(state, ResourceType.Type.SC_ITEM));
        }
    }
}
