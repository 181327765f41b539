/*
 * Info dialog for a box icon. Create records the source icon, mode and optional shop icon.
 * OnEnable renders the dialog and subscribes to inventory updates, so it re-renders when that
 * icon's item changes. Only Buy mode reveals a group, priced from the shop icon; the sell group
 * stays hidden in every mode.
 */
using UnityEngine;

public class BoxInfoDialog : Dialog {
	
	public TextLocalizer m_name;
	public TextLocalizer m_rarity;
	public TextLocalizer m_type;
	public BoxIcon m_icon;
	public TextLocalizer m_description;
	public GameObject m_sellGroup;
	public GameObject m_buyGroup;
	public TextLocalizer m_buyText;
	public PriceLabel m_buyPriceLabel;
	public PriceLabel m_sellPriceLabel;
	
	ItemInfoDialog.Mode m_mode;
	ShopItemIcon m_shopIcon;

	/// <summary>
	/// Read again on every Prepare, so updates to the icon's data appear on re-render.
	/// </summary>
	BoxIcon SourceItem { get; set; }
	
	public static BoxInfoDialog Create(BoxIcon icon, ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {
		BoxInfoDialog dialog = GetInstance<BoxInfoDialog>(SingletonBehaviour<DialogAssets>.Instance.BoxInfoDialog);
		dialog.SourceItem = icon;
		dialog.m_mode = mode;
		dialog.m_shopIcon = shopicon;
		return dialog;
	}
	
	void OnEnable() {
		InventoryController.OnItemUpdate += OnItemUpdate;
		Prepare();
	}

	void OnDisable() {
		InventoryController.OnItemUpdate -= OnItemUpdate;
		// Drops any realtime listeners registered for this dialog.
		RealtimeConnection.RemoveListenersForTarget(this);
	}
	
	void OnItemUpdate(InventoryItemBase item) {
		// Reacts only to updates for the item behind the source icon.
		if (SourceItem != null && item == SourceItem.Item) {
			Prepare();
		}
	}
	
	void Prepare() {
		if (SourceItem == null) {
			return;
		}

		ItemBoxRow data = SourceItem.BoxData;
		m_name.TextID = data.Name;
		m_rarity.TextID = ItemInfoDialog.GetRarityName(data.Rarity);
		m_rarity.Text.color = ItemInfoDialog.GetRarityColor(data.Rarity);
		m_type.TextID = data.Category;
		// Copies the source icon's item or data into the dialog's own icon.
		m_icon.Prepare(SourceItem);
		m_icon.DisableDragging();
		m_description.TextID = data.Description;

		m_buyGroup.SetActive(false);
		m_sellGroup.SetActive(false);
		switch (m_mode) {
		
		case ItemInfoDialog.Mode.Buy:
			m_buyGroup.SetActive(true);
			// Buy mode relies on a shop icon being passed to Create.
			m_buyPriceLabel.Prepare(m_shopIcon.Price, false, false, true, false);
			break;
		}
	}
	
	public void BuyClicked() {
		ShopController.BuyItem(m_shopIcon);
	}
	
	public void SellClicked() {
		ShopController.SellItem(SourceItem.Item);
	}
}
