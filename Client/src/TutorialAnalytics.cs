/*
 * Attached to an Animator state, it times how long the state is active. On exit it logs a tutorial
 * step event with the stage name, the scene name tagged with a version, the player id and the
 * whole seconds spent.
 */
using Ocean;

using System;
using System.Collections.Generic;

using UnityEngine;

public class TutorialAnalytics : StateMachineBehaviour
{
    public string m_name;
    private DateTime m_enter;

    private readonly string TUTORIAL_VERSION = "v2";

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        m_enter = DateTime.Now;
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Seconds are truncated when cast, so 4.9 s logs "4". The local clock is used.
        TimeSpan duration = DateTime.Now - m_enter;

        Dictionary<string, string> event_data = new Dictionary<string, string>()
        { 
            { "tutorial_stage", m_name},
            { "tutorial_id", Application.loadedLevelName + "_" + TUTORIAL_VERSION },
            { "ocean_id", InstanceController.PlayerID.ToString()},
            { "duration", ((int)duration.TotalSeconds).ToString()}
        };

        Bootstrap.Instance.LogAnalytics("tutorial_step_complete", event_data);
    }
}
