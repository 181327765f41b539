/*
 * Refreshes a Text label with the arena's remaining time once per second while the arena state is
 * at or before FINISHING. The loop starts each time the component is enabled.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ArenaClock : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(UpdateClock());
    }

    private IEnumerator UpdateClock()
    {
        while (true)
        {
            if (ArenaController.Instance != null && ArenaController.Instance.ArenaState <= ArenaController.State.FINISHING)
            {
                int timeRemaining = (int)ArenaController.Instance.TimeRemaining;
                // Time is truncated to whole seconds, and Abs keeps the seconds non-negative. For
                // example, 125.7 becomes 125 and shows as 2:05.
                int seconds = Mathf.Abs(timeRemaining % 60);
                int minutes = timeRemaining / 60;

                GetComponent<Text>().text = string.Format("{0}:{1:00}", minutes, seconds);
            }

            yield return new WaitForSeconds(1);
        }
    }
}
