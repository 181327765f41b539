/*
 * Counts deaths of players outside the chosen team, either the player's or the enemy's, and shows
 * the total in this object's Text. It subscribes to the static death event in Start and
 * unsubscribes in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillCounter : MonoBehaviour 
{
  public bool m_playerTeam = false;

  int m_count = 0;
  uint m_team;

  void Start()
  {
    m_team = m_playerTeam ? SingletonBehaviour<InstanceController>.Instance.PlayerTeam : SingletonBehaviour<InstanceController>.Instance.EnemyTeam;
    GetComponent<Text>().text = "0";
    InstanceController.OnPlayerDeath += OnPlayerDeath;
  }

  void OnDestroy()
  {
    InstanceController.OnPlayerDeath -= OnPlayerDeath;
  }

  void OnPlayerDeath(InstanceController.DeathReason reason,
                     InstanceController.Player killed,
                     InstanceController.Player killer,
                     uint? item)
  {
    if (m_team != killed.Team)
    {
      m_count++;
      GetComponent<Text>().text = m_count.ToString();
    }
  }
}
