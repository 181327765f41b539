/*
 * Fills an offer tile from an IAP row, a store product, an offer and a bundle row, and hides the
 * tile if any of them is null. It shows the discount and icon and rebuilds the item list from the
 * bundle's entries. It shows or hides the currency and inventory-slot rewards, and it points the
 * countdown at the offer's expiry.
 */
using UnityEngine;
using UnityEngine.UI;
using static Ralriro.Payment;

public class IAPOffer : IAPPlacement
{
	public TextLocalizer m_discount;
	public Image m_icon;
	public Transform m_itemContents;
	public GameObject m_hcReward;
	public Text m_hcRewardAmount;
	public GameObject m_inventorySlotsReward;
	public TextLocalizer m_inventorySlotsAmount;
	public CountdownTimer m_countdown;
	public Text m_price;

	public void Prepare(IAPRow iapRow, Product product, IAPShopDialog dialog, OfferController.Offer offer, OfferBundleRow offerRow)
	{
		if (iapRow == null || product == null || offer == null || offerRow == null)
		{
			gameObject.SetActive(false);
			return;
		}
		else
		{
			gameObject.SetActive(true);
		}

		m_dialog = dialog;
		m_product = product;

		// Populate the IAP offer with the UI information.
		m_discount.SetArguments(offerRow.OfferDiscount);
		m_icon.sprite = SceneAssets.Get<Sprite>(offerRow.Icon);

		// Create the offer item.
		m_itemContents.DestroyChildren();

		BundleRow bundleRow = StaticData.Bundles.Data.Single(r => r.BundleID == offerRow.ItemBundleID);
		for (int i = 0; i < bundleRow.Items.Length; i++)
		{
			// Each entry is looked up both as an item and as a box. An id matching both yields two
			// icons, and an id matching neither yields none.
			ItemRow itemRow = BaseItemRow.GetRow<ItemRow>(bundleRow.Items[i]);
			if (itemRow != null)
			{
				var itemIcon = ItemIcon.Create(itemRow);
				// The AspectRatioFitter makes each icon's height follow its width.
				itemIcon.gameObject.AddComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.WidthControlsHeight;
				itemIcon.transform.SetParent(m_itemContents, false);
				itemIcon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
				// With Draggable removed, the icon can't be dragged, and a click opens view-mode
				// info.
				Destroy(itemIcon.GetComponent<Draggable>());
			}

			ItemBoxRow boxRow = BaseItemRow.GetRow<ItemBoxRow>(bundleRow.Items[i]);
			if (boxRow != null)
			{
				var boxIcon = BoxIcon.Create(boxRow);
				boxIcon.gameObject.AddComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.WidthControlsHeight;
				boxIcon.transform.SetParent(m_itemContents, false);
				boxIcon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
				Destroy(boxIcon.GetComponent<Draggable>());
			}
		}

		if (bundleRow.HC != null)
		{
			// Shows the currency amount with a plus sign, so 50 reads "+50".
			m_hcRewardAmount.text = "+" + bundleRow.HC.Value;
		}
		else
		{
			m_hcReward.SetActive(false);
		}

		if (bundleRow.InventorySlots != null)
		{
			m_inventorySlotsAmount.SetArguments(bundleRow.InventorySlots.Value);
		}
		else
		{
			m_inventorySlotsReward.SetActive(false);
		}
		
		// The countdown runs toward the offer's expiration time.
		m_countdown.TargetFrame = offer.ExpirationTime;
		m_price.text = product.GetPrice();
	}
}
