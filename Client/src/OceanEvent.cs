/*
 * Multicast event for parameterless callbacks that its own listeners can safely subscribe to or
 * unsubscribe from. Invoke sets m_invoking, calls each listener in the HashSet, then replays
 * queued add and remove requests in order and clears the queue. The + and - operators forward to
 * AddListener and RemoveListener and return the same instance.
 */
using System;
using System.Collections.Generic;

public class OceanEvent
{
	bool m_invoking;
	HashSet<Action> m_listeners = new HashSet<Action>();
	List<Change> m_changes = new List<Change>();

	public void AddListener(Action action)
	{
		if (!m_invoking)
		{
			m_listeners.Add(action);
		}
		else
		{
			// Deferred because changing the HashSet while its enumerator is live would throw; a
			// listener added here first runs on the next Invoke.
			m_changes.Add(new Change { action = action, addition = true });
		}
	}

	public void RemoveListener(Action action)
	{
		if (!m_invoking)
		{
			m_listeners.Remove(action);
		}
		else
		{
			m_changes.Add(new Change { action = action });
		}
	}

	public void Invoke()
	{
		m_invoking = true;
		var listeners = m_listeners.GetEnumerator();
		while (listeners.MoveNext())
		{
			listeners.Current();
		}
		m_invoking = false;

		for (int i = 0; i < m_changes.Count; ++i)
		{
			var change = m_changes[i];
			if (change.addition)
			{
				m_listeners.Add(change.action);
			}
			else
			{
				m_listeners.Remove(change.action);
			}
		}
		m_changes.Clear();
	}

	public static OceanEvent operator +(OceanEvent lhs, Action action)
	{
		lhs.AddListener(action);
		return lhs;
	}

	public static OceanEvent operator -(OceanEvent lhs, Action action)
	{
		lhs.RemoveListener(action);
		return lhs;
	}

	/// <summary>
	/// addition defaults to false, so a Change built without it is a removal.
	/// </summary>
	struct Change
	{
		public Action action;
		public bool addition;
	}
}
