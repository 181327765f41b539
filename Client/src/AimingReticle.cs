/*
 * Switches the reticle's child graphics to match the aiming type of the current skill. Update
 * compares CurrentSkill with the last skill it handled, so the children are toggled only when the
 * skill reference changes. CanHit, Fire and DistanceToReach are plain properties that other
 * components set, and AimingReticleAnimation reads them.
 */
using UnityEngine;

public class AimingReticle : MonoBehaviour
{
    public GameObject m_lowArc;
    public GameObject m_highArc;
    public GameObject m_waterSurface;
    public GameObject m_line;

    public Skill CurrentSkill { get; set; }
    public bool CanHit { get; set; }
    public bool Fire { get; set; }
    public float DistanceToReach { get; set; }
    public float DistanceAlpha { get; internal set; }

    /// <summary>
    /// Holds the last skill applied. Setting CurrentSkill to null is skipped, so the previous
    /// skill's graphics stay visible.
    /// </summary>
    private Skill m_oldSkill;

    // Update is called once per frame
    void Update()
    {
        if (CurrentSkill != null && m_oldSkill != CurrentSkill)
        {
            m_oldSkill = CurrentSkill;

            // Each case turns on exactly one of the four children. A type with no case here, such
            // as NONE, leaves the current graphics unchanged.
            switch (CurrentSkill.Static.Aiming)
            {
                // LINE shares the low-arc graphic with LOW_ARC.
                case Ocean.Data.SkillAiming.Type.LINE:
                case Ocean.Data.SkillAiming.Type.LOW_ARC:
                    m_lowArc.SetActive(true);
                    m_highArc.SetActive(false);
                    m_waterSurface.SetActive(false);
                    m_line.SetActive(false);
                    break;
                case Ocean.Data.SkillAiming.Type.HIGH_ARC:
                    m_lowArc.SetActive(false);
                    m_highArc.SetActive(true);
                    m_waterSurface.SetActive(false);
                    m_line.SetActive(false);
                    break;
                case Ocean.Data.SkillAiming.Type.CONE:
                    // For cone skills, the visualization name chooses between the line graphic and
                    // the water-surface graphic. Any name other than "Line" falls to the water
                    // surface.
                    if (CurrentSkill.Static.AimingVisualization == "Line")
                    {
                        m_lowArc.SetActive(false);
                        m_highArc.SetActive(false);
                        m_waterSurface.SetActive(false);
                        m_line.SetActive(true);
                    }
                    else
                    {
                        m_lowArc.SetActive(false);
                        m_highArc.SetActive(false);
                        m_waterSurface.SetActive(true);
                        m_line.SetActive(false);
                    }
                    break;
            }
        }
    }
}
