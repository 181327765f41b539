using UnityEngine;

/// <summary>
/// Rotates the GameObject in circles forever using localRotation as opposed to rotation (see Rotate.cs).
/// </summary>
public class RotateLocal : MonoBehaviour
{
  public Vector3 m_angleSpeed;

  private void Update()
  {
    // This adds a per-frame step on top of the current rotation, so any starting rotation is kept.
    transform.localRotation = transform.localRotation * Quaternion.Euler(-Time.deltaTime * m_angleSpeed.x, -Time.deltaTime * m_angleSpeed.y, -Time.deltaTime * m_angleSpeed.z);
  }
}
