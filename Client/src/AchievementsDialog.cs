/*
 * A Dialog subtype with no behaviour of its own beyond the base class.
 */
using UnityEngine;

public class AchievementsDialog : Dialog
{
    public AchievementsDialog()
    {
    }
}
