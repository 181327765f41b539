/*
 * Shows a number and hides itself when it is zero or the hub tutorial is running.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountBubble : MonoBehaviour
{
	public Text m_count;

	private int m_value;

	public int Count
	{
		get
		{
			return m_value;
		}
		set
		{
			m_value = value;
			m_count.text = value.ToString();
			gameObject.SetActive(!HubTutorial.IsTutorial && value > 0);
		}
	}

	private void Awake()
	{
		Count = 0;
	}
}
