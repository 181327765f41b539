/*
 * A debug button, labelled with a map's file name, that asks the server to travel to that map. Map
 * must be set before Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

using Ocean.Data;
using Ocean.Proto;

public class DebugMapButton : MonoBehaviour
{
    public Text m_text;

    public MapRow Map {
        get; set;
    }

    void Start()
    {
        m_text.text = Map.FileName;
    }

    public void OnClick()
    {
        var msg = new MapTravel();
        msg.map_id = Map.ID;
        RealtimeConnection.Send(msg);
    }
}
