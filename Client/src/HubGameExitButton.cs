/*
 * Pressing Escape while this object's camera is enabled opens an exit confirmation. Confirming
 * quits the application.
 */
using UnityEngine;

public class HubGameExitButton : MonoBehaviour
{
	private Camera m_camera;

	private void Start()
	{
		m_camera = GetComponent<Camera>();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && m_camera.enabled)
		{
			ConfirmationDialog d = ConfirmationDialog.Create();
			d.SetText("MI_EXIT_CONFIRMATION");
			d.SetButtonText("MB_EXIT");
			d.SetOk(delegate {
				Application.Quit();
			});
			d.Show();
		}
	}
}
