using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The talent tree of the selected crew member: one row per crew level with that level's talents,
/// and the selected talent's details with the button that picks it. In respec mode a click stages
/// the talent instead.
/// </summary>
public class TalentsPanel : MonoBehaviour
{
	public GameObject m_levelPrefab;
	public GameObject m_talentIconPrefab;
	public Transform m_levels;

	public Image m_image;
	public TextLocalizer m_name;
	public TextLocalizer m_description;
	public TextLocalizer m_unlocksAtLevel;
	public CanvasGroup m_activate;

	private CrewRow m_crew;
	private List<TalentIcon> m_icons = new List<TalentIcon>();
	private TalentIcon m_selected;

	public void Prepare(CrewRow crew)
	{
		m_crew = crew;
		m_selected = null;
		m_icons.Clear();
		m_levels.DestroyChildren();

		foreach (var level in StaticData.CrewLevels.Data.Where(r => r.IDText == crew.IDText).OrderBy(r => r.Level))
		{
			var row = Instantiate(m_levelPrefab);
			row.transform.SetParent(m_levels, false);
			var label = row.GetComponentInChildren<TextLocalizer>();
			if (label != null)
			{
				label.SetArguments(level.Level);
			}
			row.SetActive(true);

			for (int k = 0; k < level.Talents.Length; ++k)
			{
				var icon = Instantiate(m_talentIconPrefab).GetComponent<TalentIcon>();
				icon.Prepare(crew, level, TalentRow.Get(level.Talents[k]), row.transform, (uint)(k + 1), SelectTalent);
				icon.gameObject.SetActive(true);
				m_icons.Add(icon);
			}
		}
	}

	/// <summary>
	/// Selects the first talent of the first reached level that has no pick yet, or else the first
	/// picked talent, or else the first talent.
	/// </summary>
	public void SelectTalent()
	{
		var icon = m_icons.FirstOrDefault(i => IsReached(i) && CrewController.IsTalentUnpicked(m_crew.ID, i.Level.Level))
			?? m_icons.FirstOrDefault(i => CrewController.GetActiveTalent(m_crew.ID, i.Level.Level) == i.Index)
			?? m_icons.FirstOrDefault();
		if (icon != null)
		{
			Select(icon);
		}
	}

	/// <summary>
	/// A click on a talent: in this member's respec mode it stages the talent for its level.
	/// </summary>
	public void SelectTalent(TalentIcon icon)
	{
		if (CrewController.IsRespecMode(m_crew.ID) && IsReached(icon))
		{
			CrewController.RespecTalent(m_crew.ID, icon.Level.Level, icon.Index);
			m_selected = icon;
			// The crew panel's apply button depends on the staged picks.
			CrewController.NotifyAll();
			return;
		}
		Select(icon);
	}

	public void ActivateClicked()
	{
		if (m_selected != null && CanActivate(m_selected))
		{
			CrewController.ActivateTalent(m_crew.ID, m_selected.Level.Level, m_selected.Index);
		}
	}

	public void Refresh()
	{
		RefreshIconStates();
		RefreshSelected();
	}

	public void RefreshIconStates()
	{
		for (int i = 0; i < m_icons.Count; ++i)
		{
			m_icons[i].RefreshState();
		}
	}

	private void Select(TalentIcon icon)
	{
		m_selected = icon;
		RefreshSelected();
	}

	private void RefreshSelected()
	{
		for (int i = 0; i < m_icons.Count; ++i)
		{
			m_icons[i].SetSelected(m_icons[i] == m_selected);
		}
		if (m_selected == null)
		{
			return;
		}

		var talent = m_selected.Talent;
		m_image.sprite = SceneAssets.GetOrDefault<Sprite>(talent.Image);
		m_name.TextID = talent.IconDescription;
		m_description.TextID = talent.TalentDescription;
		m_unlocksAtLevel.gameObject.SetActive(!IsReached(m_selected));
		m_unlocksAtLevel.SetArguments(m_selected.Level.Level);
		m_activate.gameObject.SetActive(CanActivate(m_selected));
	}

	private bool IsReached(TalentIcon icon)
	{
		return CrewController.GetLevel(m_crew.ID) >= icon.Level.Level;
	}

	/// <summary>
	/// A talent is picked once per level, outside respec mode and while no respec runs.
	/// </summary>
	private bool CanActivate(TalentIcon icon)
	{
		return IsReached(icon) && CrewController.IsTalentUnpicked(m_crew.ID, icon.Level.Level)
			&& !CrewController.IsRespecMode(m_crew.ID) && !CrewController.IsRespecing(m_crew.ID);
	}
}
