/*
 * Shows the time left until a target realtime frame, redrawn once a second while enabled and at
 * once whenever the target changes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CountdownTimer : MonoBehaviour
{
	public Text m_timer;

	private uint m_targetFrame;

	public uint TargetFrame
	{
		get
		{
			return m_targetFrame;
		}
		set
		{
			m_targetFrame = value;
			UpdateTime();
		}
	}

	private void OnEnable()
	{
		UpdateTime();
		StartCoroutine(CoUpdate());
	}

	private void OnDisable()
	{
		StopAllCoroutines();
	}

	private IEnumerator CoUpdate()
	{
		while (true)
		{
			yield return new WaitForSeconds(1f);
			UpdateTime();
		}
	}

	private void UpdateTime()
	{
		m_timer.text = ShopController.DurationToString(TimeRemainding(), (int)(m_timer.fontSize * 0.8f));
	}

	/// <summary>
	/// Ceiling of the target frame's time minus the current frame's time, floored at zero: 12.3
	/// seconds left shows as 13, and a target already passed shows 0.
	/// </summary>
	public int TimeRemainding()
	{
		return Mathf.Max(0, Mathf.CeilToInt((float)(SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(TargetFrame).Time - SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Time)));
	}
}
