/*
 * Shows a player's profile fetched from the server. Create stores the user ID, and Prepare shows
 * the loading state and sends the profile request. The reply handlers, added in Start and removed
 * in OnDestroy, either fill the content or, on failure, hide both content and loading. Filling
 * rebuilds the favourite ships, items and achievements lists, and shows the guild invite only when
 * the group controller allows it.
 */
using Ocean.Proto;
using UnityEngine;
using UnityEngine.UI;

public class PlayerInfoDialog : Dialog {
	
	//===== Inspector ================================
	public GameObject m_content;
	public GameObject m_loading;
	public Text m_name;
	public Text m_guild;
	public Text m_captainLevel;
	public Image m_flag;
	public Transform m_shipsRoot;
	public Transform m_itemsRoot;
	public Transform m_achievementsRoot;
	public Text m_battles;
	public Text m_wins;
	public Text m_kills;
	public Text m_winratio;
    public Text m_infamy;
    public TextLocalizer m_infamyName;

    public GameObject m_guildInvite;

	public GameObject m_shipIconPrefab;
	public GameObject m_achievementIconPrefab;

    //===============================================
    public uint UserID { get; private set; }

    //===============================================
    public static PlayerInfoDialog Create(uint id) {
        var player = GetInstance<PlayerInfoDialog>(SingletonBehaviour<DialogAssets>.Instance.PlayerInfoDialog);
        player.UserID = id;
        player.Prepare(id);

        return player;
    }
	
	//===============================================
	void Start() {
		RealtimeConnection.AddListener<PlayerProfile>(OnPlayerProfile);
        RealtimeConnection.AddListener<PlayerProfileGetFailed>(OnPlayerProfileGetFailed);
	}

	//===============================================
	void OnDestroy() {
		// Removes every RealtimeConnection listener registered for this dialog.
		RealtimeConnection.RemoveListenersForTarget(this);
	}
	
	//===============================================
	void Prepare(uint id) {
		m_content.SetActive(false);
		m_loading.SetActive(true);

        // Stays hidden until a profile arrives and the group controller allows inviting that user.
        m_guildInvite.SetActive(false);

        RealtimeConnection.Send(new GetPlayerProfile { user_id = id });
	}
	
	//===============================================
	void OnPlayerProfile(PlayerProfile msg) {
		m_content.SetActive(true);
		m_loading.SetActive(false);
		
		m_name.text = msg.name;
		m_captainLevel.text = msg.captain_level.ToString();
		m_flag.sprite = Flags.Load(Flags.ToCountryCode(msg.country));
		m_guild.text = msg.guild_name;
		m_battles.text = msg.battle_count.ToString();
		m_wins.text = msg.win_count.ToString();
		m_kills.text = msg.kills.ToString();
		// P2 formats a fraction as a percentage with two decimals, so 0.5342 shows as about 53.42
		// percent in the current culture's pattern.
		m_winratio.text = msg.win_rate_30d.ToString("P2");
        m_infamy.text = msg.infamy.ToString();
        m_infamyName.TextID = GetInfamyName(msg.infamy);


        // Each list is cleared before being rebuilt, so a second profile message replaces the
        // lists instead of adding to them.
        m_shipsRoot.DestroyChildren();
		for(int i = 0; i < msg.favourite_ships.Count; i++) {
			GameObject inst = Instantiate(m_shipIconPrefab);
			inst.GetComponent<ShipIcon>().Prepare(msg.favourite_ships[i]);
			inst.transform.SetParent(m_shipsRoot, false);
		}

		m_itemsRoot.DestroyChildren();
		for (int i = 0; i < msg.favourite_items.Count; i++) {
			var icon = ItemIcon.Create(msg.favourite_items[i]);
			icon.DisableDragging();
			icon.OpenInfoFromClick(ItemInfoDialog.Mode.View, null);

			// The preferred size of 128 by 128 tells the layout how large each item icon should
			// be.
			var layoutElement = icon.gameObject.AddComponent<LayoutElement>();
			layoutElement.preferredWidth = 128;
			layoutElement.preferredHeight = 128;

			icon.transform.SetParent(m_itemsRoot, false);
		}
		
		m_achievementsRoot.DestroyChildren();
		for (int i = 0; i < msg.achievements.Count; i++) {
			GameObject inst = Instantiate(m_achievementIconPrefab);
			inst.GetComponent<AchievementIcon>().Prepare(msg.achievements[i].id, msg.achievements[i].count);
			inst.transform.SetParent(m_achievementsRoot, false);
		}

        // Uses the user ID from the message, not UserID.
        m_guildInvite.SetActive(SingletonPersistentBehaviour<GroupController>.Instance.CanInviteToGuild(msg.user_id));
    }

    //===============================================
    void OnPlayerProfileGetFailed(PlayerProfileGetFailed msg) {
        m_content.SetActive(false);
        // After a failure neither content nor loading is shown.
        m_loading.SetActive(false);
    }

    //===============================================
    public void OnGuildInvite() {
        // The invite goes to the ID given to Create. The dialog then pops and a guild dialog for
        // the group controller's guild info is created.
        RealtimeConnection.Send(new InviteToGroup { group_type = Ocean.Data.Group.Type.Guild, user = UserID });
        Pop();
        ViewGuildDialog.Create(SingletonPersistentBehaviour<GroupController>.Instance.GuildInfo);
    }

    //===============================================
    string GetInfamyName(uint infamy) {
        // Scans the levels from last to first and returns the first one whose threshold is at most
        // the infamy, which relies on ascending thresholds. With thresholds 0, 100 and 500 and
        // infamy 250, it returns the 100 level.
        for (int i = StaticData.InfamyLevels.Data.Count - 1; i >= 0; i--) {
            if (StaticData.InfamyLevels.Data[i].Infamy <= infamy)
                return StaticData.InfamyLevels.Data[i].TextID;
        }

        // Infamy below every threshold falls back to the first level.
        return StaticData.InfamyLevels.Data[0].TextID;
    }
}
