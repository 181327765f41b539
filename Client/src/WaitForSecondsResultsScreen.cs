/*
 * A coroutine yield instruction that waits until time since level load, multiplied by the shared
 * static timeScale, reaches the wait; with timeScale 2 a 3-second wait ends after 1.5 seconds.
 */
using UnityEngine;

public class WaitForSecondsResultsScreen : CustomYieldInstruction
{
	public WaitForSecondsResultsScreen(float time)
	{
		this.m_startTime = Time.timeSinceLevelLoad;
		this.m_waitTime = time;
	}

	public override bool keepWaiting
	{
		get
		{
			return (Time.timeSinceLevelLoad - this.m_startTime) * WaitForSecondsResultsScreen.timeScale < this.m_waitTime;
		}
	}

	public static float timeScale = 1f;

	private float m_startTime;

	private float m_waitTime;
}
