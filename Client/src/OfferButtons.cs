/*
 * Keeps one offer button per live offer under this object. From Start until destruction it listens
 * to the offer controller's created and expired events. For each new offer it clones the button
 * prefab, and it destroys the matching clone when that offer expires. The dictionary maps each
 * offer to its button so that expiry can find it.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfferButtons : MonoBehaviour {

    //===== Inspector ===============================
    public GameObject m_buttonPrefab;

    //===============================================
    private Dictionary<OfferController.Offer, OfferButton> m_offerButtons = new Dictionary<OfferController.Offer, OfferButton>();

    //===============================================
    private void Start() {
        OfferController.OnOfferCreated += OnOfferCreated;
        OfferController.OnOfferExpired += OnOfferExpired;
    }

    //===============================================
    private void OnDestroy() {
        OfferController.OnOfferCreated -= OnOfferCreated;
        OfferController.OnOfferExpired -= OnOfferExpired;
    }

    //===============================================
    private void OnOfferCreated(OfferController.Offer offer) {
        var button = Instantiate(m_buttonPrefab).GetComponent<OfferButton>();
        button.Prepare(offer);
        // The false argument keeps the prefab's local layout values when the button is parented
        // under this object.
        button.transform.SetParent(transform, false);
        button.gameObject.SetActive(true);

        // If the same offer is reported twice, the entry is overwritten with the newest button.
        m_offerButtons[offer] = button;
    }

    //===============================================
    private void OnOfferExpired(OfferController.Offer offer) {
        // The dictionary indexer throws KeyNotFoundException for an offer that has no button here.
        var button = m_offerButtons[offer];
        Destroy(button.gameObject);

        m_offerButtons.Remove(offer);
    }
}
