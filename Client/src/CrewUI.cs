/*
 * Builds one crew button per crew data row, in data order, and forwards a selected row to the crew
 * panel and the talents panel. While enabled, it refreshes both panels and every button on crew
 * and captain-level change events.
 */
using UnityEngine;

public class CrewUI : SingletonBehaviour<CrewUI>
{
	public GameObject m_crewButtonPrefab;

	public Transform m_layoutGroup;

	public CrewPanel m_crewMemberPanel;

	public TalentsPanel m_talentPanel;

	private CrewButton[] m_buttons;

	private CrewRow m_current;

	public override void Awake()
	{
		base.Awake();
		m_buttons = new CrewButton[StaticData.Crew.Data.Count];
		for (int i = 0; i < StaticData.Crew.Data.Count; i++)
		{
			GameObject buttonObject = Object.Instantiate<GameObject>(m_crewButtonPrefab);
			m_buttons[i] = buttonObject.GetComponent<CrewButton>();
			m_buttons[i].transform.SetParent(m_layoutGroup, worldPositionStays: false);
			m_buttons[i].Prepare(StaticData.Crew.Data[i]);
			buttonObject.SetActive(value: true);
		}
	}

	private void OnEnable()
	{
		CrewController.OnChanged += Refresh;
		CrewController.OnCaptainLevelChanged += Refresh;
		// On first enable the selection goes to a crew member with unactivated talents, or else to
		// the first row.
		if (m_current == null)
		{
			CrewRow crewRow = CrewController.HasUnactivatedTalents();
			Select(crewRow ?? StaticData.Crew.Data[0]);
			// The button index is the crew id minus one, or 0 when no row was picked, so an id 3
			// row highlights the third button; this relies on ids matching data order.
			m_buttons[crewRow?.ID - 1 ?? 0].SetSelected(selected: true);
		}
		else
		{
			Refresh();
		}
	}

	private void OnDisable()
	{
		CrewController.OnChanged -= Refresh;
		CrewController.OnCaptainLevelChanged -= Refresh;
	}

	public void Select(CrewRow row)
	{
		m_current = row;
		m_crewMemberPanel.Prepare(row);
		m_talentPanel.Prepare(row);
		m_talentPanel.SelectTalent();
	}

	public void Refresh()
	{
		m_crewMemberPanel.Refresh();
		m_talentPanel.Refresh();
		for (int i = 0; i < m_buttons.Length; i++)
		{
			m_buttons[i].Refresh();
		}
	}
}
