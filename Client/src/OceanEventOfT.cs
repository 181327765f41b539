/*
 * Generic counterpart of OceanEvent that passes one argument of type T to every listener. During
 * Invoke, subscription changes are recorded as Change entries rather than applied. They are
 * replayed in order once iteration ends, then cleared. A HashSet holds listeners, so the same
 * delegate is stored only once. The + and - operators return the instance they modified.
 */
using System;
using System.Collections.Generic;

public class OceanEvent<T>
{
	bool m_invoking;
	HashSet<Action<T>> m_listeners = new HashSet<Action<T>>();
	List<Change> m_changes = new List<Change>();

	public void AddListener(Action<T> action)
	{
		if (!m_invoking)
		{
			m_listeners.Add(action);
		}
		else
		{
			// Queued because the HashSet is being enumerated; the listener joins after the current
			// Invoke finishes.
			m_changes.Add(new Change { action = action, addition = true });
		}
	}

	public void RemoveListener(Action<T> action)
	{
		if (!m_invoking)
		{
			m_listeners.Remove(action);
		}
		else
		{
			m_changes.Add(new Change { action = action});
		}
	}

	public void Invoke(T arg)
	{
		m_invoking = true;
		var listeners = m_listeners.GetEnumerator();
		while (listeners.MoveNext())
		{
			listeners.Current(arg);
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

	public static OceanEvent<T> operator +(OceanEvent<T> lhs, Action<T> action)
	{
		lhs.AddListener(action);
		return lhs;
	}

	public static OceanEvent<T> operator -(OceanEvent<T> lhs, Action<T> action)
	{
		lhs.RemoveListener(action);
		return lhs;
	}

	/// <summary>
	/// A Change with addition left false means remove.
	/// </summary>
	struct Change
	{
		public Action<T> action;
		public bool addition;
	}
}
