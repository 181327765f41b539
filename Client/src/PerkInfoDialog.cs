/*
 * Dialog showing details of one perk. Create gets the instance and stores the source icon, the
 * mode and an optional shop icon. OnEnable subscribes to item updates and fills the view, and any
 * update to the source's inventory item fills it again. Prepare reads perk data from the source's
 * item, or from a temporary perk built from the type ID when there is none, then shows the buy,
 * sell or salvage group that matches the mode. The buttons forward to the shop controller, while
 * salvage first checks inventory and spends the cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerkInfoDialog : Dialog {
	
	//===== Inspector =========================================
	public TextLocalizer m_name;
	public TextLocalizer m_rarity;
	public TextLocalizer m_type;
	public Text m_value;
	public TextLocalizer m_valueText;
	public Image m_effectIcon;
	public TextLocalizer m_effectText;
    public Image m_skillGroupIcon;
    public TextLocalizer m_skillGroupText;
    public Image m_crewIcon;
	public PerkIcon m_icon;
	public TextLocalizer m_description;
    public GameObject m_sellGroup;
	public GameObject m_buyGroup;
    public GameObject m_salvageGroup;
	public PriceLabel m_buyPriceLabel;
	public PriceLabel m_sellPriceLabel;
    public PriceLabel m_salvagePriceLabel;
	
	//===== Public ============================================
    public InventoryItem AttachedTo { get; set; }
    public uint SlotIndex { get; set; }


    //===== Private ===========================================
    ItemInfoDialog.Mode m_mode;
	ShopItemIcon m_shopIcon;
	PerkIcon SourceItem { get; set; }
	
	public static PerkInfoDialog Create(PerkIcon icon, ItemInfoDialog.Mode mode, ShopItemIcon shopicon = null) {
        var dialog = GetInstance<PerkInfoDialog>(SingletonBehaviour<DialogAssets>.Instance.PerkInfoDialog);
		dialog.SourceItem = icon;
		dialog.m_mode = mode;
		dialog.m_shopIcon = shopicon;

        return dialog;
    }

    //==============================================
    private void OnEnable () {
        InventoryController.OnItemUpdate += OnItemUpdate;
        Prepare();
    }

    //==============================================
    private void OnDisable () {
        InventoryController.OnItemUpdate -= OnItemUpdate;
    }

    //==============================================
    void OnItemUpdate(InventoryItemBase item) {
        if (SourceItem != null && item == SourceItem.Item) {
            Prepare();
        }
    }

    //==============================================
    void Prepare() {
        // Without a source icon nothing is filled, which can happen if OnEnable runs before Create
        // has set the fields.
        if (SourceItem == null)
            return;

        // With no inventory item, such as a shop entry, a perk is built from the type ID alone so
        // that the same data properties can be read.
        var item = SourceItem.Item != null ? SourceItem.Item as InventoryPerk :
            new InventoryPerk(new Ocean.Proto.Item { type = SourceItem.TypeID });

		var perk = item.PerkData;
        var itemPerk = item.ItemPerkData;

		m_name.TextID = itemPerk.ItemName;
		
		m_rarity.TextID = ItemInfoDialog.GetRarityName(perk.Rarity);
        m_rarity.Text.color = ItemInfoDialog.GetRarityColor(perk.Rarity);
		m_type.TextID = "PERK_TYPE";
		
		m_icon.Prepare(SourceItem);
		m_icon.DisableDragging();

        // The format string has a positive and a negative section with at most one decimal. For
        // example, 0.125 as a percentage shows +12.5%, and -3 as a plain value shows -3.
        m_value.text = itemPerk.AttributeValue.Value.ToString(itemPerk.ShowValueAsPercentage ? "+0.#%;-0.#%" : "+0.#;-0.#");
        m_valueText.TextID = itemPerk.Description;
        
        m_effectText.TextID = itemPerk.Name;
        m_effectIcon.sprite = SceneAssets.GetOrDefault<Sprite>(itemPerk.Icon);
        
        m_skillGroupIcon.sprite = SceneAssets.GetOrDefault<Sprite>(itemPerk.SkillGroupIcon);
        m_skillGroupText.TextID = itemPerk.SkillGroupName;
		
		m_description.TextID = "PERK_GENERAL_INFO";
		
		// All three groups are hidden first, so modes without a case, such as View, show none of
		// them.
		m_buyGroup.SetActive(false);
		m_sellGroup.SetActive(false);
        m_salvageGroup.SetActive(false);
		
		switch (m_mode) {
		case ItemInfoDialog.Mode.Buy:
			m_buyGroup.SetActive(true);
			// Buy mode reads the price from the shop icon passed to Create.
			m_buyPriceLabel.Prepare(m_shopIcon.Price);
			break;
		case ItemInfoDialog.Mode.Sell:
			m_sellGroup.SetActive(true);
			// The sell price comes from the source's row and is shown as a gain in its buy
			// currency.
			m_sellPriceLabel.Prepare((int) SourceItem.PerkData.SellPrice, SourceItem.PerkData.BuyCurrency, gain: true);
			break;
        case ItemInfoDialog.Mode.Salvage:
            m_salvageGroup.SetActive(true);
            m_salvagePriceLabel.Prepare(perk.SalvagePrice, perk.SalvageCurrency);
            break;
		}
	}

    public void BuyClicked() {
        ShopController.BuyItem(m_shopIcon);
    }

    public void SalvageClicked() {
        // The nested callbacks set the order: the inventory check, then spending the shown salvage
        // cost, then closing all dialogs and sending the salvage request.
        SingletonBehaviour<InventoryController>.Instance.OutOfInventoryCheck(1,
            () => {
                OceanResources.Spend(() => {
                    SingletonBehaviour<DialogManager>.Instance.PopAllDialogs();
                    RealtimeConnection.Send(new Ocean.Proto.SalvagePerk { item_id = AttachedTo.TemporaryID, perk_index = SlotIndex });
                }, null, m_salvagePriceLabel.Cost);
            });
    }
	
	public void SellClicked() {
		ShopController.SellItem(SourceItem.Item);
	}
}
