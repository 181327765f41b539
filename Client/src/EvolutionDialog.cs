/*
 * Shows an item-evolution dialog: the source item on one side, the target item of its evolution
 * recipe on the other, and between them the material items the recipe needs, taken from the
 * player's inventory. Prepare looks up the recipe first, since all three Prepare steps read
 * m_evolutionRow. It also fills m_materialItems before the Evolve button's state is set from that
 * list. EvolveClicked hands OceanResources.Spend a delegate that sends the source item, recipe ID
 * and chosen material IDs over the realtime connection, and any EvolutionResult reply closes the
 * dialog.
 */
using Ocean;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class EvolutionDialog : Dialog
{
    public ItemIcon m_icon;
    public TextLocalizer m_name;
    public TextLocalizer m_rarity;
    public TextLocalizer m_type;
    public Attributebar m_attributeBar;
    public Transform m_slots;
    public ItemSlot m_slot;

    public ItemIcon m_iconEvo;
    public TextLocalizer m_nameEvo;
    public TextLocalizer m_rarityEvo;
    public TextLocalizer m_typeEvo;
    public Attributebar m_attributeBarEvo;
    public Transform m_slotsEvo;
    public ItemSlot m_slotEvo;
    
    public Transform m_materials;
    public GameObject m_plusTemplate;
    public GameObject m_equalsTemplate;
    public CanvasGroup m_evolveButton;
    public PriceLabel m_evolvePrice;

    public GameObject m_dimming;

    private EvolutionRow m_evolutionRow;
    private InventoryItem m_item;
    /// <summary>
    /// Inventory keys of the items picked as materials, in recipe order; they are sent as the feed
    /// list.
    /// </summary>
    private List<uint> m_materialItems = new List<uint>();

    public static EvolutionDialog Create(ItemIcon icon)
    {
		var dialog = Dialog.GetInstance<EvolutionDialog>(SingletonBehaviour<DialogAssets>.Instance.EvolutionDialog);
        dialog.Prepare(icon);
		return dialog;
	}

    private void Prepare(ItemIcon icon)
    {
        try 
        {
            m_item = icon.Item as InventoryItem;
            // Picks the one recipe whose SourceID equals the item's IDText; a FindSingleException
            // lands in the catch below.
            m_evolutionRow = Extensions.Single(StaticData.Evolution.Data, new System.Predicate<EvolutionRow>(r => r.SourceID == icon.ItemData.IDText));

            PrepareCurrentItem(icon);
            PrepareEvolutionMaterials(m_item);
            PrepareNewItem(icon);

            // Evolve is enabled only if every recipe entry found an item: a recipe of 3 materials
            // with 2 matched gives 2 != 3, so the button stays off.
            UIUtils.SetInteractable(m_evolveButton, m_materialItems.Count == m_evolutionRow.Materials.Length);
            m_evolvePrice.Prepare((int)m_evolutionRow.Price, m_evolutionRow.Currency, false, false, false, false, false);
        }
        catch (FindSingleException)
        {
            // Any FindSingleException skips the rest of the setup and just disables the button.
            m_evolveButton.interactable = false;
        }
    }

    private void PrepareCurrentItem(ItemIcon item)
    {
        ItemRow data = item.ItemData;

        // Icon
        m_icon.Prepare(item);
        m_icon.DisableDragging();

        // Name
        m_name.TextID = data.Name;

        // Rarity
        m_rarity.TextID = ItemInfoDialog.GetRarityName(data.Rarity);
        m_rarity.Text.color = ItemInfoDialog.GetRarityColor(data.Rarity);

        // Type
        m_type.TextID = data.Category;

        // Stats
        var serverItem = item.Item as InventoryItem;

        // A copy of the item with the same context, index and perks but the type of the row named
        // by ValueGroupMaxItem, used for the third bar value.
        var maxGroupProto = new Ocean.Proto.Item();
        maxGroupProto.context = serverItem.Context;
        maxGroupProto.index = serverItem.Index;
        maxGroupProto.type = BaseItemRow.GetRow<ItemRow>(item.ItemData.ValueGroupMaxItem).ID;
        maxGroupProto.perks.AddRange(item.Perks);

        var assumedItem = new InventoryItem(maxGroupProto);

        // Three values feed the bar: the item as is (null last argument), the item with
        // (uint)int.MaxValue as last argument, and the max-group copy with that same argument.
        float currentAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, serverItem, null, null).Value.FinalValue;
        float assumedAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, serverItem, null, (uint)int.MaxValue).Value.FinalValue;
        float upgradedAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, assumedItem, null, (uint)int.MaxValue).Value.FinalValue;

        if(data.TruncateToInteger)
        {
            // Casting to int truncates toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
            currentAttributeValue = (int)currentAttributeValue;
            assumedAttributeValue = (int)assumedAttributeValue;
            upgradedAttributeValue = (int)upgradedAttributeValue;
        }
        
        m_attributeBar.SetValues(currentAttributeValue, assumedAttributeValue, upgradedAttributeValue, Localization.Instance.Get(data.ValueName));

        // Slots
        if (m_slot != null) Destroy(m_slot.gameObject);
        // Any slot from an earlier Prepare is destroyed first, so slots don't pile up under
        // m_slots.
        m_slot = ItemSlot.Create(data.SlotCategory);
        // Disable the click - work around for having a different canvas than the dialogs slot container
        m_slot.enabled = false;
        m_slot.m_points.text = data.SlotCost.ToString();
        m_slot.m_points.gameObject.SetActive(true);
        LayoutElement le = m_slot.gameObject.AddComponent<LayoutElement>();
        le.preferredHeight = 70.0f;
        le.preferredWidth = 70.0f;
        m_slot.gameObject.AddComponent<Shadow>().effectDistance = new Vector2(-2.0f, -2.0f);
        m_slot.transform.SetParent(m_slots, false);
        m_slot.transform.SetAsLastSibling();
    }

    private void PrepareEvolutionMaterials(InventoryItem item)
    {
        // Rebuilds from scratch: both the picked list and the children from an earlier call (plus
        // sign, icons, equals sign) are cleared.
        m_materialItems.Clear();

        m_materials.DestroyChildren();

        GameObject plus = Instantiate(m_plusTemplate);
        plus.transform.SetParent(m_materials, false);
        plus.SetActive(true);

        // The inventory is ordered by Context then Index, so the first matching item in that order
        // is chosen for each material.
        IEnumerable<KeyValuePair<uint, InventoryItemBase>> items = SingletonBehaviour<InventoryController>.Instance.Items.OrderBy(i => i.Value.Context).ThenBy(i => i.Value.Index);

        // Each recipe entry takes the first item with that ID that is neither the item being
        // evolved nor already picked, so repeated IDs get distinct items. With recipe [A, A] and
        // one A owned, the first entry is filled and the second stays unmatched.
        for (int i = 0; i < m_evolutionRow.Materials.Length; ++i)
        {
            InventoryItemBase materialItem = null;

            foreach (var entry in items)
            {
                if (entry.Value.BaseData.IDText == m_evolutionRow.Materials[i])
                {
                    if (item.TemporaryID != entry.Key)
                    {
                        if (!m_materialItems.Contains(entry.Key))
                        {
                            materialItem = entry.Value;

                            m_materialItems.Add(entry.Key);

                            break;
                        }
                    }
                }
            }

            if (materialItem != null)
            {
                var icon = materialItem.CreateIcon();
                icon.DisableDragging();
                icon.transform.SetParent(m_materials, false);
                icon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
            }
            else
            {
                // An unmatched entry shows a generic icon for the material ID at half alpha, so
                // the player sees what is missing.
                var icon = BaseItemIcon.Create(m_evolutionRow.Materials[i]);
                icon.DisableDragging();
                icon.transform.SetParent(m_materials, false);
                icon.gameObject.AddComponent<CanvasGroup>().alpha = 0.5f;
                icon.OpenInfoFromClick(ItemInfoDialog.Mode.View);
            }
        }

        GameObject equals = Instantiate(m_equalsTemplate);
        equals.transform.SetParent(m_materials, false);
        equals.SetActive(true);
    }

    private void PrepareNewItem(ItemIcon item)
    {
        // The target row comes from the recipe's TargetID; the preview item keeps the source
        // item's context, index and perks.
        ItemRow itemData = BaseItemRow.GetRow<ItemRow>(m_evolutionRow.TargetID);
        Ocean.Proto.Item newItemProto = new Ocean.Proto.Item();
        newItemProto.context = item.Item.Context;
        newItemProto.index = item.Item.Index;
        newItemProto.type = itemData.ID;
        newItemProto.perks.AddRange(item.Perks);

        InventoryItem newItem = new InventoryItem(newItemProto);

        // Icon
        m_iconEvo.Prepare(itemData);
        m_iconEvo.Prepare(newItem);
        m_iconEvo.DisableDragging();

        // Open info if not dragged
        m_iconEvo.OpenInfoFromClick(ItemInfoDialog.Mode.View);

        // Name
        m_nameEvo.TextID = itemData.Name;

        // Rarity
        m_rarityEvo.TextID = ItemInfoDialog.GetRarityName(itemData.Rarity);
        m_rarityEvo.Text.color = ItemInfoDialog.GetRarityColor(itemData.Rarity);

        // Type
        m_typeEvo.TextID = itemData.Category;

        // Stats
        var serverItem = newItem;

        var maxGroupProto = new Ocean.Proto.Item();
        maxGroupProto.context = serverItem.Context;
        maxGroupProto.index = serverItem.Index;
        // As in PrepareCurrentItem, but here the max-group type is read from the source item's row
        // (item.ItemData), not from itemData.
        maxGroupProto.type = BaseItemRow.GetRow<ItemRow>(item.ItemData.ValueGroupMaxItem).ID;
        maxGroupProto.perks.AddRange(item.Perks);

        var assumedItem = new InventoryItem(maxGroupProto);

        float currentAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, newItem, null, null).Value.FinalValue;
        float assumedAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, newItem, null, (uint)int.MaxValue).Value.FinalValue;
        float upgradedAttributeValue = ItemSystem.ComputeStatEx(Ocean.Data.PerksAttribute.Attribute.BASE_VALUE, assumedItem, null, (uint)int.MaxValue).Value.FinalValue;

        if(itemData.TruncateToInteger)
        {
            currentAttributeValue = (int)currentAttributeValue;
            assumedAttributeValue = (int)assumedAttributeValue;
            upgradedAttributeValue = (int)upgradedAttributeValue;
        }
        
        m_attributeBarEvo.SetValues(currentAttributeValue, assumedAttributeValue, upgradedAttributeValue, Localization.Instance.Get(itemData.ValueName));

        // Slots
        if (m_slotEvo != null) Destroy(m_slotEvo.gameObject);
        m_slotEvo = ItemSlot.Create(itemData.SlotCategory);
        // Disable the click - work around for having a different canvas than the dialogs slot container
        m_slotEvo.enabled = false;
        m_slotEvo.m_points.text = itemData.SlotCost.ToString();
        m_slotEvo.m_points.gameObject.SetActive(true);
        LayoutElement le = m_slotEvo.gameObject.AddComponent<LayoutElement>();
        le.preferredHeight = 70.0f;
        le.preferredWidth = 70.0f;
        m_slotEvo.gameObject.AddComponent<Shadow>().effectDistance = new Vector2(-2.0f, -2.0f);
        m_slotEvo.transform.SetParent(m_slotsEvo, false);
        m_slotEvo.transform.SetAsLastSibling();
    }

    private void OnEnable()
    {
        // The dialog listens for the server's evolution reply only while enabled; OnDisable
        // removes every listener registered for this object.
        RealtimeConnection.AddListener<Ocean.Proto.EvolutionResult>(OnEvolutionResult);
        m_dimming.SetActive(true);
    }

    private void OnDisable()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
        if (m_dimming != null)
        {
            m_dimming.SetActive(false);
        }
    }

    public void EvolveClicked()
    {
        // The send runs inside the delegate passed to OceanResources.Spend together with the price
        // label's cost; feed lists the material IDs in the order they were picked.
        OceanResources.Spend(delegate
        {
            var msg = new Ocean.Proto.Evolution();
            msg.item_id = m_item.TemporaryID;
            msg.evolution_id = m_evolutionRow.EvolutionID;
            msg.feed.AddRange(m_materialItems);
            RealtimeConnection.Send(msg);
        }, null, m_evolvePrice.Cost);
    }

    private void OnEvolutionResult(Ocean.Proto.EvolutionResult msg)
    {
        // Closes the dialog on any EvolutionResult, without reading its contents.
        Pop();
    }
}
