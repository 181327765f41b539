/*
 * Dialog for buying a ship. Prepare fills in the name, slot icons with points by category, stats,
 * price and captain requirement. Buy sends a purchase through OceanResources.Spend, or a debug
 * cheat message when the ship tree UI is open. The dialog closes only when an AddInventory message
 * contains the ship, and it then selects the new ship in the shipyard.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Ocean.Data;

public class BuyShipDialog : Dialog
{
    public CanvasGroup m_buyGroup;
    public PriceLabel m_buyPriceLabel;

    public TextLocalizer m_nameNew;
    public Transform m_attackNew;
    public Transform m_controlNew;
    public Transform m_passiveNew;
    public Transform m_defenseNew;
    public Stat m_healthNew;
    public Stat m_speedNew;
    public Stat m_agilityNew;
    public Stat m_agilityTurretNew;
    public TextLocalizer m_captainReq;

    private ShipRow m_ship;

    public static BuyShipDialog Create(ShipRow ship, FittingShip fitting)
    {
        var dialog = GetInstance<BuyShipDialog>(SingletonBehaviour<DialogAssets>.Instance.BuyShipDialog);
        dialog.Prepare(ship, fitting);
        return dialog;
    }

    private void OnEnable()
    {
        // Listens for inventory grants only while enabled; OnDisable removes every
        // RealtimeConnection listener registered by this object.
        RealtimeConnection.AddListener<AddInventory>(OnInventory);
    }

    private void OnDisable()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    private void Prepare(ShipRow ship, FittingShip fitting)
    {
        ShipRow dataNew = ship;

        m_nameNew.TextID = dataNew.Name;

        // Removes slot icons from a previous ship so that each Prepare shows only this ship's
        // slots.
        Extensions.DestroyChildren(m_attackNew);
        Extensions.DestroyChildren(m_controlNew);
        Extensions.DestroyChildren(m_passiveNew);
        Extensions.DestroyChildren(m_defenseNew);

        for (int i = 0; i < dataNew.Slots.Length; i++)
        {
            // Single throws unless exactly one slot row has this text ID, so each slot name on the
            // ship must match exactly one row.
            SlotRow slotRow = StaticData.Slots.Data.Single(r => r.IDText == dataNew.Slots[i]);
            Transform parent = ParentFromCategory(slotRow.SlotCategory, true);

            ItemSlot slot = ItemSlot.Create(slotRow.SlotCategory);
            slot.enabled = false;

            slot.m_points.text = dataNew.GetPoints(slotRow.SlotCategory).ToString();
            slot.m_points.gameObject.SetActive(true);

            slot.transform.SetParent(parent, false);
        }

        m_healthNew.Prepare(dataNew.ID, PerksAttribute.Attribute.HIT_POINTS);
        m_speedNew.Prepare(dataNew.ID, PerksAttribute.Attribute.SPEED);
        m_agilityNew.Prepare(dataNew.ID, PerksAttribute.Attribute.AGILITY);
        m_agilityTurretNew.Prepare(dataNew.ID, PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY);

        m_buyPriceLabel.Prepare((int)dataNew.BuyPrice, dataNew.BuyCurrency);

        // Captain level gates buying unless the ship tree UI is open. For example, level 5 against
        // a requirement of 7 disables the buy group and shows the requirement text.
        bool canBuy = Captain.Level >= dataNew.CaptainRequirement || ShiptreeUI.ShiptreeUIOpen;
        m_buyGroup.SetInteractable(canBuy);

        m_captainReq.gameObject.SetActive(!canBuy);

        m_captainReq.SetArguments(dataNew.CaptainRequirement);

        m_ship = ship;
    }

    public void Buy()
    {
        if (ShiptreeUI.ShiptreeUIOpen)
        {
            // The buy group is disabled right after sending so it cannot be pressed again while
            // waiting for AddInventory.
            m_buyGroup.SetInteractable(false);
            RealtimeConnection.Send(new Ocean.Proto.DebugCheatShip { item_id = m_ship.ID });
            return;
        }

        // The purchase is handed to Spend as a callback along with the label's cost, and the
        // request is sent from inside that callback.
        OceanResources.Spend(() =>
      {
          m_buyGroup.SetInteractable(false);
          RealtimeConnection.Send(new Ocean.Proto.BuyShip { item_id = m_ship.ID });
      }, null, m_buyPriceLabel.Cost);
    }

    private Transform ParentFromCategory(ItemSlotCategory.Ctg category, bool newShip)
    {
        switch (category)
        {
            case ItemSlotCategory.Ctg.ATTACK:
                return m_attackNew;
            case ItemSlotCategory.Ctg.CONTROL:
                return m_controlNew;
            case ItemSlotCategory.Ctg.PASSIVE:
                return m_passiveNew;
            case ItemSlotCategory.Ctg.DEFENSE:
                return m_defenseNew;
        }

        return null;
    }

    private void OnInventory(AddInventory msg)
    {
        for (int i = 0; i < msg.items.Count; i++)
        {
            // Only an item whose type matches the ship being bought counts; other grants in the
            // same message are ignored.
            if (msg.items[i].type == m_ship.ID)
            {
                //going back to the shipyard with the new ship selected (also removes the buy dialog)
                Pop();
                // Passes the matching item's context to SelectShip, and the loop stops at the
                // first match.
                SingletonBehaviour<ShipsArea>.Instance.SelectShip(msg.items[i].context);
                break;
            }
        }
    }
}
