/*
 * Each frame snaps this object's height to the water surface beneath it, and can also tilt its up
 * axis to the surface normal sampled at the synced frame time; it does nothing without a water
 * instance.
 */
using UnityEngine;

public class FollowWater : MonoBehaviour 
{
  public bool m_useWaterNormal;

  void Update()
  {
    if (SingletonBehaviour<SubdivisionWater>.Instance == null)
    {
      return;
    }

    Vector3 pos = transform.position;
    if (m_useWaterNormal)
    {
      float waterHeight;
      transform.up = SingletonBehaviour<SubdivisionWater>.Instance.Normal(pos.x, pos.z, out waterHeight, SyncedTime.FrameFixedNow.SecondsWrapped);
      pos.y = waterHeight;
    }
    else
    {
      pos.y = SingletonBehaviour<SubdivisionWater>.Instance.SampleHeight(pos.x, pos.z);
    }
    transform.position = pos;
  }
}
