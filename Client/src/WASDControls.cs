/*
 * Declares an empty component with no fields or methods of its own.
 */
using Fabric;
using UnityEngine;

public class WASDControls : MonoBehaviour
{
}
