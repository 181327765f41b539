/*
 * Keeps the client's copy of the player's inventory in step with realtime server messages and
 * announces each change through static events. A full Inventory message replaces the item map and
 * slot count, while add, remove and update messages patch single entries keyed by transient id,
 * and size and active ship messages set their values directly. Full and add messages also start a
 * coroutine that waits for the map to be shown and asks the server to check the COLLECTOR
 * achievement when enough distinct item types are held. The buy flows price rows with
 * ComputeInventoryExpansionCost, confirm in a dialog, spend HC, then send one purchase message per
 * row and grow Size locally straight away.
 */
using static RTC;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;

public class InventoryController : SingletonBehaviour<InventoryController>
{
    public static OceanEvent OnNewInventory = new OceanEvent();
    public static OceanEvent<InventoryItemBase> OnAdd = new OceanEvent<InventoryItemBase>();
    public static OceanEvent<InventoryItemBase> OnRemove = new OceanEvent<InventoryItemBase>();
    public static OceanEvent<InventoryItemBase> OnItemUpdate = new OceanEvent<InventoryItemBase>();
    public static OceanEvent<int> OnActiveShipChange = new OceanEvent<int>();
    public static OceanEvent<int> OnSizeChange = new OceanEvent<int>();

    // <transient_id, data>
    public Dictionary<uint, InventoryItemBase> Items = new Dictionary<uint, InventoryItemBase>();

    /// <summary>
    /// Slot count as last told by the server or raised locally after a purchase; it is compared
    /// against the number of items whose Context is -1.
    /// </summary>
    public uint Size { get; set; }

    public int ActiveShip { get; set; }

