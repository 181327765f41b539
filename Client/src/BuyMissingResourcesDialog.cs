/*
 * Offers to cover missing resources with HC. Create shows one label per missing price along with
 * their total HC cost. OkClicked runs the caller's handler and closes the dialog if the player
 * holds enough HC, and otherwise opens the out-of-pearls dialog.
 */
using Ocean.Data;
using Ocean.Proto;
using UnityEngine;

public class BuyMissingResourcesDialog : Dialog
{
    private EventHandler m_okHandler;
    public Transform m_priceGroup;
    public GameObject m_priceLabelPrefab;
    public PriceLabel m_cost;

    private int m_neededHC;

    public static BuyMissingResourcesDialog Create(EventHandler okHandler, params Price[] missing)
    {
        var dialog = GetInstance<BuyMissingResourcesDialog>(SingletonBehaviour<DialogAssets>.Instance.BuyMissingResourcesDialog);
        dialog.Prepare(okHandler, missing);
        return dialog;
    }

    private void Prepare(EventHandler okhandler, Price[] missing)
    {
        // Clears labels and the total left from any earlier Prepare so they do not pile up.
        Extensions.DestroyChildren(m_priceGroup);
        m_neededHC = 0;
        m_okHandler = okhandler;

        for (int i = 0; i < missing.Length; ++i)
        {
            var obj = Instantiate(m_priceLabelPrefab);
            obj.GetComponent<PriceLabel>().Prepare(missing[i].Value, missing[i].Type, true);
            obj.GetComponent<PriceLabel>().FontSize = 77;
            obj.transform.SetParent(m_priceGroup, false);
            m_neededHC += OceanResources.ConvertToHC(missing[i]);
        }

        m_cost.Prepare(m_neededHC, ResourceType.Type.HC);
    }

    public void OkClicked()
    {
        // An equal balance is enough; for example, needing 40 HC while holding exactly 40 passes.
        if (m_neededHC <= OceanResources.Get(ResourceType.Type.HC))
        {
            if (m_okHandler != null)
            {
                m_okHandler();
            }
            Pop();
        }
        else
        {
            OutOfPearlsDialog.Create().Show();
        }
    }
}
