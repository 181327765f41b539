/*
 * Spawns a prefab picked uniformly from the list at the given pose (integer Random.Range excludes
 * its upper bound), ensuring it has an EffectBehaviour.
 */
using UnityEngine;

using System;
using System.Collections.Generic;



public class RandomizeEffect : MonoBehaviour
{
    public List<GameObject> m_prefabs;

    public GameObject InstantiateRandom(Vector3 position, Quaternion rotation)
    {
        GameObject prefab = m_prefabs[UnityEngine.Random.Range(0, m_prefabs.Count)];

        GameObject inst = UnityEngine.Object.Instantiate(prefab, position, rotation);
        inst.GetOrAddComponent<EffectBehaviour>();

        return inst;
    }
}
