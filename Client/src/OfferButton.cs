/*
 * Button for one offer. Prepare finds the offer's bundle row to set the icon, points the countdown
 * at the expiry time and keeps the offer, and a click opens the offer dialog for it.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

public class OfferButton : MonoBehaviour {

    //===== Inspector ===============================
    public Image m_icon;
    public CountdownTimer m_timer;

    //===============================================
    OfferController.Offer m_offer;

    //===============================================
    public void Prepare(OfferController.Offer offer) {
        var offerBundleRow = StaticData.OfferBundles.Data.Single(r => r.ID == offer.OfferBundleID);
        m_icon.sprite = SceneAssets.Get<Sprite>(offerBundleRow.Icon);
        m_timer.TargetFrame = offer.ExpirationTime;
        m_offer = offer;
    }

    //===============================================
    public void ShowOffer() {
        // Depends on Prepare having stored the offer first.
        OfferDialog.Create(m_offer).Show();
    }
}
