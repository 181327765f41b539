/*
 * Stores the Fabric event names used for damage, shop, crew, perk, fuse, results, music and
 * box-opening sounds as serialized fields, with a read-write property for each. Other code reads
 * these names from AudioSettings.Instance. On Start the component reads the saved music and
 * effects volumes from PlayerPrefs and applies them to the Fabric components Audio_Music and
 * Audio_SFX. It mutes any channel at or below 0.01, then packs the three results-star event names
 * into ResultsStarsEvents. MuteMusic and MuteEffects set those components' mute flags but will not
 * unmute a channel whose saved volume is zero.
 */
using System;
using Fabric;
using UnityEngine;

public class AudioSettings : SingletonPersistentBehaviour<AudioSettings>
{
	/// <summary>
	/// These two damage event names are serialized but hidden from the Inspector, so their values
	/// persist with the object and are changed through the SmallDamageEvent and BigDamageEvent
	/// properties.
	/// </summary>
	[SerializeField] [HideInInspector]
	private String m_smallDamageEvent;
	[HideInInspector] [SerializeField]

	private String m_bigDamageEvent;
	
	[SerializeField]
    private float m_bigDamageThreshold = 0.1f;
	
	[SerializeField]
	private String m_weaponReloadEvent;
	
    [SerializeField]
	private String m_IAPDoneEvent;
	
	[SerializeField]
	private String m_addItemToCartEvent;
	
	[SerializeField]
	private String m_removeItemFromCartEvent;
	
	[SerializeField]
	private String m_addItemToShipEvent;
	
	[SerializeField]
	private String m_removeItemFromShipEvent;
	
	[SerializeField]
	private String m_crewTrainingStartEvent;
	
    [SerializeField]
	private String m_crewTalentRespecEvent;
	
	[SerializeField]
	private String m_crewLevelupEvent;
	
	[SerializeField]
	private String m_addPerkEvent;
	
	[SerializeField]
	private String m_removePerkEvent;
	
	[SerializeField]
	private String m_addFuseEvent;
	
	[SerializeField]
	private String m_removeFuseEvent;
	
    [SerializeField]
    private String m_resultsScoreCounterEvent;

    [SerializeField]
    private String m_resultsStar1Event;
    [SerializeField]
    private String m_resultsStar2Event;
    [SerializeField]
    private String m_resultsStar3Event;
    /// <summary>
    /// Start fills this from the three star event names in order, so index 0 holds the star 1
    /// event. It is null until Start has run. The array holds the strings present at that moment,
    /// so later assignments to ResultsStar1Event through ResultsStar3Event do not show up in it.
    /// </summary>
    [HideInInspector]
    public String[] ResultsStarsEvents;

    [SerializeField]
    private String m_resultsPearlsEvent;
	
	[SerializeField]
	private String m_musicCombatIdleEvent;
	
	[SerializeField]
    private String m_musicCombatBattleEvent;
	
	[SerializeField]
	private String m_musicVictoryEvent;
	//If arena victory music was played and the player goes back to hub need to switch to combat idle music after it.
	[HideInInspector]
	public bool 	m_playAfterVictoryMusicInHub;
	
	[SerializeField]
	private string m_boxOpenEvent;
	
	public String SmallDamageEvent { get { return m_smallDamageEvent; } set { m_smallDamageEvent = value; } }
	public String BigDamageEvent { get { return m_bigDamageEvent; } set { m_bigDamageEvent = value; } }
	public float BigDamageThreshold { get { return m_bigDamageThreshold; } set { m_bigDamageThreshold = value; } }
	public String WeaponReloadEvent { get { return m_weaponReloadEvent; } set { m_weaponReloadEvent = value; } }
	public String IAPDoneEvent { get { return m_IAPDoneEvent; } set { m_IAPDoneEvent = value; } }
	public String AddItemToCartEvent { get { return m_addItemToCartEvent; } set { m_addItemToCartEvent = value; } }
	public String RemoveItemFromCartEvent { get { return m_removeItemFromCartEvent; } set { m_removeItemFromCartEvent = value; } }
	public String AddItemToShipEvent { get { return m_addItemToShipEvent; } set { m_addItemToShipEvent = value; } }
	public String RemoveItemFromShipEvent { get { return m_removeItemFromShipEvent; } set { m_removeItemFromShipEvent = value; } }
	public String CrewTrainingStartEvent { get { return m_crewTrainingStartEvent; } set { m_crewTrainingStartEvent = value; } }
    public String CrewTalentRespecEvent { get { return m_crewTalentRespecEvent; } set { m_crewTalentRespecEvent = value; } }
	public String CrewLevelupEvent { get { return m_crewLevelupEvent; } set { m_crewLevelupEvent = value; } }
	public String AddPerkEvent { get { return m_addPerkEvent; } set { m_addPerkEvent = value; } }
	public String RemovePerkEvent { get { return m_removePerkEvent; } set { m_removePerkEvent = value; } }
	public String AddFuseEvent { get { return m_addFuseEvent; } set { m_addFuseEvent = value; } }
	public String RemoveFuseEvent { get { return m_removeFuseEvent; } set { m_removeFuseEvent = value; } }
    public String ResultsScoreCounterEvent { get { return m_resultsScoreCounterEvent; } set { m_resultsScoreCounterEvent = value; } }

