/*
 * Keeps the status bar only on arena maps; on other map types it destroys itself when enabled.
 */
using UnityEngine;

public class CombatStatusBar : MonoBehaviour
{
    void OnEnable()
    {
        if (InstanceController.MapData.Type != Ocean.Data.MapType.Type.ARENA)
            GameObject.Destroy(gameObject);
    }
}
