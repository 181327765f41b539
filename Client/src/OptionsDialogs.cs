/*
 * Option tabs that load saved settings from PlayerPrefs when enabled, store each change as a
 * control reports it, and call PlayerPrefs.Save when disabled. The controls tab keeps four toggles
 * as 0/1 ints. The general tab keeps clamped music and effects volumes and pushes them to Fabric
 * audio components. The language tab rebuilds its list of locale entries, and setting a locale
 * rebuilds that list again.
 */
using Fabric;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Displays the different tabs; which one is shown is dependent on which button was clicked.
/// </summary>
public class OptionsDialog : Dialog
{

}

/// <summary>
/// Baseclass for the options dialog.
/// </summary>
public class OptionsDialogTab : DialogTab<OptionsDialogTab>
{
   
}

public class OptionsControlsDialogTab : OptionsDialogTab
{
  public Toggle m_followCamera;
  public Toggle m_movementIndicator;
  public Toggle m_stickyTargets;
  public Toggle m_stickyThrottle;

  protected override void OnEnable()
  {
    base.OnEnable();

    // A missing key reads as on for follow camera and movement indicator and as off for the sticky
    // options; any stored nonzero int reads as on.
    m_followCamera.isOn = PlayerPrefs.GetInt("controls.follow_camera", 1) != 0;
    m_movementIndicator.isOn = PlayerPrefs.GetInt("controls.movement_indicator", 1) != 0;
    m_stickyTargets.isOn = PlayerPrefs.GetInt("controls.sticky_targets", 0) != 0;
    m_stickyThrottle.isOn = PlayerPrefs.GetInt("controls.sticky_throttle", 0) != 0;
  }

  private void OnDisable()
  {
    // The Changed handlers only set PlayerPrefs values; this Save is the call that flushes them
    // when the tab closes.
    PlayerPrefs.Save();
  }

  public void FollowCameraChanged(bool value)
  {
    m_followCamera.isOn = value;
    // Stored as 1 or 0 to match the nonzero test in OnEnable.
    PlayerPrefs.SetInt("controls.follow_camera", value ? 1 : 0);
  }

  public void MovementIndicatorChanged(bool value)
  {
    m_movementIndicator.isOn = value;
    PlayerPrefs.SetInt("controls.movement_indicator", value ? 1 : 0);
  }
  public void StickyTargetsChanged(bool value)
  {
    m_stickyTargets.isOn = value;
    PlayerPrefs.SetInt("controls.sticky_targets", value ? 1 : 0);
  }
  
  public void StickyThrottleChanged(bool value)
  {
    m_stickyThrottle.isOn = value;
    PlayerPrefs.SetInt("controls.sticky_throttle", value ? 1 : 0);
  }
}

/// <summary>
/// Displays the options general tab.
/// </summary>
public class OptionsGeneralDialogTab : OptionsDialogTab
{

  public Slider m_musicSlider;
  public Slider m_effectsSlider;
  public GameObject m_changeNameButton;

  protected override void OnEnable()
  {
    base.OnEnable();

    // Clamped so an out-of-range stored value still fits the slider's 0..1 range; a missing key
    // gives full volume.
    m_musicSlider.value = Mathf.Clamp01(PlayerPrefs.GetFloat("MusicVolume", 1.0f));
    m_effectsSlider.value = Mathf.Clamp01(PlayerPrefs.GetFloat("EffectsVolume", 1.0f));
    m_changeNameButton.SetActive(StaticData.GetConfigBoolOrDefault("ENABLE_NAME_CHANGE", false));
  }

  private void OnDisable()
  {
    PlayerPrefs.Save();
  }

  public void MusicValueChanged(float value)
  {
    // The clamped value feeds the Fabric volume, the pref and the mute test, so 0 mutes music
    // while 0.01 only lowers it.
    value = Mathf.Clamp01(value);

    FabricManager.Instance.GetComponentByName("Audio_Music").Volume = value;
    PlayerPrefs.SetFloat("MusicVolume", value);
    if (AudioSettings.Instance != null)
    {
      AudioSettings.Instance.MuteMusic(value <= 0.0f);
    }
  }

  public void EffectsValueChanged(float value)
  {
    value = Mathf.Clamp01(value);

    FabricManager.Instance.GetComponentByName("Audio_SFX").Volume = value;
    PlayerPrefs.SetFloat("EffectsVolume", value);
    if (AudioSettings.Instance != null)
    {
      AudioSettings.Instance.MuteEffects(value <= 0.0f);
    }
  }

  public static float LoudnessToLinear(float loudness)
  {
    // Returns 2 to the power of loudness/10, so +10 doubles and -10 halves the factor;
    // LinearToLoudness inverts it, e.g. 0.5 gives -10.
    return Mathf.Pow(2, loudness / 10.0f);
  }

  public static float LinearToLoudness(float linear)
  {
    return 10.0f * Mathf.Log(linear, 2);
  }

}

/// <summary>
/// Displays the options language tab.
/// </summary>
public class OptionsLanguageDialogTab : OptionsDialogTab
{

  public Transform m_root;
  public GameObject m_languageSelectionEntryPrefab;

  protected override void OnEnable()
  {
    base.OnEnable();

    // Destroy children of the content object
    m_root.DestroyChildren();

    // Get all languages and spawn entries
    string[] locales = Localization.Instance.GetLocales();
    int index = 0;
    
    for (int i = 0; i < locales.Length; i++)
    {
      // Only locales with non-empty LANGUAGE_ENABLED text get an entry; index counts shown entries
      // only, so it can lag behind i.
      if (!string.IsNullOrEmpty(Localization.Instance.Get("LANGUAGE_ENABLED", locales[i])))
      {
        GameObject instance = Instantiate(m_languageSelectionEntryPrefab);
        instance.transform.SetParent(m_root, false);
        instance.GetComponent<LanguageSelectionEntry>().Prepare(this, locales[i], index);
        ++index;
      }
    }
  }

  public void SetLocale(string locale)
  {
    Localization.Instance.Locale = locale;
    // Re-running OnEnable destroys and respawns the entries, and also runs the base OnEnable
    // again.
    OnEnable();
  }

}
