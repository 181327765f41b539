using Ocean.Proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArenaController : SingletonBehaviour<ArenaController>
{
    /// <summary>
    /// Arena states by their client meaning; FINISHING is the last state in which the match clock
    /// still runs.
    /// </summary>
    public static class State
    {
        public const ArenaState.State FINISHING = Ocean.Proto.ArenaState.State.ALMOST_OVER;
    }

    public float TimeRemaining
    {
        get
        {
            Frame frame = SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame;
            // Frames run at 30 per second, e.g. 900 frames left gives 30 seconds. Both ids are
            // uint, so the difference is taken as a signed long and goes negative once the current
            // frame passes the end frame.
            return ((long)m_endFrameId - frame.Id) / 30f;
        }
    }
    public ArenaState.State ArenaState { get; private set; }
    public ArenaResult ArenaResult { get; private set; }
    private uint m_endFrameId;

    public override void Awake()
    {
        // Only meaningful in arena maps; elsewhere the component removes itself before registering
        // anything.
        if (InstanceController.MapData.Type != Ocean.Data.MapType.Type.ARENA)
        {
            Destroy(this);
            return;
        }
        base.Awake();
        RealtimeConnection.AddListener<ArenaState>(OnArenaState);
        RealtimeConnection.AddListener<ArenaResult>(OnArenaResult);

        DebugMenu.AddAction(this, "Win!", () =>
        {
            // Debug actions: kill every active boat on the enemy team or on the player's own team
            // to force the match result.
            foreach (var player in InstanceController.Instance.Players)
            {
                if (player.Value.ActiveBoat != null && player.Value.Team != InstanceController.Instance.PlayerTeam)
                {
                    RealtimeConnection.Send(new DebugKill { ship_id = player.Value.ActiveBoat.ObjectId });
                }
            }
        });

        DebugMenu.AddAction(this, "Lose!", () =>
        {
            foreach (var player in InstanceController.Instance.Players)
            {
                if (player.Value.ActiveBoat != null && player.Value.Team == InstanceController.Instance.PlayerTeam)
                {
                    RealtimeConnection.Send(new DebugKill { ship_id = player.Value.ActiveBoat.ObjectId });
                }
            }
        });

        gameObject.AddComponent<FPSAnalytics>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Listeners and debug actions are keyed on this component, so both are removed here.
        RealtimeConnection.RemoveListenersForTarget(this);
        DebugMenu.Remove(this);
    }

    void OnArenaState(ArenaState msg)
    {
        m_endFrameId = msg.end_frame_id;
        ArenaState = msg.state;
    }

    void OnArenaResult(ArenaResult msg)
    {
        ArenaResult = msg;
    }
}
