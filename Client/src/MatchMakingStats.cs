/*
 * Shows matchmaking queue size and a local countdown of the estimated wait, starting both once the
 * first MatchmakingStats message arrives after enable.
 */
using Ocean.Proto;
using UnityEngine;

public class MatchMakingStats : MonoBehaviour
{
	public TextLocalizer m_queueSize;
	public TextLocalizer m_timeEstimate;

	private float m_waitTime;

	private void OnEnable()
	{
		// Both labels stay hidden until stats arrive, which also tells OnMatchmakingStats that no
		// estimate has been taken yet.
		m_timeEstimate.gameObject.SetActive(false);
		m_queueSize.gameObject.SetActive(false);

		RealtimeConnection.AddListener<MatchmakingStats>(OnMatchmakingStats);
	}

	private void OnDisable()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
	}

	private void OnMatchmakingStats(MatchmakingStats stats)
	{
		m_queueSize.SetArguments(stats.players_in_queue);

		// The wait estimate is taken only from the first message; later messages update the queue
		// size but do not reset the countdown.
		if (!m_timeEstimate.gameObject.activeSelf)
		{
			m_waitTime = stats.average_wait_time;
		}

		m_timeEstimate.gameObject.SetActive(true);
		m_queueSize.gameObject.SetActive(true);
	}

	private void Update()
	{
		if (m_timeEstimate.gameObject.activeSelf)
		{
			// Counts down locally between messages: an estimate of 12.6 becomes 13 now, and
			// reaches 0 after about 12.1 seconds, which switches the text to the "soon" text.
			m_waitTime -= Time.deltaTime;
			int time = Mathf.RoundToInt(m_waitTime);
			// The duration is formatted with a size of 80% of the label's font size.
			m_timeEstimate.SetArguments(time > 0 ? ShopController.DurationToString(time, (int)(m_timeEstimate.Text.fontSize * 0.8f)) : Singleton<Localization>.Instance.Get("MI_MATCHMAKING_SOON"));
		}
	}
}
