/*
 * Counts enabled views in a static counter shared by every instance. The first view to enable
 * hides the listed hub objects, and the last one to disable shows them again. Neither happens
 * while quitting, and re-showing is also skipped during a level load.
 */
using UnityEngine;
using System.Collections.Generic;

public class HubView : MonoBehaviour
{
	private static int sm_viewRefCount;

	public List<GameObject> m_gameObjectsToDisable = new List<GameObject>();

	/// <summary>
	/// Set on quit so that teardown disables leave the hub objects alone.
	/// </summary>
	private bool m_quiting;

	private void OnEnable()
	{
		// Upon remote views basically disable the Hub, so it cease consuming resources.
		sm_viewRefCount++;
		if (sm_viewRefCount == 1 && !m_quiting)
		{
			SetHubVisibility(false);
		}
	}

	private void OnDisable()
	{
		sm_viewRefCount--;
		if (sm_viewRefCount == 0 && !Application.isLoadingLevel && !m_quiting)
		{
			SetHubVisibility(true);
		}
	}

	private void SetHubVisibility(bool enable)
	{
		for (int i = 0; i < m_gameObjectsToDisable.Count; i++)
		{
			if (m_gameObjectsToDisable[i] != null)
			{
				m_gameObjectsToDisable[i].SetActive(enable);
			}
		}
	}

	private void OnApplicationQuit()
	{
		m_quiting = true;
	}
}
