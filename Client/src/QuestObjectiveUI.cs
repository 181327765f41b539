/*
 * Shows one quest objective's localized text with its format arguments, plus a reached marker.
 */
using UnityEngine;

public class QuestObjectiveUI : MonoBehaviour {

	public TextLocalizer m_text;
	public GameObject m_reached;

	public void Prepare(bool reached, string text, params object[] arguments) {
        m_text.SetTextAndArguments(text, arguments);
		m_reached.SetActive(reached);
	}
}
