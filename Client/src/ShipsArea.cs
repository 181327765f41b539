/*
 * Builds the shipyard row with one ShipButton per upgrade chain, showing the owned ship on that
 * chain if there is one. It rebuilds whenever a ship is added or removed. It keeps owned buttons
 * by inventory context so SelectShip can move the highlight, and it reports a changed active ship
 * to the server.
 */
using System.Collections.Generic;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

public class ShipsArea : SingletonBehaviour<ShipsArea>
{
	public Transform m_root;
	public FittingShip m_currentShip;
	public GameObject m_shipSelector;
	/// <summary>
	/// Keyed by inventory Context and holding only the buttons of owned ships.
	/// </summary>
	private Dictionary<int, ShipButton> m_icons;

	void Start ()
	{
		// Inventory events follow Start and OnDestroy, so the row keeps rebuilding while disabled;
		// debug actions follow OnEnable and OnDisable.
		InventoryController.OnAdd += OnAdd;
		InventoryController.OnRemove += OnRemove;
		Prepare ();
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		InventoryController.OnAdd -= OnAdd;
		InventoryController.OnRemove -= OnRemove;
	}

	void OnEnable ()
	{
		DebugMenu.AddAction (this, "Ship selector", () => {
			m_shipSelector.SetActive (true);
		});
	}

	void OnDisable ()
	{
		DebugMenu.Remove (this);
	}

	void OnAdd (InventoryItemBase item)
	{
		if (BaseItemRow.GetType (item.TypeID) == BaseItemRow.ItemCategory.Ship) {
			Prepare ();
		}
	}

	void OnRemove (InventoryItemBase item)
	{
		if (BaseItemRow.GetType (item.TypeID) == BaseItemRow.ItemCategory.Ship) {
			Prepare ();
		}
	}

	public static InventoryItemBase GetOwnedOnThisPath(ShipRow root, IEnumerable<InventoryItemBase> ownedShips)
	{
		// Walks from the root along UpgradeToResolved and returns the owned item at the lowest
		// tier: for chain A→B→C where only C is owned it returns the C item, and it returns null
		// when nothing is owned.
		for (ShipRow r = root; r != null; r = r.UpgradeToResolved) {
			foreach (InventoryItemBase item in ownedShips) {
				if (item.TypeID == r.ID) {
					return item;
				}
			}
		}
		return null;
	}

	void Prepare ()
	{
		m_icons = new Dictionary<int, ShipButton> ();

		// While loading, destroy old ship icons
		m_root.DestroyChildren ();

		// The ships you own
		IEnumerable<InventoryItemBase> ownedShips = InventoryController.Instance.Items
			.Where (i => i.Value.Index == -2)
			.OrderBy (i => i.Value.Context)
			.Select (i => i.Value);

		// Prepare found ships
		foreach (ShipRow row in StaticData.Ships.Data.Where (s => s.UpgradeFromResolved == null && s.InShipyard).OrderBy(s => s.CaptainRequirement)) {
			// Only chain roots that are in the shipyard are iterated, lowest captain requirement
			// first; a ship owned anywhere on the chain replaces the root's button.
			InventoryItemBase item = GetOwnedOnThisPath (row, ownedShips);
			if (item != null) {
				ShipButton btn = ShipButton.Create (item as InventoryShip, this);
				m_icons [item.Context] = btn;

				btn.transform.SetParent (m_root.transform, false);
			} else {
				// Unowned chains get a button with no item, which shows the lock or upgrade badge
				// and opens the buy dialog.
				ShipButton btn = ShipButton.Create (row, null, this);
				btn.transform.SetParent (m_root.transform, false);
			}
		}

		if (m_icons.Count != 0) {
			// The active ship may have no entry in m_icons; then no button is highlighted.
			SelectShip (InventoryController.Instance.ActiveShip, true);
		}
	}

	public void SelectShip (int index, bool force = false)
	{
		// force lets Prepare and item updates redraw the current selection.
		if (InventoryController.Instance.ActiveShip == index && !force) {
			return;
		}

		ShipButton previous;
		if (InventoryController.Instance.ActiveShip >= 0 && m_icons.TryGetValue (InventoryController.Instance.ActiveShip, out previous)) {
			previous.SetSelected (false);
		}

		ShipButton selected;
		if (m_icons.TryGetValue (index, out selected)) {
			selected.SetSelected (true);
		}

		// Update upgrade UI
		InventoryShip ship = InventoryController.Instance.Items.Single (r => r.Value.Context == index && r.Value.Index == -2).Value as InventoryShip;
		// The lookup above uses Single, so exactly one ship item with Index -2 must have this
		// context.
		m_currentShip.Prepare (ship);

		// Tell server about change
		if (InventoryController.Instance.ActiveShip != index) {
			// The active index is set before sending, and a forced call on the already active ship
			// sends nothing.
			InventoryController.Instance.ActiveShip = index;
			ActiveShip msg = new ActiveShip ();
			msg.index = index;
			RealtimeConnection.Send (msg);
		}
	}
}
