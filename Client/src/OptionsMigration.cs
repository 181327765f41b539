/*
 * Upgrades stored player preferences to CurrentOptionsVersion. MigrateOptions reads
 * OptionsVersion, defaulting to 0. When that differs from the current version, it runs each
 * migrator whose target exceeds the stored version in array order, then saves the new version.
 * Migrate_0_to_1 sets sticky throttle from whether HasBattles exists, marks the tutorial ended for
 * those players, and deletes HasBattles.
 */
using UnityEngine;
using System;

public class OptionsMigration
{
    const int CurrentOptionsVersion = 1;
    static Tuple<int, Action>[] sm_migrators =
    {
        new Tuple<int, Action>(1, Migrate_0_to_1)
    };

    public static void MigrateOptions()
    {
        int version = PlayerPrefs.GetInt("OptionsVersion", 0);
        if (version != CurrentOptionsVersion)
        {
            for (int i = 0; i < sm_migrators.Length; ++i)
            {
                // Example: stored version 0 runs the step targeting 1.
                if (sm_migrators[i].Item1 > version)
                {
                    Debug.Log("Migrating options to version: " + sm_migrators[i].Item1);
                    sm_migrators[i].Item2();
                }
            }

            PlayerPrefs.SetInt("OptionsVersion", CurrentOptionsVersion);
            PlayerPrefs.Save();
        }
    }

    static void Migrate_0_to_1()
    {
        // Must run before HasBattles is deleted below: players who already had battles get sticky
        // throttle on, and new installs get it off.
        PlayerPrefs.SetInt("controls.sticky_throttle", PlayerPrefs.HasKey("HasBattles") ? 1 : 0);
        if (PlayerPrefs.HasKey("HasBattles"))
        {
            // if "HasBattles" key is defined, it is not the first launch, so mark the tutorial as ended
            PlayerPrefs.SetInt(ServerEnvironment.GetKey("TutorialEnded"), 1);
            PlayerPrefs.DeleteKey("HasBattles");
        }
    }
}
