/*
 * Checks Localization lookups against the shipped localization table. Each test starts from a
 * reset singleton, an en-US UI culture and a PlayerPrefs file of its own, and Dispose resets the
 * singleton and deletes the file again.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

namespace Ocean.Tests.StaticData
{
    // TextLocalizer reads the Localization singleton, so these tests use it and run one by one.
    public class LocalizationTests : IDisposable
    {
        /// <summary>
        /// A new file name per test instance, so prefs written by one test cannot reach the next.
        /// </summary>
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
    }
}
