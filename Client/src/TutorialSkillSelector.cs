/*
 * Selects the skill of the m_skills child icon at a given index through CombatSkills.SelectSkill.
 */
using UnityEngine;

public class TutorialSkillSelector : MonoBehaviour
{
    public CombatSkills m_skills;

    private void SelectSkill(int index)
    {
        SkillIcon icon = m_skills.transform.GetChild(index).GetComponent<SkillIcon>();
        m_skills.SelectSkill(icon.Skill, icon, true);
    }
}
