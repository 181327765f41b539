/*
 * Adds a kill message for each death reported as KILLED with a known killer, placing it as the
 * first child so the newest entry comes first. The message is activated only after Init and
 * parenting.
 */
using UnityEngine;
using Ocean.Proto;

public class KillMessages : MonoBehaviour 
{
  public GameObject m_killMessagePrefab;

  void Start()
  {
    InstanceController.OnPlayerDeath += OnPlayerDeath;
  }

  public void OnDestroy()
  {
    InstanceController.OnPlayerDeath -= OnPlayerDeath;
    DebugMenu.Remove(this);
  }

  void OnPlayerDeath(InstanceController.DeathReason reason,
                     InstanceController.Player killed,
                     InstanceController.Player killer,
                     uint? item)
  {
    if (reason == InstanceController.DeathReason.KILLED)
    {
      if (killer != null)
      {
        GameObject instance = Instantiate(m_killMessagePrefab);
        KillMessage message = instance.GetComponent<KillMessage>();
        message.Init(killed, killer, item);
        instance.transform.SetParent(transform, false);
        instance.transform.SetAsFirstSibling();
        instance.SetActive(true);
      }
    }
  }
}
