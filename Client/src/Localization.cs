/*
 * Loads translation tables from CSV text and serves strings for the active locale. Load treats row
 * 0 as headers, column 0 as string IDs and column 1 as group names. It fills a group-to-IDs map
 * plus one dictionary per locale column, and repeated loads merge into the same maps. The first
 * load picks a locale from saved preferences or the system language. SetLocale then swaps the
 * active dictionary and refreshes every TextLocalizer. Get returns the ID itself when no text
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SystemLanguage = UnityEngine.SystemLanguage;

public class Localization : Singleton<Localization>
{
    string m_currentLocale;
    /// <summary>
    /// Maps a locale code to its ID-to-text dictionary; each Load adds entries or overwrites
    /// existing ones.
    /// </summary>
    Dictionary<string, Dictionary<string, string>> m_translations = new Dictionary<string, Dictionary<string, string>>();
    Dictionary<string, HashSet<string>> m_groups = new Dictionary<string, HashSet<string>>();
    /// <summary>
    /// Starts as an empty dictionary distinct from every loaded one, so the first SetLocale always
    /// switches and refreshes.
    /// </summary>
    Dictionary<string, string> m_currentTranslation = new Dictionary<string, string>();

    /// <summary>
    /// After this, the next Load chooses a locale again because Locale is null.
    /// </summary>
    public void Reset()
    {
        m_translations.Clear();
        m_groups.Clear();
        m_currentTranslation.Clear();
        m_currentLocale = null;
    }

    public void Load(string str)
    {
        var table = CSV.Parse(str);

        // Groups
        for (int row = 1; row < table.Count; ++row)
        {
            // Groups take every data row, including rows with an empty ID, which the translation
            // pass skips.
            var id = table[row][0];
            var group = table[row][1];
            if (!m_groups.ContainsKey(group))
            {
                m_groups[group] = new HashSet<string>();
            }
            m_groups[group].Add(id);
        }

        // Translations
        // Column 3~ are translation values
        // If English not found, default to first language given
        int firstColumn = table[0].IndexOf("en");
        // Example: headers id, group, de, en, fr give firstColumn 3, so only en and fr are loaded.
        // Without an en header, loading starts at column 2.
        if (firstColumn == -1)
        {
            firstColumn = 2;
        }
        var locales = table[0];
        for (int col = firstColumn; col < locales.Count; ++col)
        {
            if (!m_translations.ContainsKey(locales[col]))
            {
                m_translations[locales[col]] = new Dictionary<string, string>();
            }
            var translation = m_translations[locales[col]];
            for (int row = 1; row < table.Count; ++row)
            {
                string id = table[row][0];
                if (!string.IsNullOrEmpty(id))
                {
                    // A later row or load with the same ID overwrites the earlier text.
                    translation[id] = table[row][col];
                }
            }
        }

        // Only the first Load after construction or Reset picks a locale; later loads keep the
        // current one.
        if (Locale == null)
        {
            // A saved choice wins. Otherwise the system language code is the default, and that
            // code may be null.
            string locale = UnityEngine.PlayerPrefs.GetString("locale", GetSystemLanguage());
            // Falls back to the first loaded column when the code is empty, has no table, or has a
            // LANGUAGE_ENABLED cell that exists but is empty. save is false, so this automatic
            // pick is not written to prefs.
            if (string.IsNullOrEmpty(locale) || !m_translations.ContainsKey(locale)
                || (m_translations[locale].ContainsKey("LANGUAGE_ENABLED") && string.IsNullOrEmpty(m_translations[locale]["LANGUAGE_ENABLED"])))
            {
                SetLocale(locales[firstColumn], false);
            }
            else
            {
                SetLocale(locale, false);
            }
        }
    }

    void SetLocale(string locale, bool save)
    {
        // Compares dictionary references, so reselecting the active locale does nothing. A locale
        // that was never loaded throws KeyNotFoundException from the indexer.
        if (m_currentTranslation != m_translations[locale])
        {
            m_currentLocale = locale;
            m_currentTranslation = m_translations[locale];
            // Every active TextLocalizer in the scene re-reads its text and font after the switch.
            var textLocalizers = UnityEngine.Object.FindObjectsOfType<TextLocalizer>();
            for (int i = 0; i < textLocalizers.Length; ++i)
            {
                textLocalizers[i].RefreshText();
                textLocalizers[i].RefreshFont();
            }
            if (save)
            {
                UnityEngine.PlayerPrefs.SetString("locale", locale);
                UnityEngine.PlayerPrefs.Save();
            }

        }
    }

    public string Locale
    {
        get { return m_currentLocale; }
        // Assigning through the property saves the choice to PlayerPrefs, unlike the automatic
        // pick in Load.
        set { SetLocale(value, true); }
    }

    public string[] GetLocales()
    {
        var locales = new string[m_translations.Keys.Count];
        m_translations.Keys.CopyTo(locales, 0);
        return locales;
    }

    public string[] GetIDs()
    {
        var ids = new string[m_currentTranslation.Keys.Count];
        m_currentTranslation.Keys.CopyTo(ids, 0);
        return ids;
    }

    public string[] GetGroup(string group)
    {
        if (!m_groups.ContainsKey(group))
        {
            // Unknown groups yield an empty array rather than null; otherwise the order follows
            // the HashSet.
            return new string[] { };
        }
        var ids = new string[m_groups[group].Count];
        m_groups[group].CopyTo(ids, 0);
        return ids;
    }

    public bool Has(string ID)
    {
        return m_currentTranslation != null && m_currentTranslation.ContainsKey(ID);
    }

    /// <summary>
    /// Missing IDs come back unchanged, so untranslated keys display as their own ID; a null ID
    /// returns null.
    /// </summary>
    public string Get(string ID)
    {
        if (ID == null)
        {
            return null;
        }
        if (m_currentTranslation == null || !m_currentTranslation.ContainsKey(ID))
        {
            return ID;
        }
        return m_currentTranslation[ID];
    }

    /// <summary>
    /// Reads a given locale without switching the active one; a locale never loaded throws from the
    /// indexer.
    /// </summary>
    public string Get(string ID, string locale)
    {
        var currentTranslation = m_translations[locale];
        if (currentTranslation == null || !currentTranslation.ContainsKey(ID))
        {
            return ID;
        }
        return currentTranslation[ID];
    }

    /// <summary>
    /// Maps Unity's system language to short locale codes. Chinese and ChineseSimplified both yield
    /// zh-CN, and any unlisted language returns null.
    /// </summary>
    public static string GetSystemLanguage()
    {
        switch (UnityEngine.Application.systemLanguage)
        {
            case SystemLanguage.Afrikaans: return "af";
            case SystemLanguage.Arabic: return "ar";
            case SystemLanguage.Basque: return "eu";
            case SystemLanguage.Belarusian: return "be";
            case SystemLanguage.Bulgarian: return "bg";
            case SystemLanguage.Catalan: return "ca";
            case SystemLanguage.Chinese: return "zh-CN";
            case SystemLanguage.Czech: return "cs";
            case SystemLanguage.Danish: return "da";
            case SystemLanguage.Dutch: return "nl";
            case SystemLanguage.English: return "en";
            case SystemLanguage.Estonian: return "et";
            case SystemLanguage.Faroese: return "fo";
            case SystemLanguage.Finnish: return "fi";
            case SystemLanguage.French: return "fr";
            case SystemLanguage.German: return "de";
            case SystemLanguage.Greek: return "el";
            case SystemLanguage.Hebrew: return "iw";
            case SystemLanguage.Hungarian: return "hu";
            case SystemLanguage.Icelandic: return "is";
            case SystemLanguage.Indonesian: return "id";
            case SystemLanguage.Italian: return "it";
            case SystemLanguage.Japanese: return "ja";
            case SystemLanguage.Korean: return "ko";
            case SystemLanguage.Latvian: return "lv";
            case SystemLanguage.Lithuanian: return "lt";
            case SystemLanguage.Norwegian: return "no";
            case SystemLanguage.Polish: return "pl";
            case SystemLanguage.Portuguese: return "pt";
            case SystemLanguage.Romanian: return "ro";
            case SystemLanguage.Russian: return "ru";
            case SystemLanguage.SerboCroatian: return "sh";
            case SystemLanguage.Slovak: return "sk";
            case SystemLanguage.Slovenian: return "sl";
            case SystemLanguage.Spanish: return "es";
            case SystemLanguage.Swedish: return "sv";
            case SystemLanguage.Thai: return "th";
            case SystemLanguage.Turkish: return "tr";
            case SystemLanguage.Ukrainian: return "uk";
            case SystemLanguage.Vietnamese: return "vi";
            case SystemLanguage.ChineseSimplified: return "zh-CN";
            case SystemLanguage.ChineseTraditional: return "zh-TW";
        }

        // Unknown
        return null;
    }
}
