/*
 * Holds the bar of skill icons and tracks which skill is selected. AddSkill creates an icon whose
 * click selects its skill, and selects the first skill added without firing it. SelectSkill fires
 * instant-aiming skills immediately. Otherwise it moves the highlight, sets the aiming's skill,
 * changes the boat's weapon and sends the weapon index to the server. ClearSkills destroys all
 * icons and forgets the selection.
 */
using UnityEngine;
using UnityEngine.Events;

public class CombatSkills : SingletonBehaviour<CombatSkills>
{
    private Skill m_selectedSkill;
    private SkillIcon m_selectedSkillIcon;

    public void ClearSkills()
    {
        Extensions.DestroyChildren(transform);
        m_selectedSkill = null;
        m_selectedSkillIcon = null;
    }

    public void AddSkill(Skill skill)
    {
        SkillIcon icon = SkillIcon.Create(skill);
        icon.transform.SetParent(transform, false);
        icon.SetClickAction(delegate ()
        {
            SelectSkill(skill, icon);
        });
        if (m_selectedSkill == null)
        {
            // Passing activate false means an instant skill added first is selected rather than
            // fired.
            SelectSkill(skill, icon, false);
        }
    }

    public void SelectSkill(Skill skill, SkillIcon icon, bool activate = true, bool organic = true)
    {
        // Instant skills fire on every activation and leave the selection unchanged.
        if (activate && skill != null && skill.Static.Aiming == Ocean.Data.SkillAiming.Type.INSTANT) // takes care of activating already selected skills too (e.g. finishing a touch action by releasing the button)
        {
            SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.Fire(skill);
        }
        else if (m_selectedSkill != skill)
        {
            if (m_selectedSkillIcon != null)
                m_selectedSkillIcon.SetSelected(false, organic);

            m_selectedSkill = skill;
            m_selectedSkillIcon = icon;
            
            SingletonBehaviour<AimingSelector>.Instance.SelectedAiming.SetSelectedSkill(skill);
            SingletonBehaviour<InstanceController>.Instance.CurrentPlayerBoat.ChangeWeapon(skill.Dynamic.item_type_id);
            RealtimeConnection.Send(new Ocean.Proto.SelectedWeapon() { index = skill.Dynamic.index });
        }
        // Runs after either branch; when an instant skill fires, the previously selected icon
        // stays highlighted.
        m_selectedSkillIcon.SetSelected(true, organic);
    }
}
