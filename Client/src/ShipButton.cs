/*
 * Shows one ship as a button, with its icon, color, name and a badge for its upgrade or locked
 * state. It is created from a prefab and filled by Prepare, then redraws itself on inventory,
 * captain level and resource events. A click selects an owned ship in its ShipsArea or opens a
 * purchase dialog; with no area, it sends a debug request for that ship.
 */
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Resources = UnityEngine.Resources;

public class ShipButton : BaseItemIcon
{
	public Image m_background;
	public GameObject m_selected;
	public TextLocalizer m_name;
	public Image m_stateIcon;
	public Image m_image;
	public Sprite m_spriteLocked;
	public Sprite m_spriteUpgrade;
	private ShipsArea m_area;

	public ShipRow ShipData { get; protected set; }

	public static ShipButton Create (InventoryShip ship, ShipsArea area = null)
	{
		ShipButton button = Create (ship.ShipData, ship, area);
		return button;
	}

	public static ShipButton Create (uint id)
	{
		return Create (BaseItemRow.GetRow<ShipRow> (id));
	}

	public static ShipButton Create (ShipRow data, InventoryShip item = null, ShipsArea area = null)
	{
		GameObject res = Resources.Load ("prefabs/ShipButton") as GameObject;
		GameObject obj = Instantiate (res);
		ShipButton comp = obj.GetComponent<ShipButton> ();
		comp.Prepare (data, item, area);
		return comp;
	}

	void Awake ()
	{
		// Subscribed in Awake, before Prepare runs, and removed in OnDestroy.
		InventoryController.OnItemUpdate += OnItemUpdate;
		CrewController.OnCaptainLevelChanged += OnCaptainLevelChanged;
		OceanResources.OnChanged += OnResourcesChanged;
	}

	void OnDestroy ()
	{
		InventoryController.OnItemUpdate -= OnItemUpdate;
		CrewController.OnCaptainLevelChanged -= OnCaptainLevelChanged;
		OceanResources.OnChanged -= OnResourcesChanged;
	}

	void OnItemUpdate (InventoryItemBase item)
	{
		// Index and Context together identify the item, so updates to other ships are ignored.
		if (Item != null && Item.Index == item.Index && Item.Context == item.Context) {
			Prepare (item.BaseData as ShipRow, item as InventoryShip, m_area);
			// A forced reselect refreshes the fitting panel for the active ship without sending a
			// new selection.
			if (InventoryController.Instance.ActiveShip == item.Context) {
				m_area.SelectShip (item.Context, true);
			}
		}
	}

	void OnCaptainLevelChanged ()
	{
		Prepare (ShipData, Item as InventoryShip, m_area);
	}

	void OnResourcesChanged (ResourceType.Type type)
	{
		if (ShipData.BuyCurrency == type) {
			Prepare (ShipData, Item as InventoryShip, m_area);
		}
	}

	void Prepare (ShipRow data, InventoryShip item, ShipsArea area)
	{
		ShipData = data;
		Item = item;
		m_area = area;
		m_name.TextID = data.Name;

		m_image.sprite = ShipIcon.LargeIcon (data);
		TypeID = data.ID;

		m_background.color = data.Color;

		// For an owned ship the badge refers to the next ship in its chain; for an unowned ship,
		// to the ship itself.
		ShipRow upgrade = Item != null ? ShipData.UpgradeToResolved : ShipData;
		// Unowned ships are drawn as a black silhouette.
		m_image.color = Item != null ? Color.white : Color.black;
		m_stateIcon.color = Color.white;

		// When the captain level allows it, the upgrade badge shows, turning red if the player
		// cannot afford the price; otherwise an unowned ship gets the lock badge and an owned ship
		// with no reachable upgrade gets none.
		if (upgrade != null && Captain.Level >= upgrade.CaptainRequirement) {
			m_stateIcon.gameObject.SetActive (true);
			m_stateIcon.sprite = m_spriteUpgrade;

			// Can we upgrade?
			if (OceanResources.Get (upgrade.BuyCurrency) < upgrade.BuyPrice) {
				m_stateIcon.color = Color.red;
			}
		} else if (Item == null) {
			m_stateIcon.gameObject.SetActive (true);
			m_stateIcon.sprite = m_spriteLocked;
		} else {
			m_stateIcon.gameObject.SetActive (false);
		}
	}

	public void OnClicked ()
	{
		if (m_area) {
			if (Item != null) {
				m_area.SelectShip (Item.Context);
			} else {
				// Purchase the next ship in the chain
				BuyShipDialog.Create (ShipData, m_area.m_currentShip).Show ();
			}
		} else {
			// Update shipyard
			DebugCheatShip msg = new DebugCheatShip ();
			// Without an area, as with Create(uint), a click asks the server for this ship and
			// disables the button so it cannot be clicked again.
			msg.item_id = TypeID;
			RealtimeConnection.Send (msg);
			GetComponent<Button>().interactable = false;
		}
	}

	public void SetSelected (bool selected)
	{
		m_selected.SetActive (selected);
	}
}
