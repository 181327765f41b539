/*
 * Shows one status icon per player of either the local or the enemy team, then marks and reorders
 * icons as players die. Start builds the icons from the arena info and subscribes to the static
 * death event only when an arena controller exists; OnDestroy unsubscribes so a destroyed list is
 * no longer called.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ArenaShipList : MonoBehaviour
{
    public bool m_playerTeam = false;
    public GameObject m_classIconPrefab;
    private Dictionary<uint, StatusBarPlayerIndicator> m_icons = new Dictionary<uint, StatusBarPlayerIndicator>();
    private uint m_team;
    
    private void Start()
    {
        if (SingletonBehaviour<ArenaController>.Instance == null)
        {
            this.enabled = false;
        }
        else
        {
            InstanceController.OnPlayerDeath += new InstanceController.PlayerDeathAction(this.OnPlayerDeath);
            this.m_team = m_playerTeam ? SingletonBehaviour<InstanceController>.Instance.PlayerTeam : SingletonBehaviour<InstanceController>.Instance.EnemyTeam;
            // The own team is listed lowest infamy first and enemies highest first, with captain
            // level breaking ties in the same direction; icons are keyed by user id for death
            // lookups.
            var sortedPlayers = m_playerTeam
                ? InstanceController.ArenaInfo.teams[(int)m_team].players.OrderBy(r => r.infamy).ThenBy(r => r.captain_level)
                : InstanceController.ArenaInfo.teams[(int)m_team].players.OrderByDescending(r => r.infamy).ThenByDescending(r => r.captain_level);
            foreach (var player in sortedPlayers)
            {
                var iconObject = UnityEngine.Object.Instantiate<GameObject>(this.m_classIconPrefab);
                StatusBarPlayerIndicator indicator = iconObject.GetComponent<StatusBarPlayerIndicator>();
                indicator.Init(BaseItemRow.GetRow<ShipRow>(player.ship), player.name);
                iconObject.transform.SetParent(this.transform, false);
                this.m_icons[player.user_id] = indicator;
            }
        }
    }
        
    private void OnDestroy()
    {
        InstanceController.OnPlayerDeath -= new InstanceController.PlayerDeathAction(this.OnPlayerDeath);
    }

    private void OnPlayerDeath(InstanceController.DeathReason reason, InstanceController.Player killed, InstanceController.Player killer, uint? item)
    {
        if ((int)this.m_team != (int)killed.Team)
            return;
        this.m_icons[killed.ID].SetDead(true);
        // Dead icons move to the front of the own team's list and to the end of the enemy's.
        if (this.m_playerTeam)
        {
            this.m_icons[killed.ID].transform.SetAsFirstSibling();
        }
        else
        {
            this.m_icons[killed.ID].transform.SetAsLastSibling();
        }
    }
}
