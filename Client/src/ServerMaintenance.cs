/*
 * Shows a server maintenance notice. Show stores the message in static fields, instantiates the
 * prefab from Resources, parents it under the object tagged TopmostCanvas, and starts a coroutine
 * that calls Prepare once a second to refresh the countdown and the visibility. The static message
 * also drives IsLockdown. OnDestroy clears it, so IsLockdown returns false once the notice object
 * is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Ocean.Proto;
using Resources = UnityEngine.Resources;

public class ServerMaintenance : MonoBehaviour
{
	public TextLocalizer m_description;
	public TextLocalizer m_duration;
	public GameObject m_dialog;
	public GameObject m_restartButton;
	static Ocean.Proto.ServerMaintenance m_msg;
	static Ocean.Proto.ServerMaintenance.Scope m_scope;
	
	void OnDestroy() 
	{
		m_msg = null;
	}

	public static void Show(Ocean.Proto.ServerMaintenance msg)
	{
		m_msg = msg;
		m_scope = msg.scope;
		
		var prefab = (GameObject)Resources.Load("prefabs/ServerMaintenance");
		var prefabInstance = GameObject.Instantiate(prefab);
		
		var sm = prefabInstance.GetComponent<ServerMaintenance>();
		sm.Prepare();
		sm.StartCoroutine(sm.CoUpdate());
		
		prefabInstance.transform.SetParent(GameObject.FindGameObjectWithTag("TopmostCanvas").transform, false);
	}
	
	void Prepare()
	{
		// Outside open world maps the dialog stays hidden, but the coroutine keeps running and
		// checks again each second.
		if (InstanceController.MapData.Type != Ocean.Data.MapType.Type.OPEN_WORLD)
		{
			m_dialog.SetActive(false);
			return;
		}
		
		// Remaining time is the shutdown frame's time minus the current frame's time, clamped at
		// 0. A restart notice appears only once that value falls below 60, and it offers a restart
		// button. Other scopes always show the dialog, with the downtime line only when
		// estimated_downtime was set.
		float remainingTime = Mathf.Max(0, SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(m_msg.shutdown_frame_id).Time - SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Time);
		
		m_description.TextID = m_msg.message_id;
		m_description.SetArguments(ShopController.DurationToString((int)remainingTime, (int)(m_description.Text.fontSize * 0.8f)));
		
		if (m_scope == Ocean.Proto.ServerMaintenance.Scope.Restart)
		{
			m_duration.gameObject.SetActive(false);
			m_restartButton.SetActive(true);
			m_dialog.SetActive(remainingTime < 60);
		}
		else 
		{
			m_dialog.SetActive(true);
			m_restartButton.SetActive(false);
			m_duration.gameObject.SetActive(m_msg.estimated_downtimeSpecified);
			m_duration.SetArguments(ShopController.DurationToString((int)m_msg.estimated_downtime, (int)(m_duration.Text.fontSize * 0.8f)));
		}
	}
	
	public static bool IsLockdown()
	{
		// True only for a Lockdown-scoped message, and only after the connection's current frame
		// ID has passed lockdown_frame_id.
		return (m_msg != null) && (m_msg.scope == Ocean.Proto.ServerMaintenance.Scope.Lockdown) && (m_msg.lockdown_frame_id < SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame.Id);
	}
	
	public void Restart()
	{
		SingletonPersistentBehaviour<AppController>.Instance.Reboot();
	}

	IEnumerator CoUpdate()
	{
		while (true)
		{
			Prepare();
			yield return new WaitForSeconds(1.0f);
		}
	}
}
