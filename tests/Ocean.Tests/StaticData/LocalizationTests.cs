using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Ocean.Tests.StaticData
{
    // TextLocalizer reads the Localization singleton, so these tests use it and run one by one.
    public class LocalizationTests : IDisposable
    {
        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "hDATA_prefs_" + Guid.NewGuid().ToString("N") + ".txt");
        readonly Localization m_loc = Singleton<Localization>.Instance;
        readonly string m_csv = ShippedData.Read("localization");

        public LocalizationTests()
        {
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            PlayerPrefs.FilePath = m_prefs;
            m_loc.Reset();
        }

        public void Dispose()
        {
            m_loc.Reset();
            File.Delete(m_prefs);
        }

        [Fact]
        public void AMissingIdGivesTheIdItself()
        {
            m_loc.Load(m_csv);

            Assert.Equal("Victory!", m_loc.Get("MT_COMBAT_RESULT_VICTORY"));
            Assert.Equal("NO_SUCH_TEXT", m_loc.Get("NO_SUCH_TEXT"));
            Assert.Null(m_loc.Get(null));
        }

        [Fact]
        public void ALanguageSwitchChangesTheTextsAndIsKept()
        {
            m_loc.Load(m_csv);
            var label = new GameObject("label");
            label.AddComponent<Text>();
            label.AddComponent<TextLocalizer>().TextID = "MB_BACK";
            Assert.Equal("en", m_loc.Locale);
            Assert.Equal("Back", label.GetComponent<Text>().text);

            m_loc.Locale = "de";

            Assert.Equal("Zurück", label.GetComponent<Text>().text);
            Assert.Equal("Deutsch", m_loc.Get("LANGUAGE_NAME"));
            PlayerPrefs.FilePath = m_prefs;   // forget the cached values and read the file again
            Assert.Equal("de", PlayerPrefs.GetString("locale"));
            m_loc.Reset();
            m_loc.Load(m_csv);
            Assert.Equal("de", m_loc.Locale);
            UnityEngine.Object.DestroyImmediate(label);
        }
    }
}