    public String ResultsStar1Event { get { return m_resultsStar1Event; } set { m_resultsStar1Event = value; } }
    public String ResultsStar2Event { get { return m_resultsStar2Event; } set { m_resultsStar2Event = value; } }
    public String ResultsStar3Event { get { return m_resultsStar3Event; } set { m_resultsStar3Event = value; } }

    public String ResultsPearlsEvent { get { return m_resultsPearlsEvent; } set { m_resultsPearlsEvent = value; } }
	public String MusicCombatIdleEvent { get { return m_musicCombatIdleEvent; } set { m_musicCombatIdleEvent = value; } }
	public String MusicCombatBattleEvent { get { return m_musicCombatBattleEvent; } set { m_musicCombatBattleEvent = value; } }
	public String MusicVictoryEvent { get { return m_musicVictoryEvent; } set { m_musicVictoryEvent = value; } }
	public String BoxOpenEvent { get { return m_boxOpenEvent; } set { m_boxOpenEvent = value; } }
	
	/// <summary>
	/// Muting always applies. Unmuting happens only when the saved EffectsVolume is above 0, so a
	/// player who set effects to silence stays muted. For example, state false with a saved 0
	/// leaves Audio_SFX muted, while a saved 0.5 unmutes it. Nothing happens when FabricManager is
	/// absent.
	/// </summary>
	public void MuteEffects(bool state)
    {
		if(FabricManager.Instance != null)
        {
            if(state || PlayerPrefs.GetFloat("EffectsVolume", 1f) > 0f)
            {
                FabricManager.Instance.GetComponentByName("Audio_SFX").Mute = state;
            }			
		}
	}
	
	/// <summary>
	/// Follows the same rule as MuteEffects, but checks the saved MusicVolume and acts on the
	/// Audio_Music component.
	/// </summary>
	public void MuteMusic(bool state)
    {
		if(FabricManager.Instance != null)
        {
            if(state || PlayerPrefs.GetFloat("MusicVolume", 1f) > 0f)
            {
                FabricManager.Instance.GetComponentByName("Audio_Music").Mute = state;
            }			
		}
	}
	
	void Start()
    {		
        // Missing keys default to full volume. Clamping keeps out-of-range saved values between 0
        // and 1, so a saved 1.4 becomes 1 and -0.2 becomes 0.
        float musicVolume = Mathf.Clamp01(PlayerPrefs.GetFloat("MusicVolume", 1f));
        float sfxVolume = Mathf.Clamp01(PlayerPrefs.GetFloat("EffectsVolume", 1f));
        if (FabricManager.Instance != null)
        {
            FabricManager.Instance.GetComponentByName("Audio_Music").Volume = musicVolume;
            FabricManager.Instance.GetComponentByName("Audio_SFX").Volume = sfxVolume;

            // A volume at or below 0.01 counts as silent. A saved 0.005 mutes the channel, while
            // 0.02 passes false, and because the saved value is above 0 the channel is unmuted.
            AudioSettings.Instance.MuteMusic(musicVolume <= 0.01f);
            AudioSettings.Instance.MuteEffects(sfxVolume <= 0.01f);
        }
	    
	    // This sits outside the FabricManager check, so the array is built even when Fabric is
	    // absent, ordered star 1, star 2, star 3.
	    ResultsStarsEvents = new []
	    {
	        ResultsStar1Event, ResultsStar2Event, ResultsStar3Event
	    };
	}
}
