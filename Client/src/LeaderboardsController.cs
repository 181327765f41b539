/*
 * Stores the latest entry list for each leaderboard type from realtime Leaderboard messages,
 * sorted by ascending rank, and raises OnLeaderboardData with that type after each update. A new
 * message for a type replaces its previous list.
 */
using System;
using System.Collections.Generic;
using static RTC;
using Ocean.Proto;
using UnityEngine;

public class LeaderboardsController : SingletonBehaviour<LeaderboardsController> {

    public delegate void OnLeaderboardDataAction(Leaderboard.Type type);
    public static event OnLeaderboardDataAction OnLeaderboardData;

    public Dictionary<Leaderboard.Type, List<Leaderboard.Entry>> Leaderboards { get; private set; }

    private void Start() {
        // Created in Start, so Leaderboards is null until then.
        Leaderboards = new Dictionary<Leaderboard.Type, List<Leaderboard.Entry>>();
        RealtimeConnection.AddListener<Leaderboard>(OnLeaderboard);
    }

    public override void OnDestroy() {
        base.OnDestroy();
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    private void OnLeaderboard(Leaderboard msg) {
        // The message's own list is kept and sorted in place, not copied.
        Leaderboards[msg.type] = msg.entries;

        Leaderboards[msg.type].Sort(CompareLeaderboardEntries);

        if (OnLeaderboardData != null)
            OnLeaderboardData(msg.type);
    }

    private static Int32 CompareLeaderboardEntries(Leaderboard.Entry lhs, Leaderboard.Entry rhs) {
        return lhs.rank.CompareTo(rhs.rank);
    }
}
