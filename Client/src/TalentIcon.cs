using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One talent of one crew level: shows whether it is picked, staged for a respec or still out of
/// reach, and reports clicks to whoever prepared it.
/// </summary>
public class TalentIcon : MonoBehaviour
{
	public Image m_icon;
	public Image m_background;
	public TextLocalizer m_name;
	public GameObject m_selected;
	public GameObject m_active;
	public GameObject m_respec;
	public GameObject m_locked;

	private Action<TalentIcon> m_onClick;

	public CrewRow Crew { get; private set; }
	public CrewLevelRow Level { get; private set; }
	public TalentRow Talent { get; private set; }
	/// <summary>
	/// 1-based position of the talent in its crew level, as CrewController counts picks.
	/// </summary>
	public uint Index { get; private set; }

	/// <summary>
	/// parent may be null for an icon that is already placed, and onClick null for one that only
	/// shows the talent.
	/// </summary>
	public void Prepare(CrewRow crew, CrewLevelRow level, TalentRow talent, Transform parent, uint index, Action<TalentIcon> onClick)
	{
		Crew = crew;
		Level = level;
		Talent = talent;
		Index = index;
		m_onClick = onClick;

		if (parent != null)
		{
			transform.SetParent(parent, false);
		}

		m_icon.sprite = SceneAssets.GetOrDefault<Sprite>(talent.Icon);
		m_background.color = talent.Color ?? crew.Color;
		m_name.TextID = talent.IconDescription;

		var button = GetComponent<Button>();
		if (button != null)
		{
			button.enabled = onClick != null;
		}

		SetSelected(false);
		RefreshState();
	}

	public void RefreshState()
	{
		bool reached = CrewController.GetLevel(Crew.ID) >= Level.Level;
		m_locked.SetActive(!reached);
		m_active.SetActive(reached && CrewController.GetActiveTalent(Crew.ID, Level.Level) == Index);
		// Staged picks are only returned in respec mode or while a respec runs.
		m_respec.SetActive(reached && CrewController.GetRespeccingTalent(Crew.ID, Level.Level) == Index);
	}

	public void SetSelected(bool selected)
	{
		m_selected.SetActive(selected);
	}

	public void Clicked()
	{
		if (m_onClick != null)
		{
			m_onClick(this);
		}
	}
}
