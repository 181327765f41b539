/*
 * Shows one skill as a clickable icon. Create builds it from the prefab and the skill's item row,
 * and SetSelected toggles the highlight and may raise the static OnSelect event. Update mirrors
 * the cooldown fill and plays the reload sound when the cooldown ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillIcon : MonoBehaviour
{
    public Image m_background;
    public Image m_item;
    public Image m_border;
    public Image m_tier;
    public Image m_cooldown;
    public GameObject m_highlight;
    public GameObject m_notSelected;

    private Skill m_skill;
    private bool m_reloading;

    public delegate void SelectAction();
    public static event SelectAction OnSelect;

    public Skill Skill
    {
        get
        {
            return m_skill;
        }
    }

    public static SkillIcon Create(Skill skill)
    {
        var prefab = Resources.Load<GameObject>("prefabs/SkillIcon");
        var go = Instantiate(prefab);
        var icon = go.GetComponent<SkillIcon>();

        var row = BaseItemRow.GetRow<ItemRow>(skill.Dynamic.item_type_id);

        // Set icons
        icon.m_background.sprite = ItemIcon.LoadBackground(row);
        icon.m_item.sprite = ItemIcon.LoadIcon(row);
        icon.m_border.sprite = ItemIcon.LoadBorder(row);
        
        icon.m_skill = skill;
        // The tier badge appears only when the evolution is above 1.
        if (row.Evolution > 1)
        {
            icon.m_tier.gameObject.SetActive(true);
            icon.m_tier.sprite = ItemIcon.LoadEvolution(row);
        }
        else
        {
            icon.m_tier.gameObject.SetActive(false);
        }

        return icon;
    }

    /// <summary>
    /// Old listeners are cleared first so handlers never stack, and a null action disables the
    /// button.
    /// </summary>
    public void SetClickAction(UnityEngine.Events.UnityAction onClick)
    {
        GetComponent<Button>().enabled = onClick != null;
        GetComponent<Button>().onClick.RemoveAllListeners();
        if (onClick != null)
            GetComponent<Button>().onClick.AddListener(onClick);
    }

    /// <summary>
    /// Pass organic false to change the look without raising OnSelect.
    /// </summary>
    public void SetSelected(bool selected, bool organic = true)
    {
        m_highlight.SetActive(selected);
        m_notSelected.SetActive(!selected);

        if (OnSelect != null && organic)
            OnSelect();
    }

    void Update()
    {
        if (m_cooldown.fillAmount != m_skill.TotalCooldown())
        {
            m_cooldown.fillAmount = m_skill.TotalCooldown();
            m_reloading = true;
        }
        // Any change in the fill marks a reload, so the sound plays once when the cooldown reaches
        // zero; for example, 0.3 and then 0 plays it on the frame that reaches 0.
        if (m_reloading && m_skill.TotalCooldown() <= 0.0f)
        {
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.WeaponReloadEvent);
            m_reloading = false;
        }
    }
}
