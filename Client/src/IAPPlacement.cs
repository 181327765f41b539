/*
 * Base for shop tiles. Buy forwards the product set by a subclass's Prepare to the dialog, and
 * does nothing until a product is set.
 */
using UnityEngine;
using static Ralriro.Payment;

public class IAPPlacement : MonoBehaviour
{
	protected IAPShopDialog m_dialog;
	protected Product m_product;

	public void Buy()
	{
		if (m_product != null)
		{
			m_dialog.Buy(m_product);
		}
	}
}
