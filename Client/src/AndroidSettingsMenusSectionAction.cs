/*
 * Event argument types that carry the name of an Android permission; the denied variant also
 * carries whether a rationale should be shown before asking again. Both values are fixed at
 * construction and read-only afterwards.
 */
using UnityEngine;

public class AndroidPermissionEventArgs : System.EventArgs {
	private string m_permission;
	
	public AndroidPermissionEventArgs(string permission) {
		m_permission = permission;
	}
	
	public string Permission {
		get { return m_permission; }
	}
}

public class AndroidPermissionDeniedEventArgs: AndroidPermissionEventArgs {
	bool m_shouldShowRequestPermissionRationale;

	public AndroidPermissionDeniedEventArgs(string permission, bool shouldShowRequestPermissionRationale): base(permission) {
		m_shouldShowRequestPermissionRationale = shouldShowRequestPermissionRationale;
	}

	public bool ShouldShowRequestPermissionRationale {
		get { return m_shouldShowRequestPermissionRationale; }
	}
}
