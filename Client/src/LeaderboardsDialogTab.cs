/*
 * Shows one leaderboard type as a list of entry objects under a root transform. Existing children
 * are reused, and new ones are created or old ones destroyed until the count matches the rows. On
 * enable it subscribes to the controller's data event and asks the server for the board unless the
 * parent dialog is being restored. It then draws whatever data is already cached, and each later
 * data event for this type redraws it.
 */
using Ocean.Proto;
using UnityEngine;

public class LeaderboardsDialogTab : DialogTab<LeaderboardsDialogTab> {
    //===== Inspector ===============================
    public Transform m_root;
    public Leaderboard.Type m_type;
    public GameObject m_leaderboardEntryPrefab;
    
    //===============================================
    protected override void OnEnable() {
        base.OnEnable();

        // The prefab serves as a hidden template, and each clone is activated only after it has
        // been prepared.
        m_leaderboardEntryPrefab.SetActive(false);
        
        LeaderboardsController.OnLeaderboardData += Refresh;

        // While the parent is being restored no request is sent, and only the cached data is drawn
        // below.
        if (m_parent == null || !m_parent.IsBeingRestored) {
            RealtimeConnection.Send(new OpenLeaderboard { type = m_type });
        }
        Refresh(m_type);
    }

    void OnDisable() {
        LeaderboardsController.OnLeaderboardData -= Refresh;
    }

    void Refresh(Leaderboard.Type type) {
        if(type != m_type)
            return;
        if(!SingletonBehaviour<LeaderboardsController>.Instance.Leaderboards.ContainsKey(type))
            return;
        var leaderboard = SingletonBehaviour<LeaderboardsController>.Instance.Leaderboards[type];
        // With 12 rows and 8 children, 8 are reused and 4 cloned, and the delete loop runs for
        // none. With 5 rows, 5 are reused and children 7 down to 5 are destroyed.
        int numUsed = Mathf.Min(leaderboard.Count, m_root.childCount);

        for (int i = 0; i < numUsed; i++) {
            m_root.GetChild(i).GetComponent<ILeaderboardEntryBase>().Prepare(leaderboard[i], i);
        }

        for (int i = numUsed; i < leaderboard.Count; i++) {
            var obj = Instantiate(m_leaderboardEntryPrefab);
            obj.transform.SetParent(m_root, false);
            obj.GetComponent<ILeaderboardEntryBase>().Prepare(leaderboard[i], i);
            obj.SetActive(true);
        }

        // Counts down from the last child, so the trailing extras are the ones removed.
        for (int i = m_root.childCount - 1; i >= leaderboard.Count; i--) {
            Destroy(m_root.GetChild(i).gameObject);
        }
    }
}
