/*
 * Fills a shop tile from a catalogue row and a store product: the amount and currency, the store
 * price text, and the optional image, text and ribbon. It also stores the dialog and product for
 * the inherited Buy. If either argument is null, the tile is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using static Ralriro.Payment;

public class IAPItem : IAPPlacement
{
	public Image m_image;
	public PriceLabel m_content;
	public Text m_price;
	public TextLocalizer m_text;
	public TextLocalizer m_ribbon;

	public void Prepare(IAPRow row, Product product, IAPShopDialog dialog)
	{
		gameObject.SetActive(row != null && product != null);
		if (row != null && product != null)
		{
			m_content.Prepare((int)row.Amount, row.Currency);
			m_price.text = product.GetPrice();
			m_dialog = dialog;
			m_product = product;

			if (m_image != null)
			{
				m_image.sprite = SceneAssets.Get<Sprite>(row.Image);
			}

			if (m_text != null)
			{
				m_text.TextID = row.Text;
			}

			if (m_ribbon != null)
			{
				m_ribbon.TextID = row.Ribbon;
			}
		}
	}
}
