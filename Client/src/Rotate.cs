using UnityEngine;

/// <summary>
/// Rotates the GameObject in circles forever
/// </summary>
public class Rotate : MonoBehaviour
{
  public Vector3 m_angleSpeed;

  private void Update()
  {
    // The absolute angle comes from Time.time, so it is the same on every frame and for every
    // object with the same speed.
    transform.rotation = Quaternion.Euler(-Time.time * m_angleSpeed.x, -Time.time * m_angleSpeed.y, -Time.time * m_angleSpeed.z);
  }
}
