/*
 * Runs one skill effect on the client by pairing the effect's network record with its static row
 * and reacting to activation, lifetime, periodic and collision events. Every event handler except
 * OnActivate first tests the row's conditions, then switches on the row's ProcAction: SPAWN
 * creates projectiles, PUSH adds a predicted impulse to the player's boat, and VISUALIZATION
 * removes the projectile. Other listed actions do nothing here, and unlisted ones log a warning.
 * All handlers but OnPeriodically then spawn the row's visual prefab through DoVisual. Spawned
 * projectiles carry the activation sequence, and those whose row turns off ship collision
 * prediction are paired with server-reported projectile IDs through dictionaries on
 * InstanceController.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond the three properties set once in the constructor, so everything
/// it does is chosen by Static.ProcAction and Static's two conditions.
/// </summary>
public class Effect
{
	public Effect(Skill skill, Ocean.Proto.SkillEffect dynamic)
	{
		Skill = skill;
		Dynamic = dynamic;
		// Static is fixed here from the record's effect_id cast to int and is read by every
		// handler, so the row must exist before any handler is called.
		Static = StaticData.Effects.Data[(int)dynamic.effect_id];
	}

	/// <summary>
	/// Skill supplies the player, gravity slot, projectile count and aiming spread, while
	/// Dynamic.value is this effect's own factor in the PUSH impulse.
	/// </summary>
	public Skill Skill { get; private set; }
	public Ocean.Proto.SkillEffect Dynamic { get; private set; }
	public EffectRow Static { get; private set; }

	/// <summary>
	/// Plays this row's Visual unless ProcAction is one of the four actions that switch an existing
	/// visual on, off or away; for those the Visual field is not spawned as a new prefab.
	/// </summary>
	public void DoVisual(Vector3 position, Vector3 normal, Boat boat = null, float speed = 0)
	{
		if (Static.ProcAction != Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL &&
			Static.ProcAction != Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST &&
			Static.ProcAction != Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL &&
			Static.ProcAction != Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL)
		DoVisual(Static.Visual, position, normal, boat, speed);
	}


	/// <summary>
	/// Spawns the prefab named ID at position, turned so its up axis points along normal. A null or
	/// empty ID does nothing, and a missing asset logs a warning and returns before anything is
	/// created. boat and speed only matter when the spawned instance has a ShipFollower or
	/// ShipRecoil component.
	/// </summary>
	public static void DoVisual(string ID, Vector3 position, Vector3 normal, Boat boat = null, float speed = 0)
	{
		if (!string.IsNullOrEmpty(ID))
		{
			GameObject prefab = ResourcesCache.Load<GameObject>(ID);
			if (prefab == null)
			{
				Debug.LogWarning("Effect visualization effects/" + ID + " not found in assets!");
				return;
			}

			Quaternion rotation = Quaternion.FromToRotation(Vector3.up, normal);
			// ForwardEffect prefabs also get a yaw about the up axis from the normal's horizontal
			// direction: Atan2 gives radians, the factor turns them into degrees, and the yaw is
			// 90 minus that. For normal (1,0,0) the heading is 0 and the yaw 90 degrees; for
			// (0,0,1) the heading is 90 and the yaw 0. A zero normal skips this step.
			if (prefab.GetComponent<ForwardEffect>() != null && normal != Vector3.zero)
				rotation *= Quaternion.AngleAxis(90f - Mathf.Atan2(normal.z, normal.x) * 57.29578f, Vector3.up);

			// A RandomizeEffect on the prefab takes over instantiation and decides which object is
			// created; without one the prefab itself is cloned.
			RandomizeEffect random = prefab.GetComponent<RandomizeEffect>();
			GameObject instance = null;
			if (random != null) {
				instance = random.InstantiateRandom(position, rotation);
			} else {
				instance = Object.Instantiate(prefab, position, rotation);
			}

			// The follower is given the boat only when one was passed; otherwise it is left unset.
			ShipFollower follower = instance.GetComponent<ShipFollower>();
			if (follower != null && boat != null)
				follower.Boat = boat;

			ShipRecoil recoil = instance.GetComponent<ShipRecoil>();
			// Recoil is prepared only for an active, enabled boat. normal * speed rebuilds a
			// velocity: OnActivate passes velocity.normalized and velocity.magnitude, so this
			// equals the launch velocity, while collision handlers pass speed 0, which gives a
			// zero vector.
			if (recoil != null && boat != null && boat.isActiveAndEnabled)
				recoil.Prepare(boat, position, normal * speed);
		}
	}

	/// <summary>
	/// Handles the skill firing and, unlike the other handlers, skips CheckConditions. SPAWN
	/// creates Skill.Dynamic.projectile_count projectiles, and PUSH adds an impulse to the player's
	/// boat. The row's visual plays afterwards whatever the action. ia is read and also written:
	/// its angles list is filled when it arrives empty.
	/// </summary>
	public void OnActivate(Vector3 position, Vector3 velocity, float gravity, InstanceController.Player player, Frame frame, Ocean.Proto.ItemActivate ia)
	{
		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN: {
				// Gravity is stored on the shared Skill before any projectile is created.
				Skill.m_gravity = gravity;
				ProjectileRow Projectile = ProjectileRow.Get(this.Static.BuffPerk);
				// Only an explicit false in PredictShipCollisions counts; a null value means
				// prediction is needed, and such projectiles are never passed to
				// MapActivationToProjectile.
				bool noPredictionNeeded = Projectile.PredictShipCollisions.HasValue && !Projectile.PredictShipCollisions.Value;
				bool val = true; //is a projectile local projectile (not one that belongs to a server activation packet)

				// seq stays -1 when the packet has neither field, and MapActivationToProjectile
				// ignores negative sequences. If both fields are present, activation_sequence wins
				// because it is assigned second.
				int seq = -1;
				if (ia.userdataSpecified)
					seq = (int)ia.userdata;
				
				//if we're processing a server activation packet we have a sequence number
				if (ia.activation_sequenceSpecified) {
					seq = (int)ia.activation_sequence;
					val = false;
				}
					

				// A single projectile flies along velocity unrotated, and ia.angles is neither
				// read nor filled.
				if (this.Skill.Dynamic.projectile_count == 1) {
					Projectile projectile = CreateProjectile(position, player, frame, Projectile, velocity, this.Static.Duration);
					if(projectile != null){
						projectile.ActivationSequence = seq;
						projectile.IsServerActivationSequence = !val;
						if (noPredictionNeeded) {
							MapActivationToProjectile(projectile);
						}
					}
				} else {
					// With several projectiles each gets a yaw about the up axis. Angles already
					// in ia are used as given. Otherwise the angle is random within plus or minus
					// half the spread when ProjectileSpread is "RANDOM", or offset + i * spread /
					// 2. Example: spread 20 and three projectiles give offset -10 and angles -10,
					// 0 and 10 degrees.
					float spread = (float)this.Skill.Static.AimingSpread;
					float offset = -spread * 0.5f;
					bool randomSpread = this.Skill.Static.ProjectileSpread == "RANDOM";
					// Captured once before the loop because the loop appends to ia.angles;
					// re-checking Count inside it would switch to reading the list after the first
					// projectile.
					bool noAngles = ia.angles.Count == 0;

					for (uint i = 0; i < this.Skill.Dynamic.projectile_count; i++)
					{
						float angle;
						if (noAngles) {
							if (randomSpread)
								angle = UnityEngine.Random.Range(-spread * 0.5f, spread * 0.5f);
							else 
								angle = offset + i * spread * 0.5f;
						} else {
							// Stored angles are radians, and this factor turns them back into
							// degrees, the inverse of the Mathf.Deg2Rad applied when the list is
							// filled below. The list must hold at least projectile_count entries.
							angle = 57.29578f * ia.angles[(int)i];
						}

						// The rotation is about world up only, so every projectile keeps the
						// vertical part of velocity.
						Vector3 velo = Quaternion.AngleAxis(angle, Vector3.up) * velocity;
						Projectile projectile = CreateProjectile(position, player, frame, Projectile, velo, this.Static.Duration);
						if (projectile != null){
							// All projectiles of one activation share seq, so
							// MapActivationToProjectile files them in the same list under that
							// key.
							projectile.ActivationSequence = seq;
							projectile.IsServerActivationSequence = !val;
							if (noPredictionNeeded) {
								MapActivationToProjectile(projectile);
							}
						}
						//fill angle list with server-generated angles, so clients are informed about them
						//this way all projectiles that are fired because of one activate always fly in the same way
						if (noAngles)
							ia.angles.Add((float)(Mathf.Deg2Rad * angle));
					}
				}
			} break;
			case Ocean.Data.EffectsProcAction.Action.PUSH: {
				// The impulse is this effect's value times the skill's value, for example 2 × 5 =
				// 10. It is applied at the connection's current frame, not at the frame argument.
				player.ActiveBoat.AddPredictedImpulse(SingletonPersistentBehaviour<RealtimeConnection>.Instance.Frame, this.Dynamic.value * this.Skill.Dynamic.value);
			} break;
			// These actions have no client work on activation; listing them keeps them out of the
			// warning below.
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				// Unlisted actions only log; the visual below still plays.
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}
		// Velocity is split into direction and speed so ShipRecoil receives the full launch
		// velocity; a zero velocity gives a zero normal and so skips the ForwardEffect yaw.
		DoVisual(position, velocity.normalized, player.ActiveBoat, velocity.magnitude);
	}

	/// <summary>
	/// Pairs a client-spawned projectile with the server's record for the same activation. Entries
	/// are lists keyed by sequence: m_skillActivations for local activations,
	/// m_activationSequenceProjectiles for ones from a server packet. If the oldest entry under the
	/// key already holds a server projectile ID but no projectile, this projectile takes that ID in
	/// m_projectiles and the entry is consumed. Otherwise the projectile is queued as a new entry.
	/// </summary>
	private void MapActivationToProjectile(Projectile projectile) {
		// The cast runs before the sign check, but a negative sequence never reaches the
		// dictionaries, so the wrapped value goes unused.
		uint seq = (uint)projectile.ActivationSequence;
		if (projectile.ActivationSequence >= 0) {

			
			List<InstanceController.ProjectileData> l;
			Dictionary<uint, List<InstanceController.ProjectileData>> dic = InstanceController.Instance.m_skillActivations;
			//somehow set m_activationSequenceProjectiles if the projectile is a serve activation projectile
			if (projectile.IsServerActivationSequence)
				dic = InstanceController.Instance.m_activationSequenceProjectiles;

			// Lists are removed as soon as they empty below, so an existing key holds at least one
			// entry and First() has something to return.
			if (dic.ContainsKey(seq)) {
				l = dic[seq];
				var d = l.First();
				// Only an entry with no projectile and a positive ID is server data waiting for a
				// projectile. Any other front entry is left alone, and this projectile is appended
				// behind it.
				if (d.projectile == null && d.projectileID > 0) {
					// With a server timestamp the projectile's initial frame is set from it
					// instead of the frame it was created with.
					if (d.projectileTimestamp.HasValue)
						projectile.SetInitialFrame(RealtimeConnection.Instance.RTC.MakeFrame(d.projectileTimestamp.Value));
					InstanceController.Instance.m_projectiles[d.projectileID] = projectile;
					// Entries are consumed from the front, so queued server IDs are handed out in
					// the order they were queued.
					l.RemoveAt(0);

					
					if (l.Count == 0) {
						dic.Remove(seq);
					}
					return;
				}
			} else {
				l = new List<InstanceController.ProjectileData>();
			}

			// No server ID is waiting at the front, so this projectile is queued under seq. The
			// list is written back because it may be new.
			var dat = new InstanceController.ProjectileData();
			dat.projectile = projectile;
			l.Add(dat);

			dic[seq] = l;
		}
	}

	/// <summary>
	/// Instantiates the row's Visual prefab at position and initializes its Projectile component
	/// with this effect's Skill, velocity v, frame and lifetime. It returns null without a warning
	/// when the prefab cannot be loaded, and OnActivate then skips tagging that projectile. The
	/// prefab must carry a Projectile component.
	/// </summary>
	public Projectile CreateProjectile(Vector3 position, InstanceController.Player player, Frame frame, ProjectileRow projrow, Vector3 v, float? lifetime)
	{
		GameObject prefab = ResourcesCache.Load<GameObject>(projrow.Visual);
		if (prefab != null) {
			GameObject instance = Object.Instantiate(prefab, position, Quaternion.identity);
			instance.GetComponent<Projectile>().Initialize(Skill, projrow, v, player, frame, lifetime, projrow.Radius);
			return instance.GetComponent<Projectile>();
		}
		return null;
	}

	/// <summary>
	/// Handles a lifetime event once the conditions pass. Only VISUALIZATION does work, removing
	/// the projectile; SPAWN and PUSH are not listed, so they reach the warning. The visual then
	/// plays with no boat and speed 0.
	/// </summary>
	public void OnLifetime(Projectile projectile, Vector3 position, Vector3 normal)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(position, normal);
	}

	/// <summary>
	/// Has no projectile, so CheckConditions gets null and every projectile-based condition fails;
	/// only SOURCE_BUFFED or no condition can pass. No listed action does anything and no visual
	/// plays. The only visible result is the warning for unlisted actions such as SPAWN,
	/// VISUALIZATION, ADD_COOLDOWN and ADD_CASTTIME.
	/// </summary>
	public void OnPeriodically()
	{
		if (!CheckConditions(null))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}
	}

	/// <summary>
	/// Generic collision: SPAWN is in the no-op list here, so no follow-up projectile is spawned,
	/// while VISUALIZATION removes the projectile. After the switch the visual plays at the hit
	/// point, tied to collision.Boat with speed 0.
	/// </summary>
	public void OnCollision(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Water hits do spawn: SPAWN creates a follow-up projectile at the hit point through
	/// SpawnProjectile, and VISUALIZATION removes the hit projectile.
	/// </summary>
	public void OnCollisionWater(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the water handler, SPAWN included.
	/// </summary>
	public void OnCollisionTerrain(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Like OnCollision, this handler treats SPAWN as a no-op.
	/// </summary>
	public void OnCollisionSelf(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// SPAWN is again a no-op here, matching OnCollision and OnCollisionSelf.
	/// </summary>
	public void OnCollisionNotSelf(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Spawns on SPAWN and removes on VISUALIZATION, the same as the water handler.
	/// </summary>
	public void OnCollisionTeammates(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the teammates handler.
	/// </summary>
	public void OnCollisionTeam(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the water handler; the visual follows collision.Boat.
	/// </summary>
	public void OnCollisionEnemy(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the water handler, SPAWN included.
	/// </summary>
	public void OnCollisionOthers(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the water handler.
	/// </summary>
	public void OnCollisionTorpedo(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Same branches as the water handler; this is the last typed collision handler.
	/// </summary>
	public void OnCollisionShield(Projectile projectile, Projectile.Collision collision)
	{
		if (!CheckConditions(projectile))
			return;

		switch (Static.ProcAction)
		{
			case Ocean.Data.EffectsProcAction.Action.SPAWN:
				SpawnProjectile(projectile, collision);
				break;
			case Ocean.Data.EffectsProcAction.Action.VISUALIZATION:
				RemoveProjectile(projectile);
				break;
			case Ocean.Data.EffectsProcAction.Action.AREA_OF_EFFECT:
			case Ocean.Data.EffectsProcAction.Action.REFLECT:
			case Ocean.Data.EffectsProcAction.Action.BUFF_TARGET:
			case Ocean.Data.EffectsProcAction.Action.HEAL:
			case Ocean.Data.EffectsProcAction.Action.DAMAGE:
			case Ocean.Data.EffectsProcAction.Action.BUFF_REMOVE:
			case Ocean.Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DESTROY_VISUAL:
			case Ocean.Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
			case Ocean.Data.EffectsProcAction.Action.ADD_COOLDOWN:
			case Ocean.Data.EffectsProcAction.Action.ADD_CASTTIME:
			case Ocean.Data.EffectsProcAction.Action.PROCING_BUFFS:
			case Ocean.Data.EffectsProcAction.Action.INCREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.DECREASE_CHARGES:
			case Ocean.Data.EffectsProcAction.Action.ADD_CHARGE:
			case Ocean.Data.EffectsProcAction.Action.REMOVE_CHARGE:
				break;
			default:
				Debug.LogWarning("Effect " + Static.EffectID + " does not support " + Static.ProcAction.ToString());
				break;
		}

		DoVisual(collision.Point, collision.Normal, collision.Boat, 0);
	}

	/// <summary>
	/// Tests Condition1, then Condition2 unless it is NONE, and the first failing test returns
	/// false. Conditions the switch does not handle, NONE included, pass. Every projectile-based
	/// condition fails on a null projectile. MAX_DISTANCE passes only when Distance is greater than
	/// the value, and MIN_DISTANCE only when Distance is at most the value. Example: MIN_LIFETIME
	/// "0.5" with Time 0.3 fails, since 0.5 &gt; 0.3.
	/// </summary>
	bool CheckConditions(Projectile projectile)
	{
		var condition = Static.Condition1;
		var conditionValue = Static.ConditionValue1;
		bool secondCheck = false;

		// Runs at most twice: once for Condition1 and, when Condition2 is set, once more with
		// secondCheck true.
		while (true)
		{
			switch (condition)
			{
				case Ocean.Data.EffectsCondition.Condition.PROJECTILE:
				{
					if (projectile == null || conditionValue != projectile.GetProjectileData().ProjectileID)
						return false;
					break;
				}
				case Ocean.Data.EffectsCondition.Condition.MIN_LIFETIME:
				{
					// float.Parse uses the current culture and throws on text that is not a
					// number, so the value must be numeric for the lifetime and distance
					// conditions.
					if (projectile == null || float.Parse(conditionValue) > projectile.Time)
						return false;
					break;
				}
				case Ocean.Data.EffectsCondition.Condition.MAX_DISTANCE:
				{
					if (projectile == null || float.Parse(conditionValue) >= projectile.Distance)
						return false;
					break;
				}
				case Ocean.Data.EffectsCondition.Condition.MIN_DISTANCE:
				{
					if (projectile == null || float.Parse(conditionValue) < projectile.Distance)
						return false;
					break;
				}
				case Ocean.Data.EffectsCondition.Condition.SOURCE_BUFFED:
				{
					// Looks for a buff named by the value on the skill's player. It needs no
					// projectile, so it can pass in OnPeriodically.
					if (BuffSystem.Instance.FindBuff(Skill.Player, conditionValue) == null)
						return false;
					break;
				}
			}

			if (secondCheck)
				break;

			//Second condition (can only be != None if there is a first condition)
			if (Static.Condition2 == Ocean.Data.EffectsCondition.Condition.NONE)
				break;

			condition = Static.Condition2;
			conditionValue = Static.ConditionValue2;
			secondCheck = true;
		}

		return true;
	}

	/// <summary>
	/// Used by every VISUALIZATION branch.
	/// </summary>
	void RemoveProjectile(Projectile projectile)
	{
		projectile.Remove();
	}

	/// <summary>
	/// As in OnActivate, the projectile row is looked up through Static.BuffPerk.
	/// </summary>
	void SpawnProjectile(Projectile projectile, Projectile.Collision collision)
	{
		ProjectileRow Projectile = ProjectileRow.Get(this.Static.BuffPerk);
		CreateProjectile(projectile, collision, Projectile);
	}

	/// <summary>
	/// Creates the follow-up at the collision point with zero velocity, the parent's player, the
	/// connection's current frame and this row's Duration as lifetime. The prefab is expected to
	/// load and to carry a Projectile component.
	/// </summary>
	void CreateProjectile(Projectile projectile, Projectile.Collision collision, ProjectileRow projrow)
	{
		GameObject prefab = ResourcesCache.Load<GameObject>(projrow.Visual);
		GameObject instance = Object.Instantiate(prefab, collision.Point, Quaternion.identity);
		var p = instance.GetComponent<Projectile>();
		p.Initialize(Skill, projrow, Vector3.zero, projectile.m_player, RealtimeConnection.Instance.Frame, this.Static.Duration, projrow.Radius);
		// The child takes the parent's sequence and server flag, so MapActivationToProjectile
		// files it in the same dictionary and list as the projectile that spawned it.
		p.ActivationSequence = projectile.ActivationSequence;
		p.IsServerActivationSequence = projectile.IsServerActivationSequence;

		// Same rule as OnActivate: only an explicit false leads to pairing.
		bool noPredictionNeeded = projrow.PredictShipCollisions.HasValue && !projrow.PredictShipCollisions.Value;
		if (noPredictionNeeded) {
			MapActivationToProjectile(p);
		}
	} 
}
