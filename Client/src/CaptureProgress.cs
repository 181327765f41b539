/*
 * On arena maps, shows team capture progress as a filled image and a percentage; on any other map
 * type the object destroys itself. While enabled it listens for CaptureState and ArenaState
 * messages. The bar shows only when scores exist and hides once the arena is over.
 */
using UnityEngine;
using UnityEngine.UI;
using Ocean.Proto;

public class CaptureProgress : MonoBehaviour
{
    public Image m_background;
    public Text m_text;

    void OnEnable()
    {
        if (InstanceController.MapData.Type != Ocean.Data.MapType.Type.ARENA)
        {
            Destroy(gameObject);
            return;
        }

        RealtimeConnection.AddListener<CaptureState>(OnCaptureState);
        RealtimeConnection.AddListener<ArenaState>(OnArenaState);
        m_background.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        RealtimeConnection.RemoveListenersForTarget(this);
    }

    void OnCaptureState(CaptureState state)
    {
        m_background.gameObject.SetActive(state.scores != null && state.scores.Count > 0);
        uint pointsToWin = StaticData.GetConfigUInt("CAPTURE_POINT_REQUIREMENT");
        // Each score overwrites the previous one, so the bar ends up showing the last entry: green
        // if that team is the player's, red otherwise.
        for (int i = 0; i < state.scores.Count; i++)
        {
            // The score as a fraction of CAPTURE_POINT_REQUIREMENT, clamped to 0–1. For example,
            // 30 of 120 gives 0.25, shown as 25%.
            SetProgress(Mathf.Clamp01((float)state.scores[i].score / (float)pointsToWin));
            m_background.color = state.scores[i].team_index == SingletonBehaviour<InstanceController>.Instance.PlayerTeam ? Color.green : Color.red;
        }
    }

    void OnArenaState(ArenaState msg)
    {
        switch (msg.state)
        {
            case ArenaState.State.OVER:
                {
                    m_background.gameObject.SetActive(false);
                    break;
                }
        }
    }

    void SetProgress(float progress)
    {
        m_background.fillAmount = progress;
        // The percent sign is drawn at half the text's font size. The int cast truncates, so 0.999
        // shows as 99.
        m_text.text = string.Format("{0}<size={1}>%</size>", (int)(progress * 100), m_text.fontSize / 2);
    }
}