    void Start()
    {
        RealtimeConnection.AddListener<Ocean.Proto.Inventory>(OnInventory);
        RealtimeConnection.AddListener<Ocean.Proto.AddInventory>(OnAddInventory);
        RealtimeConnection.AddListener<Ocean.Proto.RemoveInventory>(OnRemoveInventory);
        RealtimeConnection.AddListener<Ocean.Proto.UpdateInventory>(OnUpdateInventory);
        RealtimeConnection.AddListener<Ocean.Proto.ActiveShip>(OnActiveShip);
        RealtimeConnection.AddListener<Ocean.Proto.BuyInventorySlotsResult>(OnBuyInventorySlotsResult);
        RealtimeConnection.AddListener<Ocean.Proto.InventorySizeChanged>(OnInventorySizeChanged);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    void OnInventory(Ocean.Proto.Inventory msg)
    {
        // OnSizeChange fires only when the slot count differs, but the item map is rebuilt and
        // OnNewInventory fires every time.
        var sizeChanged = Size != msg.slots;
        Size = msg.slots;
        if (sizeChanged)
            OnSizeChange.Invoke((int)Size);
        // Clearing first drops items missing from the new snapshot; listeners hear only
        // OnNewInventory, not a per-item OnRemove or OnAdd.
        Items.Clear();
        for (var i = 0; i < msg.items.Count; ++i)
            Items[msg.items[i].transient_id] = InventoryItemBase.Create(msg.items[i]);
        OnNewInventory.Invoke();
        StartCoroutine(CheckCollectorAchievement());
    }

    void OnAddInventory(Ocean.Proto.AddInventory msg)
    {
        for (var i = 0; i < msg.items.Count; ++i)
        {
            var item = InventoryItemBase.Create(msg.items[i]);
            // A transient id that is already held is overwritten by the new object, with no
            // OnRemove for the old one.
            Items[msg.items[i].transient_id] = item;
            OnAdd.Invoke(item);
        }
        StartCoroutine(CheckCollectorAchievement());
    }

    public void OnRemoveInventory(Ocean.Proto.RemoveInventory msg)
    {
        for (var i = 0; i < msg.items.Count; ++i)
        {
            InventoryItemBase item;
            // Unknown ids are skipped, so removing the same id twice fires OnRemove only once.
            if (Items.TryGetValue(msg.items[i].transient_id, out item)) {
                Items.Remove(msg.items[i].transient_id);    
                OnRemove.Invoke(item);
            }
        }
    }

    public void OnUpdateInventory(Ocean.Proto.UpdateInventory msg)
    {
        for (var i = 0; i < msg.items.Count; ++i)
        {
            // The indexer throws KeyNotFoundException for an id not held; a held item is refreshed
            // in place, so references listeners keep stay current.
            var item = Items[msg.items[i].transient_id];
            item.Refresh(msg.items[i]);
            OnItemUpdate.Invoke(item);
        }
    }

    void OnActiveShip(Ocean.Proto.ActiveShip msg)
    {
        ActiveShip = msg.index;
        OnActiveShipChange.Invoke(ActiveShip);
    }

    void OnBuyInventorySlotsResult(Ocean.Proto.BuyInventorySlotsResult msg)
    {
        // Only grows Size: a result that does not exceed the size BuyInventory already raised
        // locally changes nothing.
        if (msg.slots > Size)
        {
            Size = msg.slots;
            OnSizeChange.Invoke((int)Size);
        }
    }

    void OnInventorySizeChanged(Ocean.Proto.InventorySizeChanged msg)
    {
        // Unlike the purchase result, this sets the size unconditionally, so it can also shrink.
        Size = msg.new_size;
        OnSizeChange.Invoke((int)Size);
    }
    
    IEnumerator CheckCollectorAchievement(){

        // Waits one frame at a time until InstanceController exists and HasShowMapCalled is true.
        while (SingletonBehaviour<InstanceController>.Instance == null || !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled)
            yield return null;

        // All tiers of the COLLECTOR achievement; First() throws if the table holds none.
        var achievements = StaticData.Achievements.Data.Where(r => r.IDText == "COLLECTOR");
        var level = AchievementsController.GetAchievementStatus(achievements.First().ID);
        // The tier just above the current status; null when no such tier exists, which ends the
        // check without sending anything.
        var achievement = achievements.SingleOrDefault(r => r.Tier == level.Tier + 1);

        if (achievement != null)
        {
            // Counts distinct type ids among items with a non-negative Index; for example, three
            // items of types 5, 5 and 7 give 2.
            var amount = Items
                .Where(i => i.Value.Index >= 0)
                .Select(i => i.Value.TypeID)
                .Distinct()
                .Count();
            // The client only asks the server to check the achievement and awards nothing itself.
            if ((ulong)amount >= achievement.Requirement)
            {
                RealtimeConnection.Send(new Ocean.Proto.CheckAchievement
                {
                    achievement_id = achievements.First().ID
                });
            }
        }
    }

    public void UpdateAll()
    {
        // Re-announces every held item through OnItemUpdate without changing any data.
        var e = Items.GetEnumerator();
        while (e.MoveNext())
            OnItemUpdate.Invoke(e.Current.Value);
    }

    /// <summary>
    /// Matches on item type, not transient id, and counts items in any Context.
    /// </summary>
    public bool ContainsItem(uint id)
    {
        var e = Items.GetEnumerator();
        while (e.MoveNext())
            if (e.Current.Value.TypeID == id)
                return true;
        return false;
    }

    /// <summary>
    /// Like ContainsItem, but only counts items whose Context is -1, the same test ItemsInInventory
    /// uses.
    /// </summary>
    public bool ContainsItemInInventory(uint id)
    {
        var e = Items.GetEnumerator();
        while (e.MoveNext())
            if (e.Current.Value.TypeID == id)
                if (e.Current.Value.Context == -1)
                    return true;
        
        return false;
    }

    public int ItemsInInventory()
    {
        var count = 0;
        var e = Items.GetEnumerator();
        while (e.MoveNext())
            if (e.Current.Value.Context == -1)
                ++count;

        return count;
    }

    public void BuyInventory()
    {
        // No slots can be bought during the hub tutorial.
        if (HubTutorial.IsTutorial)
            return;

        int slots;
        int cost;
        // An increase of 1 always rounds up to one full row, so the dialog offers a whole row of
        // slots.
        ComputeInventoryExpansionCost(1, out slots, out cost);

        var confirm = ConfirmationDialog.Create();
        confirm.SetText("MI_BUY_INVENTORY_SLOTS", slots);
        confirm.SetButtonText("MB_BUY");
        confirm.ShowPrice(true);
        confirm.m_price.Prepare(cost, Ocean.Data.ResourceType.Type.HC);
        // On confirm, the cost is spent; the spend callback sends one empty BuyInventorySlots,
        // closes the dialog and adds one row to Size before any server reply.
        confirm.SetOk(delegate
        {
            OceanResources.Spend(delegate
            {
                RealtimeConnection.Send<Ocean.Proto.BuyInventorySlots>(null);
                SingletonBehaviour<DialogManager>.Instance.PopDialog();
                Size += StaticData.GetConfigUInt("INVENTORY_ROW_SIZE");
                OnSizeChange.Invoke((int)Size);
            },
            null,
            new Price(Ocean.Data.ResourceType.Type.HC, cost));
        });
        confirm.Show();
    }

    public void OutOfInventoryCheck(int increase, Dialog.EventHandler okHandler, Dialog.EventHandler closeHandler = null)
    {
        var count = ItemsInInventory();
        // Slots missing after adding increase items: for example, 18 items, increase 4 and Size 20
        // give 2 and prompt a purchase, while 0 or less runs okHandler at once.
        var remaining = (count + increase) - (int)Size;

        if (remaining > 0)
        {
            int cost;
            int slots;
            var rows = ComputeInventoryExpansionCost(remaining, out slots, out cost);

            var confirm = ConfirmationDialog.Create();
            confirm.SetText("MI_BUY_INVENTORY_SLOTS_FULL", slots);
            confirm.SetButtonText("MB_BUY");
            confirm.ShowPrice(true);
            confirm.m_price.Prepare(cost, Ocean.Data.ResourceType.Type.HC);
            confirm.SetOk(delegate
            {
                OceanResources.Spend(delegate
                {
                    // One purchase message per row, matching the row count used for the price.
                    for (var r = 0; r < rows; ++r)
                        RealtimeConnection.Send<Ocean.Proto.BuyInventorySlots>(null);
                    SingletonBehaviour<DialogManager>.Instance.PopDialog();
                    Size += (uint)rows * StaticData.GetConfigUInt("INVENTORY_ROW_SIZE");
                    OnSizeChange.Invoke((int)Size);

                    // okHandler runs only inside the spend callback; closeHandler is passed both
                    // to Spend and to the dialog's close.
                    okHandler();
                },
                closeHandler,
                new Price(Ocean.Data.ResourceType.Type.HC, cost));
            });
            confirm.SetClose(closeHandler);
            confirm.Show();
        }
        else
        {
            okHandler();
        }
    }

    /// <summary>
    /// Returns how many rows must be bought to fit increase more slots, along with the slots those
    /// rows add and their total price. Rows already bought are counted above
    /// DEFAULT_INVENTORY_SLOTS, and new row r costs InventoryUpgradePrices entry r, or the last
    /// entry once r runs past the table.
    /// </summary>
    int ComputeInventoryExpansionCost(int increase, out int slots, out int cost)
    {
        var default_size = StaticData.GetConfigInt("DEFAULT_INVENTORY_SLOTS");
        var row_size = StaticData.GetConfigInt("INVENTORY_ROW_SIZE");
        var rows = (int)(Size - default_size) / row_size;
        // Example with default 20, row size 5, Size 25 and increase 3: rows = 1 and new_rows =
        // (5+3)/5 + 1 = 2, giving one row, 5 slots and the price of entry 1.
        var new_rows = ((int)(Size - default_size) + increase) / row_size + (((increase % row_size) != 0) ? 1 : 0);
        slots = (new_rows - rows) * row_size;
        cost = 0;
        for (var r = rows; r < new_rows; ++r)
            cost += (StaticData.InventoryUpgradePrices.Data.Count > r 
                        ? StaticData.InventoryUpgradePrices.Data[r].Cost 
                        : StaticData.InventoryUpgradePrices.Data[StaticData.InventoryUpgradePrices.Data.Count - 1].Cost);

        return new_rows - rows;
    }
    
}
