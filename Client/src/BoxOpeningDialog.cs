/*
 * Dialog for opening a box. Prepare resets the dialog, shows the box with a delayed glow and
 * listens for OpenResult. OpenClicked plays the open effect and sends an OpenItem request with the
 * box's temporary ID. OnOpenResult lays out the resulting resource labels and item icons on a
 * circle. A tip fades in if the box is not opened after a delay. Popped removes the realtime
 * listener.
 */
using Ocean.Proto;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;

public class BoxOpeningDialog : Dialog {
	
	public BoxIcon m_boxIcon;
	public Transform m_boxRoot;
	public Transform m_items;
	public GameObject m_priceLabelPrefab;
	public GameObject m_tip;
	public Animator m_openAnimation;
	public GameObject m_closeButton;
	public GameObject m_tutorialArrow;
	
	GameObject m_glow;
	GameObject m_openEffect;
	bool m_open;
	
	public static BoxOpeningDialog Create(InventoryBox item) {
		BoxOpeningDialog dialog = GetInstance<BoxOpeningDialog>(SingletonBehaviour<DialogAssets>.Instance.BoxOpeningDialog);
		dialog.Prepare(item);
		return dialog;
	}
	
	void Prepare(InventoryBox item) {
		m_tip.SetActive(false);
		// Clears rewards left over from a previous opening, since the dialog instance can be
		// reused.
		m_items.DestroyChildren();
		m_closeButton.SetActive(!HubTutorial.IsTutorial);
		
		if (m_glow != null) {
			Destroy(m_glow);
		}
		
		if (m_openEffect != null) {
			Destroy(m_openEffect);
		}
		
		m_open = false;
		m_boxIcon.Prepare(item);
		m_boxIcon.GetComponent<Animator>().enabled = true;

		// Runs on InstanceController, so the glow coroutine does not depend on this dialog being
		// active.
		SingletonBehaviour<InstanceController>.Instance.StartCoroutine(CreateEffect(m_boxIcon));
		RealtimeConnection.AddListener<OpenResult>(OnOpenResult);
	}
	
	IEnumerator CreateEffect(BoxIcon go) {
		// Waits until the end of the frame before loading the glow onto the icon.
		yield return new WaitForEndOfFrame();
		
		m_glow = go.LoadGlowEffect(512);
		m_glow.transform.SetParent(go.transform, false);
	}
	
	public override void Popped() {
		RealtimeConnection.RemoveListenersForTarget(this);
	}
	
	void OnEnable() {
		m_openAnimation.SetBool("Open", m_open);
		StartCoroutine(CoShopTip());
	}
	
	void OnDisable() {
		if (m_glow != null) {
			Destroy(m_glow);
		}
		
		if (m_openEffect != null) {
			Destroy(m_openEffect);
		}
	}
	
	public void OpenClicked() {
		// m_open makes repeated clicks send only one open request.
		if (!m_open) {
			m_open = true;
			m_boxIcon.GetComponent<Animator>().enabled = false;
			Destroy(m_glow);
			m_tip.SetActive(false);
			
			m_openEffect = m_boxIcon.LoadOpenEffect();
			m_openEffect.AddComponent<EffectBehaviour>();
			m_openEffect.transform.SetParent(m_boxRoot.transform, false);
			RealtimeConnection.Send(new OpenItem{ transient_id = m_boxIcon.Item.TemporaryID });
			AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.BoxOpenEvent);
		}
	}
	
	void OnOpenResult(OpenResult msg) {
		m_openAnimation.SetBool("Open", m_open);
		// Shuffles the item IDs so items are placed in random order.
		msg.transient_id.Shuffle();

		for (var i = 0; i < msg.resources.Count; i++) {
			GameObject go = Instantiate(m_priceLabelPrefab);
			go.transform.SetParent(m_items, false);
			go.GetComponent<PriceLabel>().Prepare(msg.resources[i], true, false, false, true);
			(go.transform as RectTransform).anchoredPosition = GetCoordinates(i, msg.transient_id.Count + msg.resources.Count);
			go.SetActive(true);
		}

		for (var i = msg.resources.Count; i < msg.resources.Count + msg.transient_id.Count; i++) {
			// Loop index minus the resource count maps back to the item ID list. Items are looked
			// up in the inventory by transient ID.
			BaseItemIcon icon = SingletonBehaviour<InventoryController>.Instance.Items[msg.transient_id[i - msg.resources.Count]].CreateIcon();
			icon.DisableDragging();
			if (!HubTutorial.IsTutorial) {
				icon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
			}

			icon.transform.SetParent(m_items, false);
			(icon.transform as RectTransform).anchoredPosition = GetCoordinates(i, msg.transient_id.Count + msg.resources.Count);
			(icon.transform as RectTransform).sizeDelta = new Vector2(320, 320);
			icon.LoadGlowEffect(320).transform.SetParent(icon.transform, false);
		}

		m_closeButton.SetActive(true);

		if (HubTutorial.IsTutorial) {
			m_tutorialArrow.SetActive(true);
		}
	}
	
	/// <summary>
	/// Orders resource types: SC_ITEM 1, SC_CREW 2, HC 3, VICTORY_TOKEN 4, and any other type 5.
	/// </summary>
	static int GetRank(Ocean.Data.ResourceType.Type type) {
		switch (type) {
		case Ocean.Data.ResourceType.Type.SC_CREW: return 2;
		case Ocean.Data.ResourceType.Type.SC_ITEM: return 1;
		case Ocean.Data.ResourceType.Type.HC: return 3;
		case Ocean.Data.ResourceType.Type.VICTORY_TOKEN: return 4;
		default: return 5;
		}
	}
	
	/// <summary>
	/// A single reward is centred. Otherwise slots are spread evenly on a circle of radius 400,
	/// offset by half a step. Example: with 4 slots, slot 0 is at angle π/4, which gives about
	/// (283, -283), and angle 0 points straight down.
	/// </summary>
	Vector2 GetCoordinates(int i, int count) {
		if (count == 1) {
			return Vector2.zero;
		}
		
		float angle = (i + .5f)/count * Mathf.PI*2;
		return new Vector2(Mathf.Sin(angle), -Mathf.Cos(angle)) * 400;
	}
	
	IEnumerator CoShopTip() {
		// The delay is 1 second during the tutorial and 5 seconds otherwise. The tip then fades in
		// over 0.5 seconds, ignoring time scale.
		yield return new WaitForSeconds(HubTutorial.IsTutorial ? 1 : 5);
		
		if (!m_open) {
			m_tip.SetActive(true);
			m_tip.GetComponent<Graphic>().canvasRenderer.SetAlpha(0);
			m_tip.GetComponent<Graphic>().CrossFadeAlpha(1, .5f, true);
		}
	}
}
