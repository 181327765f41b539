/*
 * Guild search dialog that sends a GuildSearch request with the current text and rebuilds the
 * result list when GuildSearchResults arrive. The listener lives from Start to OnDestroy, so
 * results can arrive while the dialog is hidden. Typing is debounced by restarting a delayed
 * search coroutine on each change.
 */
using UnityEngine;
using UnityEngine.UI;
using Ocean.Proto;
using System.Collections;

public class JoinGuildDialog : Dialog
{
	public Transform m_root;
	public GameObject m_guildPrefab;
	public GameObject m_recommended;

	public InputField m_search;

	private void Start()
	{
		RealtimeConnection.AddListener<GuildSearchResults>(OnSearchResults);
	}

	private void OnEnable()
	{
		m_search.onValidateInput = null;

		// An empty field triggers an immediate search; presumably the empty-name results are what
		// the recommended section labels.
		if (string.IsNullOrEmpty(m_search.text))
		{
			StartCoroutine(SearchGuild(0f));
		}
	}

	private void OnDestroy()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
	}

	public void OnValueChange(string str)
	{
		// Cancels any pending search, so typing "abc" quickly sends only one request, one second
		// after the last change.
		StopAllCoroutines();
		StartCoroutine(SearchGuild(1.0f));
	}

	private IEnumerator SearchGuild(float delay)
	{
		yield return new WaitForSeconds(delay);
		RealtimeConnection.Send(new GuildSearch(){ partial_name = m_search.text });
	}

	private void OnSearchResults(GuildSearchResults results)
	{
		// The recommended header is shown only when the search text is empty.
		m_recommended.SetActive(string.IsNullOrEmpty(m_search.text));
		// Old entries are destroyed before new ones are built, so the list always matches the
		// latest results.
		m_root.DestroyChildren();

		for(int i = 0; i < results.guilds.Count; ++i)
		{
			var item = Instantiate(m_guildPrefab);
			item.transform.SetParent(m_root, false);
			item.GetComponent<GuildEntry>().Prepare(results.guilds[i], i);
		}
	}

	public override void Popped()
	{
		// Resets the search so the next open starts from an empty field and the immediate search
		// in OnEnable.
		m_search.text = string.Empty;
		m_recommended.SetActive(true);
	}
}
