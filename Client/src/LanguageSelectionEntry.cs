/*
 * One row of the language list: it shows the flag and name localized for its locale, picks a
 * background sprite, and on click tells the owning options tab to switch to that locale.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LanguageSelectionEntry : MonoBehaviour, IPointerClickHandler
{
	public Image m_flag;
	public Text m_languageName;

	public MultiImage[] m_images = new MultiImage[0];

	private OptionsLanguageDialogTab m_dialog;
	private string m_locale;

	public void Prepare(OptionsLanguageDialogTab dialog, string locale, int index)
	{
		m_dialog = dialog;
		m_locale = locale;

		m_flag.sprite = Flags.Load(Singleton<Localization>.Instance.Get("LANGUAGE_FLAG", locale));
		// The flag is hidden when no sprite is found for the locale.
		m_flag.gameObject.SetActive(m_flag.sprite != null);

		m_languageName.text = Singleton<Localization>.Instance.Get("LANGUAGE_NAME", locale);

		// Sprite 2 marks the active locale; other rows alternate 0 and 1 by index, so row 5 uses
		// sprite 1.
		index = (Singleton<Localization>.Instance.Locale == locale) ? 2 : (index % 2);

		for (int i = 0; i < m_images.Length; i++)
		{
			m_images[i].SetSprite(index);
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		m_dialog.SetLocale(m_locale);
	}
}
