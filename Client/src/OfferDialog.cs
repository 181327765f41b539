/*
 * Shop dialog for a single offer. Create gets the instance through the dialog base, while
 * CreateForShop clones the prefab directly and hides the close button. Both run Prepare, which
 * finds the offer's bundle row and fills the name and description. PreparePlacements then fetches
 * the IAP product for that bundle and hands it to the first placement. The dialog pops itself when
 * its own offer expires while the dialog manager holds it, marks the offer seen when popped, and
 * asks the controller to expire the offer after a successful purchase.
 */
using static Ralriro.Payment;
using UnityEngine;

public class OfferDialog : IAPShopDialog {
    //===== Inspector ===============================
    public TextLocalizer m_name;
    public TextLocalizer m_description;
    public GameObject m_closeButton;

    //===============================================
    OfferController.Offer m_offer;
    /// <summary>
    /// Null when no bundle row matches the offer's ID, in which case Prepare leaves the texts and
    /// the close button untouched.
    /// </summary>
    OfferBundleRow m_offerRow;

    //===============================================
    public OfferController.Offer Offer {
        get { return m_offer; }
    }

    public static OfferDialog Create(OfferController.Offer offer) {
        var prefab = SingletonBehaviour<DialogAssets>.Instance.OfferDialog;
        var dialog = GetInstance<OfferDialog>(prefab);
        dialog.Prepare(offer);
        return dialog;
    }

    public static OfferDialog CreateForShop(OfferController.Offer offer) {
        var prefab = SingletonBehaviour<DialogAssets>.Instance.OfferDialog;
        var dialog = Instantiate(prefab).GetComponent<OfferDialog>();
        dialog.Prepare(offer, false);
        return dialog;
    }

    //==========================================
    public override void OnEnable() {
        base.OnEnable();

        // The handler is removed only in OnDestroy, so a disabled dialog still receives expiry
        // events.
        OfferController.OnOfferExpired += OfferExpired;
    }

    //==========================================
    void OnDestroy() {
        OfferController.OnOfferExpired -= OfferExpired;
    }

    //==========================================
    void Prepare(OfferController.Offer offer, bool canBeClosed = true) {
        m_offer = offer;
        m_offerRow = StaticData.OfferBundles.Data.SingleOrDefault(r => r.ID == m_offer.OfferBundleID);

        if(m_offerRow == null) {
            Debug.LogError("Offer bundle for bundle id " + m_offer.OfferBundleID + " not found!");
            return;
        }
        
        m_name.TextID = m_offerRow.Name;
        m_description.TextID = m_offerRow.Description;
        // Shop copies pass false, so they have no close button of their own.
        m_closeButton.SetActive(canBeClosed);
    }

    protected override void PreparePlacements() {
        IAPRow row;
        var product = SingletonPersistentBehaviour<IAPController>.Instance.GetProduct(m_offerRow.IAPID, out row);

        (m_placements[0] as IAPOffer).Prepare(row, product, this, m_offer, m_offerRow);
    }

    //==========================================
    public override void Popped() {
        m_offer.Seen = true;
    }

    //==========================================
    void OfferExpired(OfferController.Offer offer) {
        // Expiry of other offers is ignored, and Pop runs only while the dialog manager holds this
        // dialog.
        if(offer == m_offer && SingletonBehaviour<DialogManager>.Instance.HasDialog(gameObject)) {
            Pop();
        }
    }
    
    protected override void BuySuccessful() {
        // Hands the purchased offer to the offer controller to be expired.
        SingletonBehaviour<OfferController>.Instance.ExpireOffer(m_offer);
    }
}
