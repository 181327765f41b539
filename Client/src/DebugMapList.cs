/*
 * At Start, builds one debug button under this object for each static map of type SOLO_DEBUG. Each
 * button's map is assigned before that button's own Start reads it.
 */
using UnityEngine;
using System.Linq;

using Ocean.Proto;
using Ocean.Data;

public class DebugMapList : MonoBehaviour
{
    public GameObject m_buttonPrefab;

    void Start()
    {
        var maps = StaticData.Maps.Data.Where(r => r.Type == MapType.Type.SOLO_DEBUG).ToArray();

        for (var i = 0; i < maps.Length; ++i)
        {
            var e = GameObject.Instantiate<GameObject>(m_buttonPrefab);
            e.GetComponent<DebugMapButton>().Map = maps[i];
            e.transform.SetParent(transform, false);
            e.SetActive(true);
        }
    }
}
