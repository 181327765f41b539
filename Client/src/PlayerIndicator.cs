/*
 * Draws a floating name and health label over a boat and, when that boat is behind the camera or
 * off screen, an arrow near the local player's boat pointing toward it. Each enabled indicator
 * joins a shared static list, so SortIndicators can order all of them by distance from the camera.
 * LateUpdate positions the label only while SetVisibility(true) is in effect, and FadeOut runs a
 * coroutine that ends in SetVisibility(false). Init must supply the boat before Update runs, and
 * the root canvas is found when the object is reparented.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Ocean.Proto;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;

public class PlayerIndicator : MonoBehaviour, IComparable<PlayerIndicator>
{
	/// <summary>
	/// The player group canvas holds the label placed over the boat, and the hud group canvas holds
	/// the edge arrow.
	/// </summary>
	public Canvas m_playerGroupCanvas;
	public CanvasGroup m_playerGroupCanvasGroup;
	public Canvas m_hudGroupCanvas;
	public CanvasGroup m_hudGroupCanvasGroup;
	public Text m_name;
	public Healthbar m_healthbar;
	public GameObject m_targeted;
	public GameObject m_targetOffered;
	public GameObject m_fleetCommandMarkerPrefab;
	public Transform m_fleetCommandMarkers;
	public Text m_aiState;

	/// <summary>
	/// Written only while the boat is in front of the camera, so CompareTo sees the last value
	/// measured in front.
	/// </summary>
	private float m_distanceFromCamera = 0.0f;
	/// <summary>
	/// True from SetVisibility(true) until SetVisibility(false); it gates LateUpdate and decides
	/// whether FadeOut animates or hides at once.
	/// </summary>
	private bool m_needsUpdate = false;
	private Boat m_boat = null;
	/// <summary>
	/// Set in OnTransformParentChanged and null until the object is first reparented; LateUpdate
	/// reads its scale factor and pixel size.
	/// </summary>
	private Canvas m_rootCanvas = null;

	/// <summary>
	/// Holds only enabled indicators, because OnEnable adds them and OnDisable removes them.
	/// </summary>
	private static List<PlayerIndicator> sm_indicators = new List<PlayerIndicator>();

	public Boat Boat { get { return m_boat; } }

	public void Init (Boat boat)
	{
		m_boat = boat;
	}

	void OnEnable ()
	{
		sm_indicators.Add (this);
	}

	void OnDisable ()
	{
		sm_indicators.Remove (this);
	}

	public void SetName (string name)
	{
		m_name.text = name;
	}	

	public void SetHealth(int current, int maximum)
	{
		if (m_healthbar != null) {
			m_healthbar.SetValue(current, true);
			m_healthbar.SetMaxValue(maximum, true);
		}
	}

	public void ShowHealthChange(int amount, bool crit, bool own)
	{
		if (m_healthbar != null) {
			m_healthbar.ShowHealthChange(amount, crit, own);
		}
	}

	/// <summary>
	/// A locked target shows m_targeted, an unlocked target shows m_targetOffered, and a non-target
	/// hides both; nothing changes unless both objects are assigned.
	/// </summary>
	public void SetTargeted (bool isTarget, bool isLocked)
	{
		if (m_targeted != null && m_targetOffered != null) {
			if (isTarget) {
				m_targeted.SetActive(isLocked);
				m_targetOffered.SetActive(!isLocked);
			} else {
				m_targeted.SetActive(false);
				m_targetOffered.SetActive(false);
			}
		}
	}

	public void ShowAIState(string state)
	{
		if (m_aiState != null) {
			m_aiState.text = state;
			// Also activates the text's parent so the state becomes visible; this method never
			// deactivates it.
			m_aiState.transform.parent.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// An existing marker with the same source and action is prepared again rather than duplicated;
	/// a new marker is instantiated only when none matches.
	/// </summary>
	public void ShowFleetCommand (InstanceController.Player source, Emote.Action action)
	{
		if (m_fleetCommandMarkers == null) {
			return;
		}

		for (int i = 0; i < m_fleetCommandMarkers.childCount; i++) {
			var child = m_fleetCommandMarkers.GetChild(i);
			var marker = child.GetComponent<FleetCommandMarker>();
			if (marker && marker.Source == source && marker.Action == action) {
				marker.Prepare(source, action);
				return;
			}
		}

		var go = Instantiate<GameObject>(m_fleetCommandMarkerPrefab);
		go.transform.SetParent(m_fleetCommandMarkers, false);
		go.GetComponent<FleetCommandMarker>().Prepare(source, action);
	}

	/// <summary>
	/// CompareTo sorts farthest first, so nearer indicators get higher sortingOrder and draw on
	/// top; for distances 30, 20 and 10 the orders are -100, -99 and -98.
	/// </summary>
	public static void SortIndicators()
	{
		PlayerIndicator.sm_indicators.Sort();

		for (int i = 0; i < PlayerIndicator.sm_indicators.Count; ++i) {
			PlayerIndicator.sm_indicators [i].m_playerGroupCanvas.sortingOrder = i - 100;
		}
	}

	/// <summary>
	/// The comparison is reversed: it returns -1 when this indicator is farther than other, which
	/// gives descending distance.
	/// </summary>
	public int CompareTo(PlayerIndicator other)
	{
		if (other.m_distanceFromCamera < m_distanceFromCamera) {
			return -1;
		} else if(other.m_distanceFromCamera > m_distanceFromCamera) {
			return 1;
		} else {
			return 0;
		}
	}
	
	public void SetVisibility (bool visible)
	{
		m_needsUpdate = visible;

		if (m_playerGroupCanvas != null) {
			m_playerGroupCanvas.enabled = visible;
		}

		if (m_hudGroupCanvas != null) {
			m_hudGroupCanvas.enabled = visible;
		}

		// Showing cancels any running fade and restores full alpha; hiding leaves alpha unchanged.
		if(visible) {
			StopAllCoroutines();
			if (m_playerGroupCanvasGroup != null) {
				m_playerGroupCanvasGroup.alpha = 1.0f;
			}
			if (m_hudGroupCanvasGroup != null) {
				m_hudGroupCanvasGroup.alpha = 1.0f;
			}
		}
	}

	public void FadeOut (float initialDelay, float fadeTime)
	{
		// Fades only when the component is active and currently shown; otherwise it hides
		// immediately.
		if (isActiveAndEnabled && m_needsUpdate) {
			StartCoroutine (CoFadeOut (initialDelay, fadeTime));
		} else {
			SetVisibility (false);
		}
	}

	IEnumerator CoFadeOut (float initialDelay, float fadeTime)
	{
		yield return new WaitForSeconds (initialDelay);

		float alpha = 1.0f;
		while (alpha > 0.0f) {
			// Each frame subtracts deltaTime/fadeTime, so with fadeTime 1 at 60 fps alpha falls by
			// about 0.0167 per frame and reaches zero after about 60 frames.
			alpha -= Time.deltaTime / fadeTime;

			if (m_playerGroupCanvasGroup != null) {
				m_playerGroupCanvasGroup.alpha = alpha;
			}

			if (m_hudGroupCanvasGroup != null) {
				m_hudGroupCanvasGroup.alpha = alpha;
			}
			yield return null;
		}

		SetVisibility (false);
	}

	void Update ()
	{
		// Runs even while hidden and needs m_boat from Init; the maximum is the player's HP cast
		// to int.
		if (m_boat.HP.HasValue == true) {
			SetHealth (m_boat.HP.Value, (int)m_boat.Player.HP);
		}
	}

	public void LateUpdate ()
	{
		var mainCamera = Camera.main;
		if (mainCamera == null || m_needsUpdate == false) {
			return;
		}

		var thisBoat = Boat;
		var thisBoatWorldPos = thisBoat.MeshRoot.transform.position;
		var toBoatVector = thisBoatWorldPos - mainCamera.transform.position;

		// A positive dot product means the boat is in front of the camera; a projection from
		// behind would be mirrored, so the label is hidden instead.
		bool isVisible = Vector3.Dot(mainCamera.transform.forward, toBoatVector) > 0.0f;
		if (isVisible) {
			// The label anchors 1.2 boat heights above the mesh root, measured in the mesh's local
			// space.
			var onScreenPos = (Vector2)mainCamera.WorldToViewportPoint (
				thisBoat.MeshRoot.transform.TransformPoint(new Vector3 (0, (thisBoat.Height * 1.2f), 0)));

			var ourRectTrans = m_playerGroupCanvas.transform as RectTransform;

			float ourScale = m_rootCanvas.scaleFactor;
			Vector2 r = m_rootCanvas.pixelRect.size;
			
			// Viewport coordinates times the canvas pixel size, divided by the scale factor, give
			// canvas units; viewport (0.5, 0.5) on 1920x1080 at scale 2 gives (480, 270).
			ourRectTrans.anchoredPosition = new Vector2 (
				r.x * onScreenPos.x / ourScale,
				r.y * onScreenPos.y / ourScale);
			
			m_distanceFromCamera = toBoatVector.magnitude;
			// Shrinks linearly from 1 at 15 units to 0.75 at 35 units and is clamped outside that
			// range; 25 units gives 0.875.
			float scale = Mathf.Lerp(1.0f, 0.75f, Mathf.InverseLerp(15.0f, 35.0f, m_distanceFromCamera));
			ourRectTrans.localScale = new Vector3(scale, scale, 1.0f);

			m_playerGroupCanvas.enabled = true;
			if(m_hudGroupCanvas != null) {
				m_hudGroupCanvas.enabled = false;
			}
		} else {
			m_playerGroupCanvas.enabled = false;
		}

		if (m_hudGroupCanvas != null && InstanceController.Instance.CurrentPlayerBoat != null) {
			var thisBoatScreenPos = (Vector2)mainCamera.WorldToViewportPoint (thisBoatWorldPos);
			// The arrow appears only while both boats are alive and this boat is behind the camera
			// or outside the 0 to 1 viewport.
			bool calcArrow = InstanceController.Instance.CurrentPlayerBoat.Dead == false && thisBoat.Dead == false
				&& (isVisible == false || thisBoatScreenPos.x < 0.0f || thisBoatScreenPos.x > 1.0f || thisBoatScreenPos.y < 0.0f || thisBoatScreenPos.y > 1.0f);

			if (calcArrow) {
				var playerWorldPos = InstanceController.Instance.CurrentPlayerBoat.MeshRoot.transform.position;
				var playerScreenPos = (Vector2)mainCamera.WorldToViewportPoint (playerWorldPos);
				// Behind the camera the projected point is mirrored, so the direction is negated
				// to point the right way.
				var direction = (thisBoatScreenPos - playerScreenPos).normalized * (isVisible ? 1.0f : -1.0f);

				var distToBoat = (thisBoatWorldPos - playerWorldPos).magnitude;

				// Falls from 1 at distance 0 to 0.5 at 50 units or more; 25 units gives 0.75.
				var hudScale = 1.0f - Mathf.InverseLerp(0.0f, 50.0f, distToBoat) * 0.5f;

				var hudRectTrans = m_hudGroupCanvas.transform as RectTransform;
				// The aspect factor makes the horizontal offset 0.175 screen heights in pixels,
				// against 0.11 screen heights vertically, so the arrow sits on an ellipse around
				// the player.
				playerScreenPos += new Vector2(direction.x * 0.175f * ((float)Screen.height / (float)Screen.width), direction.y * 0.11f);

				float ourScale = m_rootCanvas.scaleFactor;
				Vector2 r = m_rootCanvas.pixelRect.size;

				hudRectTrans.anchoredPosition = new Vector2 (
					r.x * playerScreenPos.x / ourScale,
					r.y * playerScreenPos.y / ourScale);
				hudRectTrans.localScale = new Vector3(hudScale, hudScale, hudScale);
				// Turns the arrow so its up axis points along the direction.
				hudRectTrans.localRotation = Quaternion.LookRotation(Vector3.forward, direction);

				m_hudGroupCanvas.enabled = true;
			} else {
				m_hudGroupCanvas.enabled = false;
			}
		}
	}

    private void OnTransformParentChanged()
    {
        // Cleared first so a new parent chain without canvases leaves it null; the loop keeps the
        // last Canvas found, which is the topmost ancestor.
        m_rootCanvas = null;

        var current = transform.parent;
        while(current != null)
        {
            var c = current.GetComponent<Canvas>();
            if(c != null)
            {
                m_rootCanvas = c;
            }

            current = current.parent;
        }
    }
}
