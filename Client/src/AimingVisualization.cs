/*
 * Base for skill aiming visuals; Aiming sets the boat, skill and target, and subclasses read them.
 */
using UnityEngine;

public class AimingVisualization : MonoBehaviour
{
    public PlayerBoat PlayerBoat { protected get; set; }
    public Skill Skill { protected get; set; }

    public Vector3 Target { protected get; set; }
}
