using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A component that localizes the text inside of a Text field in Unity.
/// </summary>
/// <remarks>
/// If a Text component is not attached to the GameObject, 
/// this component will add that requirement automatically.
/// </remarks>
[ExecuteInEditMode]
[RequireComponent(typeof(Text))]
public class TextLocalizer : MonoBehaviour
{
	[HideInInspector, SerializeField]
	private string m_textID;
	[HideInInspector, SerializeField]
	private string m_fontID;
	private object[] m_arguments;

	#region Accessors
	/// <summary>
	/// Get / Set the localization ID.
	/// </summary>
	public string TextID
	{
		get { return m_textID; }
		set
		{
			m_textID = value;
			RefreshText();
		}
	}

	/// <summary>
	/// Get / Set the font's localization ID.
	/// </summary>
	public string FontID
	{
		get { return m_fontID; }
		set
		{
			m_fontID = value;
			RefreshFont();
		}
	}

	/// <summary>
	/// The arguments to apply to the string
	/// </summary>
	public object[] Arguments
	{
		get { return m_arguments; }
	}
	
	/// <returns>The Text component managed by this component.</returns>
	public Text Text
	{
		get { return GetComponent<Text>(); }
	}
	#endregion

	private void OnEnable()
	{
		RefreshText();
		RefreshFont();
	}

	#region Public functions
	/// <summary>
	/// Refresh the localized string, using the TextID and arguments to update the Text component.
	/// </summary>
	public void RefreshText()
	{
		if (enabled)
		{
			// A null or empty id is written straight into the text, leaving the label blank
			// instead of looking up a key.
			if (string.IsNullOrEmpty(m_textID))
			{
				GetComponent<Text>().text = m_textID;
			}
			else if (m_arguments == null)
			{  
				GetComponent<Text>().text = Singleton<Localization>.Instance.Get(m_textID);
			}
			else
			{ 
				// Placeholders in the localized string must fit the argument count, or
				// string.Format throws.
				GetComponent<Text>().text = string.Format(Singleton<Localization>.Instance.Get(m_textID), m_arguments);
			}
		}
	}

	/// <summary>
	/// Refresh the localized font, using the FontID to apply the appropriate font to the Text component.
	/// </summary>
	public void RefreshFont()
	{
		// Nothing changes unless the font id has a localization entry, so the prefab font stays in
		// place.
		if (enabled && !string.IsNullOrEmpty(m_fontID) && Singleton<Localization>.Instance.Has(m_fontID))
		{
			string fontName = Singleton<Localization>.Instance.Get(m_fontID);
			Font font = Resources.Load<Font>(fontName);
			if (font == null)
			{ // attempt to load the built-in version if we can't load the font normally
				font = Resources.GetBuiltinResource<Font>(fontName);
			}
			if (font == null)
			{ // log an error if there's still no font
				Debug.LogError("Failed to load font " + m_fontID + " needed by textid " + m_textID);
			}

			// The font is assigned even when loading failed, which leaves the text without a font.
			GetComponent<Text>().font = font;
		}
	}

	/// <summary>
	/// Update both the TextID and a set of arguments to apply to that TextID, then refresh the localized string.
	/// </summary>
	/// <param name="text">The TextID to set the component's TextID to.</param>
	/// <param name="list">The arguments to apply to that TextID.</param>
	public void SetTextAndArguments(string text, params object[] list)
	{
		// Both are set before one refresh, so the text is never formatted with a new id and old
		// arguments.
		m_textID = text;
		m_arguments = list;
		RefreshText();
	}

	/// <summary>
	/// Set the current arguments, and refresh the localized string.
	/// </summary>
	/// <param name="list">The arguments to set to.</param>
	public void SetArguments(params object[] list)
	{
		m_arguments = list;
		RefreshText();
	}
	#endregion
}
