/*
 * Keeps the client's picture of one map instance in step with the server's realtime messages.
 * Static state (the current LoadMap, its map row, arena info, player id, wave settings) outlives
 * scene changes, while the component holds the players, boats, skills and projectile bookkeeping
 * of the map it has entered. A map is entered once Start has run and the active scene's name
 * equals the map row's FileName, whichever of Start or the CurrentMap setter sees that last;
 * EnterMap clears the earlier instance and sends MapReady. Most handlers look a boat or player up
 * by id, drop messages for unknown ones, and pass the rest to the boat, the skill, or a singleton
 * system when one exists, raising static events for the HUD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ocean.Proto;
using UnityEngine;
using UnityEngine.SceneManagement;
using Resources = UnityEngine.Resources;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// The client's side of one map instance. It lives in every map scene: it tells the server when the
/// scene is ready (MapReady), keeps the players and their boats, and turns the in-map server
/// messages (Self, ShowMap, boats, physics, health, deaths, skills, projectiles, buffs, emotes) into
/// calls on the boats and systems and into the static events the HUD listens to.
/// Boat roots are the prefabs prefabs/PlayerBoat and prefabs/RemoteBoat; the ship model is the
/// ShipRow's Prefab.
/// </summary>
public class InstanceController : SingletonBehaviour<InstanceController>
{
	/// <summary>
	/// Loaded with Resources.Load in OnNewBoat: the boat whose client id is PlayerID gets the
	/// player prefab, all others the remote one.
	/// </summary>
	public const string PlayerBoatPrefab = "prefabs/PlayerBoat";
	public const string RemoteBoatPrefab = "prefabs/RemoteBoat";
	/// <summary>
	/// Ship model used when the boat item has no ShipRow or its Prefab does not load through
	/// ResourcesCache.
	/// </summary>
	public const string DefaultShipPrefab = "ships/Stinky_1";

	/// <summary>
	/// One participant, keyed by client id in Players; Team is an index into ArenaInfo.teams, and
	/// HP, Speed, Agility and turret rates are copied from the ShipRow of the player's latest
	/// NewBoat.
	/// </summary>
	public class Player
	{
		public uint ID;
		public uint Team;
		public string Name;
		public Boat ActiveBoat;
		public float HP;
		public float Speed;
		public float Agility;
		public float TurretAngularVelocity;
		public float MaxTurretAngulerVelocity;
	}

	/// <summary>
	/// KILLED when ShipDeath names a source player found in Players, UNKNOWN otherwise.
	/// </summary>
	public enum DeathReason
	{
		KILLED,
		UNKNOWN,
	}

	/// <summary>
	/// A projectile and the server's id for it; whichever of the two is known first waits here
	/// for the other (see Effect.MapActivationToProjectile).
	/// </summary>
	public class ProjectileData
	{
		public Projectile projectile;
		public uint projectileID;
		/// <summary>
		/// The server timestamp from ProjectileCreate, kept while the id waits for its projectile.
		/// </summary>
		public uint? projectileTimestamp;
	}

	/// <summary>
	/// item is the weapon type id from ShipDeath, or null when the message has none.
	/// </summary>
	public delegate void PlayerDeathAction(DeathReason reason, Player killed, Player killer, uint? item);

	public static event PlayerDeathAction OnPlayerDeath;
	public static event Action<Boat> OnBoatAdded;
	public static event Action<Boat> OnBoatRemoved;
	public static event Action<Player, Player, Emote.Action> OnFleetCommand;
	public static event Action<Player, string> OnAIState;

	private static LoadMap sm_currentMap;
	private static uint sm_playerTeam;
	private static string sm_playerName;

	/// <summary>
	/// The map being shown. Set before its scene loads (LoadingScreen) or, when the scene stays,
	/// instead of loading it (AppController); in the latter case the instance is entered anew.
	/// </summary>
	public static LoadMap CurrentMap
	{
		get { return sm_currentMap; }
		set
		{
			sm_currentMap = value;
			// A map id missing from the static maps table gives a null MapData; IsSceneOf then
			// fails for every scene, so EnterMap never runs for that map.
			MapData = value != null ? StaticData.Maps.Data.FirstOrDefault(r => r.ID == value.map_id) : null;
			ArenaInfo = value != null ? value.arena_info : null;
			if (value != null)
			{
				PlayerID = value.self_client_id;
				WaveAmpMult = value.wave_amplitude_mul;
				WaveAmpShift = value.wave_amplitude_add;
				// Absent wave vectors fall back to (1, 1), the same as the properties' initial
				// values.
				WaveScale = value.wave_scale != null ? value.wave_scale.ToUnity() : Vector2.one;
				WaveSpeed = value.wave_velocity != null ? value.wave_velocity.ToUnity() : Vector2.one;
			}
			// Only an instance past Start enters here, since one that has not started enters from
			// Start; IsSceneOf keeps a map that needs another scene from being entered in the old
			// one.
			if (Instance != null && Instance.m_started && Instance.IsSceneOf(MapData))
			{
				Instance.EnterMap();
			}
		}
	}

	public static MapRow MapData { get; private set; }
	public static uint PlayerID { get; private set; }
	public static ArenaInfo ArenaInfo { get; private set; }
	public static string SuggestedName { get; private set; }

	public static Vector2 WaveScale { get; private set; } = Vector2.one;
	public static Vector2 WaveSpeed { get; private set; } = Vector2.one;
	public static float WaveAmpShift { get; private set; }
	public static float WaveAmpMult { get; private set; } = 1.0f;

	/// <summary>
	/// Searches every team in order; null when info is null or no team lists the user.
	/// </summary>
	public static ArenaInfo.Player GetPlayer(ArenaInfo info, uint userId)
	{
		if (info == null)
			return null;
		foreach (var team in info.teams)
		{
			foreach (var player in team.players)
			{
				if (player.user_id == userId)
					return player;
			}
		}
		return null;
	}

	/// <summary>
	/// Leaves the match or tutorial; the server answers with the next LoadMap.
	/// </summary>
	public static void Exit()
	{
		RealtimeConnection.Send(new LeaveMatch(), Ocean.Proto.Channel.Semantic.Reliable);
	}

	public Dictionary<uint, Player> Players { get; private set; } = new Dictionary<uint, Player>();
	public PlayerBoat CurrentPlayerBoat { get; private set; }
	public uint PlayerTeam { get { return sm_playerTeam; } }
	/// <summary>
	/// Team 0 gives 1 and every other team gives 0, e.g. team 1 and team 2 both give 0.
	/// </summary>
	public uint EnemyTeam { get { return sm_playerTeam == 0 ? 1u : 0u; } }
	/// <summary>
	/// Set by ShowMap and reset by EnterMap; HubTutorial reads it to know the hub was shown.
	/// </summary>
	public bool HasShowMapCalled { get; private set; }
	public bool DbgProjectileSim;
	public ShipCollider ShipCollider { get; private set; }

	/// <summary>
	/// Skills by player id, then by SkillData's index; OnItemActivate and OnNewBuff look skills up
	/// here.
	/// </summary>
	public Dictionary<uint, Dictionary<uint, Skill>> m_skills = new Dictionary<uint, Dictionary<uint, Skill>>();
	/// <summary>
	/// Keyed by the sequence ProjectileCreate carries as userdata for the local player's
	/// activations; each list holds, oldest first, whichever of projectile or server id came first.
	/// </summary>
	public Dictionary<uint, List<ProjectileData>> m_skillActivations = new Dictionary<uint, List<ProjectileData>>();
	/// <summary>
	/// The same for other players' activations, keyed by activation_sequence.
	/// </summary>
	public Dictionary<uint, List<ProjectileData>> m_activationSequenceProjectiles = new Dictionary<uint, List<ProjectileData>>();
	/// <summary>
	/// Projectiles that have their server id, so ProjectileDestroy can find and remove them.
	/// </summary>
	public Dictionary<uint, Projectile> m_projectiles = new Dictionary<uint, Projectile>();

	private Dictionary<uint, Boat> m_boats = new Dictionary<uint, Boat>();
	/// <summary>
	/// EnterMap returns early while CurrentMap still equals this value, so setting the same LoadMap
	/// again does not enter again.
	/// </summary>
	private LoadMap m_enteredMap;
	/// <summary>
	/// The CurrentMap setter enters a map only once this is set, after Start has added the
	/// listeners.
	/// </summary>
	private bool m_started;
	// Boats are instantiated under this inactive object so that their Awake runs only once their
	// hit box and player are set.
	private Transform m_spawnRoot;

	public override void Awake()
	{
		base.Awake();
		GameObject spawnRoot = new GameObject("BoatSpawn");
		spawnRoot.SetActive(false);
		spawnRoot.transform.SetParent(transform, false);
		m_spawnRoot = spawnRoot.transform;
		ShipCollider = new ShipCollider();
	}

	void Start()
	{
		// All these handlers are removed at once in OnDestroy through
		// RemoveListenersForTarget(this).
		RealtimeConnection.AddListener<Self>(OnSelf);
		RealtimeConnection.AddListener<ShowMap>(OnShowMap);
		RealtimeConnection.AddListener<NewBoat>(OnNewBoat);
		RealtimeConnection.AddListener<RemoveBoat>(OnRemoveBoat);
		RealtimeConnection.AddListener<PhysUpdate>(OnPhysUpdate);
		RealtimeConnection.AddListener<custom_proto.ShipPhysUpdate>(OnShipPhysUpdate);
		RealtimeConnection.AddListener<InputLatency>(OnInputLatency);
		RealtimeConnection.AddListener<Ocean.Proto.Impulse>(OnImpulse);
		RealtimeConnection.AddListener<HealthChange>(OnHealthChange);
		RealtimeConnection.AddListener<ShipDeath>(OnShipDeath);
		RealtimeConnection.AddListener<SkillData>(OnSkillData);
		RealtimeConnection.AddListener<ClearSkills>(OnClearSkills);
		RealtimeConnection.AddListener<ItemActivate>(OnItemActivate);
		RealtimeConnection.AddListener<ActiveWeaponChanged>(OnActiveWeaponChanged);
		RealtimeConnection.AddListener<ProjectileCreate>(OnProjectileCreate);
		RealtimeConnection.AddListener<ProjectileDestroy>(OnProjectileDestroy);
		RealtimeConnection.AddListener<NewBuff>(OnNewBuff);
		RealtimeConnection.AddListener<BuffEnded>(OnBuffEnded);
		RealtimeConnection.AddListener<BuffDurationChanged>(OnBuffDurationChanged);
		RealtimeConnection.AddListener<Emote>(OnEmote);
		RealtimeConnection.AddListener<BotState>(OnBotState);
		RealtimeConnection.AddListener<UserNameSuggestion>(OnUserNameSuggestion);
		RealtimeConnection.AddListener<Ocean.Proto.ServerMaintenance>(OnServerMaintenance);

		m_started = true;
		// When the map was set before this scene loaded, it is entered now; otherwise the
		// CurrentMap setter enters it later.
		if (IsSceneOf(MapData))
		{
			EnterMap();
		}
	}

	public override void OnDestroy()
	{
		RealtimeConnection.RemoveListenersForTarget(this);
		base.OnDestroy();
	}

	private bool IsSceneOf(MapRow map)
	{
		return map != null && map.FileName == SceneManager.GetActiveScene().name;
	}

	/// <summary>
	/// Starts the instance of CurrentMap: forgets the previous one, adds the local player and tells
	/// the server the map is ready, which answers with the map's state and then ShowMap.
	/// </summary>
	private void EnterMap()
	{
		if (m_enteredMap == sm_currentMap)
			return;
		m_enteredMap = sm_currentMap;

		// ToList copies the boats because RemoveBoat removes each from m_boats; changing the
		// dictionary while enumerating it directly would throw.
		foreach (var boat in m_boats.Values.ToList())
		{
			RemoveBoat(boat);
		}
		Players.Clear();
		m_skills.Clear();
		m_skillActivations.Clear();
		m_activationSequenceProjectiles.Clear();
		m_projectiles.Clear();
		HasShowMapCalled = false;

		// Without a Self for this instance the team is the arena team that lists the player.
		if (ArenaInfo != null)
		{
			// The last team listing the player wins; a later Self message overrides the team found
			// here.
			for (int i = 0; i < ArenaInfo.teams.Count; ++i)
			{
				if (ArenaInfo.teams[i].players.Any(p => p.user_id == PlayerID))
					sm_playerTeam = (uint)i;
			}
		}
		// Adds the local player with the team found above and the name kept from the last Self.
		GetOrAddPlayer(PlayerID);

		RealtimeConnection.Send(new MapReady(), Ocean.Proto.Channel.Semantic.Reliable);
	}

	private Player GetOrAddPlayer(uint id)
	{
		Player player;
		if (!Players.TryGetValue(id, out player))
		{
			player = new Player { ID = id };
			ArenaInfo.Player info = GetPlayer(ArenaInfo, id);
			// The local player takes the name kept from Self, but an arena entry's name overrides
			// it for any player.
			if (id == PlayerID)
			{
				player.Team = sm_playerTeam;
				player.Name = sm_playerName;
			}
			else
			{
				// A player in no arena team, e.g. on a map without ArenaInfo, counts as the enemy
				// team.
				player.Team = FindTeam(id) ?? EnemyTeam;
			}
			if (info != null)
				player.Name = info.name;
			Players[id] = player;
		}
		return player;
	}

	private uint? FindTeam(uint id)
	{
		if (ArenaInfo == null)
			return null;
		for (int i = 0; i < ArenaInfo.teams.Count; ++i)
		{
			if (ArenaInfo.teams[i].players.Any(p => p.user_id == id))
				return (uint)i;
		}
		return null;
	}

	private Boat GetBoat(uint objectId)
	{
		Boat boat;
		m_boats.TryGetValue(objectId, out boat);
		return boat;
	}

	private Frame FrameOf(Frame? frame, uint timestamp)
	{
		// A frame that came with the message wins; otherwise one is made from the message's own
		// timestamp.
		return frame ?? SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(timestamp);
	}

	public void ShowFleetCommand(Player source, Player target, Emote.Action action)
	{
		if (OnFleetCommand != null)
			OnFleetCommand(source, target, action);
	}

	void OnSelf(Self msg)
	{
		// Self may come before or after EnterMap: the statics keep its values for GetOrAddPlayer,
		// and a local player already added is updated below.
		PlayerID = msg.client_id;
		sm_playerTeam = msg.team;
		PlayerName.Name = sm_playerName = msg.username;
		Captain.Country = msg.country;
		if (msg.infamySpecified)
			Captain.Infamy = msg.infamy;

		Player player;
		if (Players.TryGetValue(PlayerID, out player))
		{
			player.Team = msg.team;
			player.Name = msg.username;
		}
	}

	void OnShowMap(ShowMap msg)
	{
		HasShowMapCalled = true;
	}

	void OnNewBoat(NewBoat msg)
	{
		// A NewBoat for an object id already present replaces that boat, removing the old one
		// first.
		Boat old = GetBoat(msg.object_id);
		if (old != null)
			RemoveBoat(old);

		bool local = msg.client_id == PlayerID;
		Player player = GetOrAddPlayer(msg.client_id);
		ShipRow ship = BaseItemRow.GetRow<ShipRow>(msg.boat_item);
		if (ship != null)
		{
			player.HP = ship.HP;
			player.Speed = ship.Speed;
			player.Agility = ship.Agility;
			player.TurretAngularVelocity = ship.TurretAngularVelocity;
			player.MaxTurretAngulerVelocity = ship.MaxTurretAngularVelocity;
		}
		GameObject model = ship != null ? ResourcesCache.Load<GameObject>(ship.Prefab) : null;
		if (model == null)
			model = ResourcesCache.Load<GameObject>(DefaultShipPrefab);

		// Instantiated under the inactive spawn root so the boat's components stay asleep until
		// HitBox, ObjectId, Player, ShipRow and HP are set below.
		GameObject go = Instantiate(Resources.Load<GameObject>(local ? PlayerBoatPrefab : RemoteBoatPrefab), m_spawnRoot);
		go.name = (player.Name ?? "Boat") + " " + msg.object_id;
		go.transform.position = msg.position != null ? msg.position.ToUnity() : Vector3.zero;
		go.transform.rotation = Maths.QuatAngleAxis(msg.direction, Vector3.up);

		Boat boat = go.GetComponent<Boat>();
		// The server's hitbox gives centre and half extent while Bounds takes the full size, hence
		// the doubling: extent (1, 0.5, 3) gives size (2, 1, 6).
		boat.HitBox = msg.hitbox != null
			? new Bounds(msg.hitbox.centre.ToUnity(), msg.hitbox.extent.ToUnity() * 2.0f)
			: Boat.GetShipBounds(model);
		boat.ObjectId = msg.object_id;
		boat.Player = player;
		boat.ShipRow = ship;
		// HP from the message, else the ship row's HP cut to int; without a ship row player.HP
		// keeps its last value, 0 for a new player.
		boat.HP = msg.healthSpecified ? msg.health : (int)player.HP;
		player.ActiveBoat = boat;
		m_boats[msg.object_id] = boat;
		if (local)
			CurrentPlayerBoat = (PlayerBoat)boat;

		// Leaving the spawn root wakes the boat up.
		go.transform.SetParent(null, true);
		// The model is instantiated only after the boat has been woken by leaving the spawn root.
		boat.MeshRoot = Instantiate(model);
		if (msg.weapon_item_idSpecified)
			boat.ChangeWeapon(msg.weapon_item_id);
		// The local boat's starting frame is the connection's current Frame.
		if (local)
			CurrentPlayerBoat.SetInitialFrame(SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame);

		PlayerIndicatorController indicator = go.GetComponent<PlayerIndicatorController>();
		if (indicator != null)
			indicator.Initialize();

		if (OnBoatAdded != null)
			OnBoatAdded(boat);
	}

	void OnRemoveBoat(RemoveBoat msg)
	{
		Boat boat = GetBoat(msg.object_id);
		if (boat != null)
			RemoveBoat(boat);
	}

	private void RemoveBoat(Boat boat)
	{
		// The boat leaves the table and its player first, so OnBoatRemoved listeners see it
		// already detached.
		m_boats.Remove(boat.ObjectId);
		if (boat.Player != null && boat.Player.ActiveBoat == boat)
			boat.Player.ActiveBoat = null;
		if (boat == CurrentPlayerBoat)
			CurrentPlayerBoat = null;
		if (OnBoatRemoved != null)
			OnBoatRemoved(boat);
		// Destroy takes effect at the end of the frame, so the listeners above still get a live
		// object.
		Destroy(boat.gameObject);
	}

	void OnPhysUpdate(PhysUpdate msg, Frame? frame)
	{
		Boat boat = GetBoat(msg.object_id);
		// A remote boat feeds its predictor; the local boat has its physics state overridden;
		// updates for unknown ids are dropped.
		if (boat is RemoteBoat)
			((RemoteBoat)boat).m_predictor.OnPhysUpdate(msg, FrameOf(frame, msg.timestamp));
		else if (boat is PlayerBoat)
			((PlayerBoat)boat).OverridePhysicsState(msg);
	}

	void OnShipPhysUpdate(custom_proto.ShipPhysUpdate msg, Frame? frame)
	{
		Boat boat = GetBoat(msg.object_id);
		// Unlike OnPhysUpdate, a message without a frame uses the connection's current Frame, not
		// one made from a timestamp.
		Frame at = frame ?? SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame;
		if (boat is RemoteBoat)
			((RemoteBoat)boat).m_predictor.OnPhysUpdate(msg, at);
		else if (boat is PlayerBoat)
			((PlayerBoat)boat).OverridePhysicsState(msg, at);
	}

	void OnInputLatency(InputLatency msg)
	{
		PlayerBoat boat = GetBoat(msg.object_id) as PlayerBoat;
		if (boat != null)
			boat.SetInputLatency((int)msg.latency, msg.from_frame);
	}

	void OnImpulse(Ocean.Proto.Impulse msg)
	{
		Boat boat = GetBoat(msg.object_id);
		if (boat != null)
			boat.AddImpulse(SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(msg.frame), msg.strength);
	}

	void OnHealthChange(HealthChange msg)
	{
		Boat boat = GetBoat(msg.object_id);
		// Boats without an HP value ignore health changes; the last argument tells whether the
		// local player caused the change.
		if (boat != null && boat.HP.HasValue)
			boat.AddHealth(msg.amount, msg.crit, msg.source_playerSpecified && msg.source_player == PlayerID);
	}

	void OnShipDeath(ShipDeath msg)
	{
		Boat boat = GetBoat(msg.ship_id);
		if (boat == null)
			return;
		Player killer = null;
		if (msg.source_playerSpecified)
			Players.TryGetValue(msg.source_player, out killer);
		// HP is set to 0 before Kill, and the boat stays in m_boats until a RemoveBoat arrives.
		boat.HP = 0;
		boat.Kill(true, msg.position != null ? msg.position.ToUnity() : boat.transform.position, msg.orientation);
		// The sunk boat stays in the match; the HUD turns to spectating.
		if (boat.Player.ID == PlayerID && SingletonBehaviour<CombatHUD>.Instance != null)
			SingletonBehaviour<CombatHUD>.Instance.SetPlayerBoat(null);
		if (OnPlayerDeath != null)
			OnPlayerDeath(killer != null ? DeathReason.KILLED : DeathReason.UNKNOWN, boat.Player, killer, msg.weapon_type_idSpecified ? msg.weapon_type_id : (uint?)null);
	}

	void OnSkillData(SkillData msg)
	{
		Skill skill = new Skill(msg);
		Dictionary<uint, Skill> skills;
		if (!m_skills.TryGetValue(msg.player_id, out skills))
		{
			skills = new Dictionary<uint, Skill>();
			m_skills[msg.player_id] = skills;
		}
		skills[msg.index] = skill;
		if (msg.player_id == PlayerID && SingletonBehaviour<CombatSkills>.Instance != null)
			SingletonBehaviour<CombatSkills>.Instance.AddSkill(skill);
	}

	void OnClearSkills(ClearSkills msg)
	{
		m_skills.Remove(PlayerID);
		if (SingletonBehaviour<CombatSkills>.Instance != null)
			SingletonBehaviour<CombatSkills>.Instance.ClearSkills();
	}

	private Skill FindSkill(uint playerId, uint index)
	{
		Dictionary<uint, Skill> skills;
		Skill skill;
		if (m_skills.TryGetValue(playerId, out skills) && skills.TryGetValue(index, out skill))
			return skill;
		return null;
	}

	/// <summary>
	/// The server's word on an activation: the local player's own only sets the cooldown (its
	/// effects were shown when fired); anybody else's plays its effects.
	/// </summary>
	void OnItemActivate(ItemActivate msg, Frame? frame)
	{
		// An activation without player_id is the local player's.
		uint playerId = msg.player_idSpecified ? msg.player_id : PlayerID;
		Skill skill = FindSkill(playerId, msg.skill_index);
		if (skill == null)
			return;
		if (playerId == PlayerID)
		{
			skill.SetCooldownFromEnd(msg.cooldown_end);
			return;
		}
		Player player;
		if (!Players.TryGetValue(playerId, out player) || player.ActiveBoat == null)
			return;
		// Another player's activation sequence is registered with BuffSystem before its effects
		// play, with false marking it as not the local player's.
		if (msg.activation_sequenceSpecified && SingletonBehaviour<BuffSystem>.Instance != null)
			SingletonBehaviour<BuffSystem>.Instance.RegisterSkillActivation(playerId, skill, msg.activation_sequence, false);
		skill.OnActivate(player, msg.position.ToUnity(), msg.velocity.ToUnity(), msg.gravity, FrameOf(frame, msg.timestamp), msg);
	}

	void OnActiveWeaponChanged(ActiveWeaponChanged msg)
	{
		Player player;
		if (msg.player != PlayerID && Players.TryGetValue(msg.player, out player) && player.ActiveBoat != null)
			player.ActiveBoat.ChangeWeapon(msg.weapon_item_id);
	}

	/// <summary>
	/// Gives a server id to the projectile fired by the activation it names (userdata for the local
	/// player's own, activation_sequence for others'); if that projectile does not exist yet, the id
	/// waits for it.
	/// </summary>
	void OnProjectileCreate(ProjectileCreate msg)
	{
		// userdata marks the local player's own projectile; a message with neither userdata nor
		// activation_sequence cannot be matched and is ignored.
		bool own = msg.userdataSpecified;
		if (!own && !msg.activation_sequenceSpecified)
			return;
		uint seq = own ? msg.userdata : msg.activation_sequence;
		var dic = own ? m_skillActivations : m_activationSequenceProjectiles;

		// effect_id indexes the Effects table by position; an id past the end gives no effect and
		// so no projectile registration with BuffSystem.
		EffectRow effect = (int)msg.effect_id < StaticData.Effects.Data.Count ? StaticData.Effects.Data[(int)msg.effect_id] : null;
		if (effect != null && ProjectileRow.Get(effect.BuffPerk) != null && SingletonBehaviour<BuffSystem>.Instance != null)
			SingletonBehaviour<BuffSystem>.Instance.RegisterProjectile(effect.BuffPerk, msg.id, seq, own);

		List<ProjectileData> list;
		// Matches the oldest waiting projectile of this sequence; the list is dropped once empty
		// so the sequence key does not linger.
		if (dic.TryGetValue(seq, out list) && list.Count > 0 && list[0].projectile != null)
		{
			Projectile projectile = list[0].projectile;
			list.RemoveAt(0);
			if (list.Count == 0)
				dic.Remove(seq);
			// The projectile's starting frame comes from the server's timestamp for it.
			projectile.SetInitialFrame(SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(msg.state.timestamp));
			m_projectiles[msg.id] = projectile;
			return;
		}
		if (list == null)
		{
			list = new List<ProjectileData>();
			dic[seq] = list;
		}
		// No projectile yet: the id and timestamp wait, in arrival order, for one to claim them.
		list.Add(new ProjectileData { projectileID = msg.id, projectileTimestamp = msg.state.timestamp });
	}

	void OnProjectileDestroy(ProjectileDestroy msg)
	{
		Projectile projectile;
		if (m_projectiles.TryGetValue(msg.id, out projectile))
		{
			// BuffSystem is told of the removal below even when no projectile was mapped to this
			// id.
			m_projectiles.Remove(msg.id);
			if (projectile != null)
				projectile.Remove();
		}
		if (SingletonBehaviour<BuffSystem>.Instance != null)
			SingletonBehaviour<BuffSystem>.Instance.ProjectileRemoved(msg.id);
	}

	void OnNewBuff(NewBuff msg)
	{
		Player target;
		if (SingletonBehaviour<BuffSystem>.Instance == null || !Players.TryGetValue(msg.target_player, out target) || target.ActiveBoat == null)
			return;
		Player source = null;
		if (msg.source_playerSpecified)
			Players.TryGetValue(msg.source_player, out source);
		// The skill is looked up only when the source player is known; otherwise the buff gets a
		// null skill and a null source boat.
		Skill skill = source != null ? FindSkill(source.ID, msg.skill_index) : null;
		var rc = SingletonPersistentBehaviour<RealtimeConnection>.Instance;
		// Start and end frames come from start_time and start_time + duration, e.g. start 100 and
		// duration 30 end at frame time 130.
		SingletonBehaviour<BuffSystem>.Instance.NewBuff(msg.id, skill, msg.effect_id, rc.MakeFrame(msg.start_time), rc.MakeFrame(msg.start_time + msg.duration), target.ActiveBoat, source != null ? source.ActiveBoat : null);
	}

	void OnBuffEnded(BuffEnded msg)
	{
		if (SingletonBehaviour<BuffSystem>.Instance != null)
			SingletonBehaviour<BuffSystem>.Instance.BuffRemoved(msg.id);
	}

	void OnBuffDurationChanged(BuffDurationChanged msg)
	{
		if (SingletonBehaviour<BuffSystem>.Instance != null)
			SingletonBehaviour<BuffSystem>.Instance.BuffDurationChanged(msg.id, SingletonPersistentBehaviour<RealtimeConnection>.Instance.MakeFrame(msg.end_time));
	}

	void OnEmote(Emote msg)
	{
		Player source;
		if (!msg.senderSpecified || !Players.TryGetValue(msg.sender, out source))
			return;
		// A target boat id that is unknown or absent gives a null target player.
		Boat target = msg.target_boatSpecified ? GetBoat(msg.target_boat) : null;
		ShowFleetCommand(source, target != null ? target.Player : null, msg.action);
	}

	void OnBotState(BotState msg)
	{
		Player player;
		if (OnAIState != null && Players.TryGetValue(msg.user_id, out player))
			OnAIState(player, msg.state);
	}

	void OnUserNameSuggestion(UserNameSuggestion msg)
	{
		SuggestedName = msg.name;
	}

	void OnServerMaintenance(Ocean.Proto.ServerMaintenance msg)
	{
		ServerMaintenance.Show(msg);
	}
}
