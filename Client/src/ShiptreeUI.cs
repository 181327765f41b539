/*
 * Lists every shipyard ship as a button and dims the ones already owned, rebuilding when a ship is
 * added; a static flag tells others whether it is open.
 */
using Ocean.Data;
using UnityEngine;
using UnityEngine.UI;

public class ShiptreeUI : MonoBehaviour
{
	public GridLayoutGroup m_root;
	public static bool ShiptreeUIOpen { get; private set; }

	void OnEnable ()
	{
		ShiptreeUIOpen = true;

		InventoryController.OnAdd += OnAdd;
		Prepare ();
	}

	void OnDisable ()
	{
		ShiptreeUIOpen = false;
		InventoryController.OnAdd -= OnAdd;
	}

	void OnAdd (InventoryItemBase item)
	{
		if (BaseItemRow.GetType (item.TypeID) == BaseItemRow.ItemCategory.Ship) {
			Prepare ();
		}
	}

	// Fills icon root with buttons for each ship available in the shipyard
	void Prepare ()
	{
		m_root.transform.DestroyChildren ();

		for (int i = 0; i < StaticData.Ships.Data.Count; i++) {
			if (StaticData.Ships.Data [i].InShipyard) {
				// These buttons have no ShipsArea, so a click sends a debug ship request.
				ShipButton btn = ShipButton.Create (StaticData.Ships.Data [i].ID);
				btn.transform.SetParent (m_root.transform, false);

				CanvasGroup grp = btn.gameObject.GetOrAddComponent<CanvasGroup>();
				// A button stays interactive only while its ship is absent from the inventory.
				UIUtils.SetInteractable(grp, !InventoryController.Instance.ContainsItem (StaticData.Ships.Data [i].ID));
			}
		}
	}
}
