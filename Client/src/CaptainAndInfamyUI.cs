/*
 * Header showing the captain's name, level and infamy, plus an animated XP bar. Level, crew and
 * name events call Refresh, which restarts a coroutine that waits for InstanceController to report
 * HasShowMapCalled. That coroutine then reads the current values and starts the animation, which
 * eases the bar toward the XP value each frame until the rounded value reaches it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CaptainAndInfamyUI : MonoBehaviour {

	public Text m_captainName;
	public Text m_captainLevel;
	public Text m_infamy;
	public RectTransform m_background;
	public RectTransform m_current;
	public Text m_xpText;
	public ToolTip m_captainLevelTooltip;
	
	float m_currentFloat;
	float m_currentVelocity;
	
	uint m_xp;
	uint m_xpMax;
	bool m_isMaxLevel;
	uint m_previousCaptainLevel;

	void OnEnable() {
		CrewController.OnCaptainLevelChanged += Refresh;
		CrewController.OnCrewLevelChanged += Refresh;
		PlayerName.NameChanged += Refresh;
		Refresh();
	}

	void OnDisable() {
		CrewController.OnCaptainLevelChanged -= Refresh;
		CrewController.OnCrewLevelChanged -= Refresh;
		PlayerName.NameChanged -= Refresh;
	}
	
	void Refresh() {
		// Cancels any pending refresh or running animation, so only one coroutine drives the bar.
		StopAllCoroutines();
		StartCoroutine(CoRefresh());
	}

	IEnumerator CoRefresh() {
		while (SingletonBehaviour<InstanceController>.Instance == null || !SingletonBehaviour<InstanceController>.Instance.HasShowMapCalled) {
			yield return null;
		}
		// On a level up the bar restarts from 0 instead of sliding down from the previous level's
		// XP.
		if (Captain.Level > m_previousCaptainLevel) {
			m_currentFloat = 0;
			m_currentVelocity = 0;
		}
		
		m_captainName.text = PlayerName.Name;

		m_previousCaptainLevel = Captain.Level;
		m_captainLevel.text = Captain.Level.ToString();
		m_infamy.text = Captain.Infamy.ToString();
		m_xp = CrewController.CaptainXP(Captain.Level);
		m_isMaxLevel = CrewController.IsCaptainMaxLevel(Captain.Level);
		// At max level the bar maximum is 1, which avoids dividing by zero in Animate.
		m_xpMax = !m_isMaxLevel ? CrewController.CaptainXPMax(Captain.Level) : 1;
		
		StopAllCoroutines();
		StartCoroutine(CoUpdate());
	}
	
	IEnumerator CoUpdate() {
		while (Animate()) {
			yield return null;
		}
	}
	
	bool Animate() {
		// SmoothDamp eases toward the target XP with a smoothing time of about 0.3 seconds.
		m_currentFloat = Mathf.SmoothDamp(m_currentFloat, m_xp, ref m_currentVelocity, .3f);
		int value = Mathf.RoundToInt(m_currentFloat);
		
		Rect rect = m_background.rect;
		
		float fraction = m_currentFloat/m_xpMax;
		m_current.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, rect.width * fraction);
		(m_current.GetChild(0) as RectTransform).SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, rect.width);
		m_xpText.text = string.Format(Singleton<Localization>.Instance.Get("CAPTAIN_XP"), value.ToStringWithThousandSeparators());
		
		// The tooltip gets the XP still needed, or 0 at max level.
		m_captainLevelTooltip.SetArguments(Captain.Level, m_isMaxLevel ? 0 : m_xpMax - m_xp);
		
		// The animation stops once the rounded value matches the target. For example, 499.6 rounds
		// to 500 when the XP is 500.
		return m_xp != value;
	}
}
