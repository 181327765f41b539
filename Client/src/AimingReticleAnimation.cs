/*
 * Draws the reticle's cooldown and hit state from the parent AimingReticle. The green image shows
 * when the skill is off cooldown and can hit; otherwise the white one shows. Fill is split between
 * the active image and the red image.
 */
using UnityEngine;
using UnityEngine.UI;

public class AimingReticleAnimation : MonoBehaviour
{
    public Image m_white;
    public Image m_red;
    public Image m_green;

    public Color m_notInRange;

    Image m_aiming;

    // Use this for initialization
    void Start()
    {
        m_aiming = m_white;
        m_white.enabled = true;
        m_green.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The parent is looked up every frame with no null check, so this component must sit under
        // an AimingReticle.
        var aimingReticle = GetComponentInParent<AimingReticle>();
        Skill skill = aimingReticle.CurrentSkill;
        // With no skill, the cooldown is 0 and the reticle is fully filled. For example, a
        // cooldown of 0.25 gives an active fill of 0.75 and a red fill of 0.25.
        float cooldown = skill != null ? skill.TotalCooldown() : 0;

        Image image = m_white;
        if (cooldown <= 0 && aimingReticle.CanHit)
        {
            image = m_green;
        }
        else if (cooldown <= 0 && aimingReticle.DistanceToReach > 0)
        {
            // Off cooldown but out of reach, the white image stays in use and is tinted.
            image.color = m_notInRange;
        }
        else
        {
            image.color = Color.white;
        }

        // Images are swapped only on a change, so each switch toggles enabled once.
        if (image != m_aiming)
        {
            m_aiming.enabled = false;
            m_aiming = image;
            m_aiming.enabled = true;
        }

        if (m_aiming.fillAmount != 1 - cooldown)
        {
            m_aiming.fillAmount = 1 - cooldown;
        }

        if (m_red.fillAmount != cooldown)
        {
            m_red.fillAmount = cooldown;
        }
    }
}
