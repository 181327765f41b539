/*
 * Inventory icon for boxes, built from the prefabs/BoxIcon prefab from either an owned
 * InventoryBox or static ItemBoxRow data. Preparing from an owned box stores it as Item. During
 * the hub tutorial, it also attaches a tutorial arrow and highlight if none exists yet. A click in
 * Sell mode opens the box once inventory space is checked; any other mode shows the box info
 * dialog.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;
using Resources = UnityEngine.Resources;

public class BoxIcon : BaseItemIcon {
	
	public Image m_icon;
	public ItemBoxRow BoxData { get; protected set; }

	public static new BoxIcon Create(InventoryBox item) {
		GameObject prefab = Resources.Load<GameObject>("prefabs/BoxIcon");
		GameObject go = Instantiate(prefab);
		BoxIcon icon = go.GetComponent<BoxIcon>();
		icon.Prepare(item);
		return icon;
	}
	
	public static new BoxIcon Create(uint id) {
		// Resolves the static row by ID and delegates to the row overload.
		return Create(BaseItemRow.GetRow<ItemBoxRow>(id));
	}

	public static new BoxIcon Create(ItemBoxRow data) {
		GameObject prefab = Resources.Load<GameObject>("prefabs/BoxIcon");
		GameObject go = Instantiate(prefab);
		BoxIcon icon = go.GetComponent<BoxIcon>();
		icon.Prepare(data);
		return icon;
	}
	
	public void Prepare(BoxIcon icon) {
		// Copying from another icon prefers its owned item, so Item is carried over too. Otherwise
		// only the static data is copied.
		if (icon.Item != null) {
			Prepare(icon.Item as InventoryBox);
		} else {
			Prepare(icon.BoxData);
		}
	}

	public void Prepare(InventoryBox item) {
		Item = item;
		Prepare(item.BoxData);

		// Creating the arrow only while m_boxArrow is null means later box icons don't add another
		// one. It is visible only in the "ShipyardOpenBox" tutorial state.
		if (HubTutorial.IsTutorial && SingletonBehaviour<HubTutorial>.Instance.m_boxArrow == null) {
			GameObject arrow = Instantiate(SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab);
			arrow.name = SingletonBehaviour<HubTutorial>.Instance.m_arrowPrefab.name;
			SingletonBehaviour<HubTutorial>.Instance.m_boxArrow = arrow.transform;
			arrow.SetActive(HubTutorial.State == "ShipyardOpenBox");
			arrow.transform.SetParent(transform, false);
			HubTutorial.SetArrowFromLeft(arrow.transform);
			SingletonBehaviour<HubTutorial>.Instance.ShowHighlight(SingletonBehaviour<HubTutorial>.Instance.m_boxArrow.parent, HubTutorial.State == "ShipyardOpenBox", true, 1000, true);			
		}
	}
	
	public void Prepare(ItemBoxRow data) {
		BoxData = data;
		m_icon.sprite = SceneAssets.GetOrDefault<Sprite>(data.Icon);
		TypeID = data.ID;
	}

	public override void OpenInfoFromClick(ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {
		SetClickAction(delegate {
			if (mode == ItemInfoDialog.Mode.Sell) {
				// Requires Item to be an InventoryBox. The box's InventoryNeed slot count is
				// checked before the opening dialog is shown.
				SingletonBehaviour<InventoryController>.Instance.OutOfInventoryCheck((Item as InventoryBox).BoxData.InventoryNeed, delegate {
					BoxOpeningDialog.Create(Item as InventoryBox).Show();
				});
			} else {
				BoxInfoDialog.Create(this, mode, shopicon).Show();
			}
		});
	}
}
