using UnityEngine.VR;
using UnityEngine;

/// <summary>
/// Makes a particle effect point forward.
/// </summary>
public class ForwardEffect : MonoBehaviour
{
  void Awake()
  {
    // Particle systems look towards forward vector by default.
    transform.rotation *= Quaternion.FromToRotation(Vector3.forward, Vector3.up);
  }
}
