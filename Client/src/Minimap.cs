/*
 * Shows a top-down minimap with an icon for each boat. Start subscribes to boat and death events,
 * waits until the object is active, then renders the map camera once with the replacement shader.
 * It then shows either a baked texture or that render, and in play mode disables the camera. Boat
 * events add and remove icons in a dictionary keyed by boat, and Update moves each icon to its
 * boat's position as seen by the map camera.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[ExecuteInEditMode]
[RequireComponent(typeof(RawImage))]
public class Minimap : MonoBehaviour
{
  public Camera m_camera;
  public Shader m_shader;
  public Texture2D m_texture;

  public GameObject m_playerPrefab;
  public GameObject m_friendlyPrefab;
  public GameObject m_enemyPrefab;

  Dictionary<Boat, RectTransform> m_mapIcons = new Dictionary<Boat, RectTransform>();

  IEnumerator Start()
  {
    InstanceController.OnBoatAdded += AddBoat;
    InstanceController.OnBoatRemoved += RemoveBoat;
    InstanceController.OnPlayerDeath += PlayerDeath;

    while (!gameObject.activeInHierarchy)
    {
      yield return null;
    }

    m_camera.SetReplacementShader(m_shader, null);
    RenderTexture.active = m_camera.targetTexture;
    m_camera.Render();
    RenderTexture.active = null;
    // The baked texture is used only in play mode and only when its name contains the active
    // scene's name; otherwise the fresh render is shown.
    if (m_texture != null && Application.isPlaying && m_texture.name.Contains(SceneManager.GetActiveScene().name))
    {
      GetComponent<RawImage>().texture = m_texture;
    }
    else
    {
      GetComponent<RawImage>().texture = m_camera.targetTexture;
    }

    m_camera.enabled = !Application.isPlaying;
  }

  void OnValidate()
  {
    if (m_camera != null)
    {
      m_camera.SetReplacementShader(m_shader, null);
    }
  }

  void OnDestroy()
  {
    InstanceController.OnBoatAdded -= AddBoat;
    InstanceController.OnBoatRemoved -= RemoveBoat;
    InstanceController.OnPlayerDeath -= PlayerDeath;
  }

  void AddBoat(Boat boat)
  {
    m_mapIcons[boat] = CreateMapIcon(boat);
  }

  void RemoveBoat(Boat boat)
  {
    RectTransform icon;
    // Removing a boat that has no icon, for example after the death handler already removed it,
    // does nothing.
    if (m_mapIcons.TryGetValue(boat, out icon))
    {
      Destroy(icon.gameObject);
      m_mapIcons.Remove(boat);
    }
  }

  void PlayerDeath(InstanceController.DeathReason reason,
                   InstanceController.Player killed,
                   InstanceController.Player killer,
                   uint? itemId)
  {
    RemoveBoat(killed.ActiveBoat);
  }

  RectTransform CreateMapIcon(Boat boat)
  {
    GameObject instance;
    if (boat.Player.ID == InstanceController.PlayerID)
    {
      instance = Instantiate(m_playerPrefab);
      instance.transform.SetParent(transform, false);
      // The local player's icon goes last so it draws above friendly and enemy icons, which are
      // placed first.
      instance.transform.SetAsLastSibling();
    }
    else if (boat.Player.Team == SingletonBehaviour<InstanceController>.Instance.PlayerTeam)
    {
      instance = Instantiate(m_friendlyPrefab);
      instance.transform.SetParent(transform, false);
      instance.transform.SetAsFirstSibling();
    }
    else
    {
      instance = Instantiate(m_enemyPrefab);
      instance.transform.SetParent(transform, false);
      instance.transform.SetAsFirstSibling();
    }

    return instance.GetComponent<RectTransform>();
  }

  void Update()
  {
    float rotY = m_camera.transform.eulerAngles.y;
    foreach (var kvp in m_mapIcons)
    {
      Boat boat = kvp.Key;

      // Each icon follows its boat's own active flag, so it hides while the boat is inactive.
      kvp.Value.gameObject.SetActive(boat.gameObject.activeSelf);
      if (boat.gameObject.activeSelf)
      {
        kvp.Value.anchoredPosition = m_camera.WorldToScreenPoint(boat.gameObject.transform.position);
        if (boat.Player.ID == InstanceController.PlayerID)
        {
          // The local icon turns by the map camera's yaw minus the main camera's yaw, so it
          // rotates with the main camera's heading relative to the map.
          kvp.Value.rotation = Quaternion.AngleAxis(-SingletonBehaviour<SimpleCamera>.Instance.Camera.transform.rotation.eulerAngles.y + rotY, Vector3.forward);
        }
      }
    }
  }
}
