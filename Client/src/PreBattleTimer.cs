/*
 * Shows the pre-battle countdown every frame, rounding up and never below 1, with its own
 * localized string when one second remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreBattleTimer : MonoBehaviour {
    
    private void Update()
    {
        int timer = Mathf.Max(Mathf.CeilToInt(ArenaController.Instance.TimeRemaining), 1);

        if(timer > 1)
        {
            GetComponent<Text>().text = string.Format(Localization.Instance.Get("BATTLE_START_TIMER"), timer);
        }
        else
        {
            GetComponent<Text>().text = string.Format(Localization.Instance.Get("BATTLE_START_TIMER_ONE"), timer);
        }

    }
}
