/*
 * Shows a ship's current slots and stats beside those of the ship it upgrades to, and sends the
 * upgrade request. Create fetches the dialog through Dialog.GetInstance and runs Prepare, which
 * rebuilds both columns, sets the price and gates the buy group on captain level, storing the ship
 * last. Upgrade passes the price label's cost to OceanResources.Spend with a callback that dims
 * the buy group and sends UpgradeShip with the ship's TemporaryID. While enabled, the dialog
 * listens for UpdateInventory and pops itself when a message lists that same id.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using Ocean;
using Ocean.Proto;
using static Ocean.Proto.Channel;

using Resource = Ocean.Data.ResourceType.Type;

/// <summary>
/// Dialog that allows the user to upgrade a ship to its next level.
/// </summary>
public class UpgradeShipDialog : Dialog
{
	public CanvasGroup m_buyGroup;
	public PriceLabel m_buyPriceLabel;
	
	public TextLocalizer m_nameOld;
	public Transform m_attackOld;
	public Transform m_controlOld;
	public Transform m_passiveOld;
	public Transform m_defenseOld;
	public Stat m_healthOld;
	public Stat m_speedOld;
	public Stat m_agilityOld;
	public Stat m_agilityTurretOld;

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

	/// <summary>
	/// Set only at the end of Prepare; Upgrade and OnUpdateInventory both read its TemporaryID, so
	/// Prepare has to run before either.
	/// </summary>
	private InventoryShip m_ship;

	/// <returns>Create an UpgradeShipDialog from a ship and fitting.</returns>
	public static UpgradeShipDialog Create(InventoryShip ship, FittingShip fitting)
	{
		var dialog = Dialog.GetInstance<UpgradeShipDialog>(SingletonBehaviour<DialogAssets>.Instance.UpgradeShipDialog);
		dialog.Prepare(ship, fitting);
		return dialog;
	}

	private void OnEnable()
	{
		RealtimeConnection.AddListener<UpdateInventory>(OnUpdateInventory);
	}

	private void OnDisable()
	{
		// Drops every realtime listener targeting this dialog, including the UpdateInventory one
		// added in OnEnable, so a disabled dialog no longer reacts to inventory updates.
		RealtimeConnection.RemoveListenersForTarget(this);
	}

	private void Prepare(InventoryShip ship, FittingShip fitting)
	{
		// Setup the old ship.
		var dataOld = ship.ShipData;
		m_nameOld.TextID = dataOld.Name;
		// Removes slot icons left by an earlier Prepare so a reused dialog does not pile them up.
		m_attackOld.DestroyChildren();
		m_controlOld.DestroyChildren();
		m_passiveOld.DestroyChildren();
		m_defenseOld.DestroyChildren();
		for (var i = 0; i < dataOld.Slots.Length; ++i)
		{
			// Single throws when no slot row, or more than one, has this ID.
			var slot = StaticData.Slots.Data.Single(r => r.IDText == dataOld.Slots[i]);
			var parent = ParentFromCategory(slot.SlotCategory, false);
			var itemSlot = ItemSlot.Create(slot.SlotCategory);
			itemSlot.enabled = false;
            // The points come from the slot's category, so every slot of one category shows the
            // same number.
            itemSlot.m_points.text = dataOld.GetPoints(slot.SlotCategory).ToString();
			itemSlot.m_points.gameObject.SetActive(true);
			itemSlot.transform.SetParent(parent, false);
		}
		// Preparing by row ID makes Stat look up the ShipRow, so speed, agility and turret
		// velocity are capped at that row's maximums and turn green once reached.
		m_healthOld.Prepare(dataOld.ID, Ocean.Data.PerksAttribute.Attribute.HIT_POINTS);
		m_speedOld.Prepare(dataOld.ID, Ocean.Data.PerksAttribute.Attribute.SPEED);
		m_agilityOld.Prepare(dataOld.ID, Ocean.Data.PerksAttribute.Attribute.AGILITY);
		m_agilityTurretOld.Prepare(dataOld.ID, Ocean.Data.PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY);

		// Setup the new ship.
		var dataNew = ship.ShipData.UpgradeToResolved;
		m_nameNew.TextID = dataNew.Name;
		m_attackNew.DestroyChildren();
		m_controlNew.DestroyChildren();
		m_passiveNew.DestroyChildren();
		m_defenseNew.DestroyChildren();
		for (var i = 0; i < dataNew.Slots.Length; ++i)
		{
			var slot = StaticData.Slots.Data.Single(r => r.IDText == dataNew.Slots[i]);
			var parent = ParentFromCategory(slot.SlotCategory, true);
			var itemSlot = ItemSlot.Create(slot.SlotCategory);
			itemSlot.enabled = false;
			itemSlot.m_points.text = dataNew.GetPoints(slot.SlotCategory).ToString();
			itemSlot.m_points.gameObject.SetActive(true);
			itemSlot.transform.SetParent(parent, false);
		}
		m_healthNew.Prepare(dataNew.ID, Ocean.Data.PerksAttribute.Attribute.HIT_POINTS);
		m_speedNew.Prepare(dataNew.ID, Ocean.Data.PerksAttribute.Attribute.SPEED);
		m_agilityNew.Prepare(dataNew.ID, Ocean.Data.PerksAttribute.Attribute.AGILITY);
		m_agilityTurretNew.Prepare(dataNew.ID, Ocean.Data.PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY);
		
		// Prepare the buy price
		m_buyPriceLabel.Prepare((int)dataNew.BuyPrice, dataNew.BuyCurrency);

        // Check captain level
        var captainLevelReq = Captain.Level >= dataNew.CaptainRequirement;
        // Below the required captain level the buy group drops to half alpha and stops taking
        // raycasts, and the requirement text is shown only then.
        UIUtils.SetInteractable(m_buyGroup, captainLevelReq);
        m_captainReq.gameObject.SetActive(!captainLevelReq);
        m_captainReq.SetArguments(dataNew.CaptainRequirement);

		// Finish
		m_ship = ship;
	}

	/// <summary>
	/// Upgrade this ship with the price provided.
	/// </summary>
	public void Upgrade()
	{
		// Nothing in this dialog re-enables the buy group after the callback dims it, except
		// another Prepare.
		OceanResources.Spend(() =>
		{
			// Disable our buy options
			UIUtils.SetInteractable(m_buyGroup, false);

			// Request the upgrade
			RealtimeConnection.Send(new UpgradeShip() { transient_id = m_ship.TemporaryID });
		}, null, m_buyPriceLabel.Cost);
	}

    /// <summary>
    /// An unlisted category returns null, and SetParent with null leaves the new slot at the scene
    /// root.
    /// </summary>
    private Transform ParentFromCategory(Ocean.Data.ItemSlotCategory.Ctg category, bool newShip)
    {
        switch (category)
        {
        case Ocean.Data.ItemSlotCategory.Ctg.ATTACK:
            return newShip ? m_attackNew : m_attackOld;
        case Ocean.Data.ItemSlotCategory.Ctg.CONTROL:
            return newShip ? m_controlNew : m_controlOld;
        case Ocean.Data.ItemSlotCategory.Ctg.PASSIVE:
            return newShip ? m_passiveNew : m_passiveOld;
        case Ocean.Data.ItemSlotCategory.Ctg.DEFENSE:
            return newShip ? m_defenseNew : m_defenseOld;
        }

        return null;
    }

    private void OnUpdateInventory(UpdateInventory msg)
	{
		foreach (var item in msg.items)
		{
			// Pops on the first matching item and stops; messages without this ship's id leave the
			// dialog open.
			if (item.transient_id == m_ship.TemporaryID)
			{
				// Close ourselves
				Pop();
				return;
			}
		}
	}
}
