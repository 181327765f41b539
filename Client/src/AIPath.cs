/*
 * Captures the children's positions as 2D waypoints on Awake and draws them as connected gizmo
 * lines.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AIPath : MonoBehaviour
{
	public System.Collections.Generic.List<Vector2> m_positions;
	public bool m_loop;

	private void Awake()
	{
		if (m_positions == null)
			m_positions = new System.Collections.Generic.List<Vector2> ();

		m_positions.Clear ();
		foreach (Transform child in transform)
			m_positions.Add (child.position.ToVector2 ());

		if (Application.isPlaying)
			enabled = false;
	}

	private void OnDrawGizmos ()
	{
		if (m_positions == null || m_positions.Count == 0)
			return;

		// Without m_loop the bound stops one short, so the modulo wrap from the last point to the
		// first is drawn only when looping.
		for (int i = 0; i < m_positions.Count + (m_loop ? 0 : -1); i++)
			Gizmos.DrawLine (m_positions [i].ToVector3 (), m_positions[(i + 1) % m_positions.Count].ToVector3 ());
	}
}
