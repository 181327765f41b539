/*
 * Posts the configured audio event through AudioPlayerWrapper on each click of the required
 * Button; Start adds the listener once.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(UnityEngine.UI.Button))]
public class ButtonSound : MonoBehaviour
{
    [SerializeField]
    [HideInInspector]
    private string m_event;
    public string Event { get { return m_event; } set { m_event = value; } }

    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(PlaySound);
    }

    private void PlaySound()
    {
        AudioPlayerWrapper.PostEvent(m_event);
    }
}
