// Stand-in for the game's server, written for this project (the real server is not available).
// The fight in an arena: the boats (NewBoat), their skills from the fitted weapons (SkillData),
// physics (players' PhysUpdate/InputUpdate relayed to the others; bots and input-driven boats
// integrated with the client's own Combat.PhysUtil), activations (ItemActivate) flown as
// projectiles (ProjectileCreate/Destroy) whose hits are tested against the boats' hit boxes and
// the skill's range, the effects of effects.csv (damage, area damage, heals, buffs with their
// effect_perks ticks, stuns), health and deaths with kill credit, team emotes, and the bots (their
// own sail-and-shoot behaviour, or the CommandBot* orders of a scripted client).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace OceanServer
{
    using Ocean.Proto;
    using Ocean.Data;
    using Semantic = Ocean.Proto.Channel.Semantic;
    using Vector3 = UnityEngine.Vector3;
    using Vector2 = UnityEngine.Vector2;
    using ProtoVector3 = Ocean.Proto.Vector3;

    public sealed partial class GameServer
    {
        /// <summary>
        /// Half the size of every boat's hit box (width, height, length); its centre is this high
        /// above the boat's position.
        /// </summary>
        static readonly Vector3 HitBoxExtent = new Vector3(2.0f, 1.5f, 5.0f);
        const float HitBoxCentreY = 1.0f;
        const float SpawnRowDistance = 15.0f;
        const float SpawnSpacing = 25.0f;
        const float BotReachDistance = 2.0f;
        const float ProjectileLifetime = 10.0f;
        // A player's activation is accepted this much before its cooldown ends on the server's
        // clock (the client measures it from its own frame).
        const float CooldownTolerance = 0.2f;

        sealed class Fighter
        {
            public Arena Arena;
            public Session Session;
            public uint ClientId;
            public uint Team;
            public uint ObjectId;
            public string Name;
            public uint Infamy, OldInfamy, NewInfamy;
            public ShipRow Ship;
            public readonly List<ItemRow> Weapons = new List<ItemRow>();
            public readonly List<SkillData> Skills = new List<SkillData>();
            public int ActiveWeapon;
            public double[] CooldownEnd;
            public double GlobalCooldownEnd;
            public int HP, MaxHP;
            public bool Dead, Left;
            public uint Kills;
            public int DamageDone;
            public double StunnedUntil;
            /// <summary>
            /// The boat's state at arena time StateTime.
            /// </summary>
            public PhysicsState State;
            public double StateTime;
            /// <summary>
            /// Bots and input-driven players: the server integrates the boat from this input.
            /// </summary>
            public bool Simulated;
            public Combat.PlayerInput Input;
            // Bots.
            public bool Paused;
            public Vector3? Target;
            public string BotState;
            public readonly Dictionary<ResourceType.Type, int> Rewards = new Dictionary<ResourceType.Type, int>();

            public bool IsBot
            {
                get { return Session == null; }
            }
        }

        sealed class Shot
        {
            public uint Id;
            public Fighter Owner;
            public SkillData Skill;
            public SkillRow Row;
            public ItemRow Weapon;
            public Vector3 Origin, Velocity;
            public float Gravity, Radius, Range;
            public double StartTime, CheckedTime;
        }

        sealed class ActiveBuff
        {
            public uint Id;
            public Fighter Target, Source;
            public EffectRow Effect;
            public EffectPerksRow Perk;
            public uint SkillIndex;
            public ItemRow Weapon;
            public double Start, End, NextTick;
        }

        DataTable<SkillRow> m_skills;
        DataTable<EffectRow> m_effects;
        DataTable<ProjectileRow> m_projectiles;
        DataTable<EffectPerksRow> m_effectPerks;
        DataTable<XPCurveRow> m_xpCurves;
        readonly Combat.PhysicsConstants m_physics = new Combat.PhysicsConstants();

        DataTable<T> BattleTable<T>(ref DataTable<T> table, string name) where T : new()
        {
            if (table == null)
            {
                ServerData.DataFile file;
                table = new DataTable<T>(m_data.Files.TryGetValue(name + ".csv", out file) ? Encoding.UTF8.GetString(file.Bytes) : null);
            }
            return table;
        }

        DataTable<SkillRow> Skills { get { return BattleTable(ref m_skills, "skills"); } }
        DataTable<EffectRow> Effects { get { return BattleTable(ref m_effects, "effects"); } }
        DataTable<ProjectileRow> Projectiles { get { return BattleTable(ref m_projectiles, "projectiles"); } }
        DataTable<EffectPerksRow> EffectPerks { get { return BattleTable(ref m_effectPerks, "effect_perks"); } }
        DataTable<XPCurveRow> XPCurves { get { return BattleTable(ref m_xpCurves, "xp_curve"); } }

        void ListenCombat(Session session)
        {
            session.Rtc.AddListener<PhysUpdate>((msg, frame) => OnPhysUpdate(session, msg));
            session.Rtc.AddListener<InputUpdate>(msg => OnInputUpdate(session, msg));
            session.Rtc.AddListener<ItemActivate>((msg, frame) => OnItemActivate(session, msg));
            session.Rtc.AddListener<SelectedWeapon>(msg => OnSelectedWeapon(session, msg));
            session.Rtc.AddListener<Emote>(msg => OnEmote(session, msg));
            session.Rtc.AddListener<DebugKill>(msg => OnDebugKill(session, msg));
            session.Rtc.AddListener<CommandBotPosition>(msg => CommandBot(session, msg.user_id, bot => { bot.Target = new Vector3(msg.target.x, 0, msg.target.y); bot.Paused = false; }));
            session.Rtc.AddListener<CommandBotPause>(msg => CommandBot(session, msg.user_id, bot => { bot.Paused = true; bot.Input = default(Combat.PlayerInput); }));
            session.Rtc.AddListener<CommandBotResume>(msg => CommandBot(session, msg.user_id, bot => bot.Paused = false));
            session.Rtc.AddListener<CommandBotFire>(msg => CommandBot(session, msg.user_id, bot =>
                Activate(bot, msg.skill_index, msg.position != null ? msg.position.ToUnity() : bot.State.Position, msg.velocity != null ? msg.velocity.ToUnity() : Vector3.zero, msg.gravity, null, msg.angles)));
        }

        // ---- Boats and skills ----

        /// <summary>
        /// A fighter for a player (their account's active ship and the attack items fitted on it)
        /// or, without a session, a bot (the first free ship and the cheapest attack item), at its
        /// team's spawn row facing the enemy.
        /// </summary>
        void AddFighter(Arena arena, Session session, uint team, int botNumber = 0)
        {
            var fighter = new Fighter { Arena = arena, Session = session, Team = team, ObjectId = arena.NextObjectId++ };
            var items = new List<Item>();
            uint level = 1, country = 0;
            if (session != null)
            {
                Account account = AccountOf(session);
                lock (m_accountsLock)
                {
                    Item ship = account.Items.FirstOrDefault(i => i.context == account.ActiveShip && i.index == -2);
                    fighter.Ship = ship != null ? m_data.Ships.Data.FirstOrDefault(r => r.ID == ship.type) : null;
                    items.AddRange(account.Items.Where(i => i.context == account.ActiveShip && i.index >= 0).OrderBy(i => i.index));
                    fighter.Name = account.DisplayName ?? "Captain " + session.ClientId;
                    fighter.Infamy = account.Infamy;
                    level = m_data.CaptainLevel(account.XP);
                }
                fighter.ClientId = session.ClientId;
            }
            else
            {
                fighter.ClientId = m_nextClientId++;
                fighter.Name = "Bot " + botNumber;
                fighter.Simulated = true;
                fighter.Ship = m_data.Ships.Data.Where(r => r.BuyPrice == 0).FirstOrDefault();
                ItemRow weapon = m_data.Items.Data.Where(r => r.SlotCategory == ItemSlotCategory.Ctg.ATTACK).OrderBy(r => r.BuyPrice).FirstOrDefault();
                if (weapon != null)
                    items.Add(new Item { type = weapon.ID, xp = 0 });
                Fighter human = arena.Fighters.FirstOrDefault(f => !f.IsBot);
                fighter.Infamy = human != null ? human.Infamy : 0;
            }
            fighter.Ship = fighter.Ship ?? m_data.Ships.Data.FirstOrDefault();
            fighter.MaxHP = fighter.HP = fighter.Ship != null ? (int)fighter.Ship.HP : 1000;

            foreach (Item item in items)
            {
                ItemRow row = m_data.Items.Data.FirstOrDefault(r => r.ID == item.type);
                if (row == null || row.SlotCategory != ItemSlotCategory.Ctg.ATTACK || row.Type != ItemType.Type.SKILL)
                    continue;
                SkillData skill = MakeSkill(fighter, row, item.xp);
                if (skill == null)
                    continue;
                fighter.Weapons.Add(row);
                fighter.Skills.Add(skill);
            }
            fighter.CooldownEnd = new double[fighter.Skills.Count];

            int slot = arena.Fighters.Count(f => f.Team == team);
            float side = team == 0 ? -1 : 1;
            fighter.State.Position = new Vector3((slot - 1) * SpawnSpacing, 0, side * SpawnRowDistance);
            fighter.State.Orientation = team == 0 ? 0 : Mathf.PI;
            arena.Fighters.Add(fighter);
            arena.Info.teams[(int)team].players.Add(new ArenaInfo.Player
            {
                user_id = fighter.ClientId,
                ship = fighter.Ship != null ? fighter.Ship.ID : 0,
                name = fighter.Name,
                captain_level = level,
                country = country,
                infamy = fighter.Infamy,
            });
        }

        /// <summary>
        /// SkillData for a weapon: the skill its TypeID names, the item's value at its level, and
        /// the skill's effects — those named skill_* and those its effect columns name — each with
        /// its index in effects.csv (the client indexes both tables by position).
        /// </summary>
        SkillData MakeSkill(Fighter fighter, ItemRow item, uint xp)
        {
            int skillIndex = Skills.Data.FindIndex(r => r.ID == item.TypeID);
            if (skillIndex < 0)
                return null;
            SkillRow row = Skills.Data[skillIndex];
            var data = new SkillData
            {
                player_id = fighter.ClientId,
                skill_id = (uint)skillIndex,
                item_type_id = item.ID,
                index = (uint)fighter.Skills.Count,
                value = ItemValue(item, xp),
                max_range = row.MaxRange ?? 0,
                projectile_speed = row.ProjectileSpeed ?? 0,
                cooldown = row.Cooldown,
                projectile_count = row.ProjectileCount ?? 1,
            };
            var named = new[] { row.DurationEffect, row.ProcRateEffect, row.TickIntervalEffect, row.ArmingTimeEffect };
            for (int i = 0; i < Effects.Data.Count; ++i)
            {
                EffectRow effect = Effects.Data[i];
                if (effect.EffectID.StartsWith(row.ID + "_", StringComparison.Ordinal) || named.Contains(effect.EffectID))
                    data.effects.Add(new SkillEffect { effect_id = (uint)i, proc_rate = effect.ProcRate, value = 1.0f, duration = effect.Duration ?? 0 });
            }
            return data;
        }

        /// <summary>
        /// The item's main value at its level (as InventoryItem.Value): ValueBase at level 1 up to
        /// ValueMax at the curve's top level.
        /// </summary>
        float ItemValue(ItemRow item, uint xp)
        {
            XPCurveRow curve = XPCurves.Data.FirstOrDefault(r => r.CurveID == item.CurveID);
            if (curve == null || curve.Values.Length <= 1)
                return item.ValueBase;
            int level = curve.Values.Count(total => total <= xp);
            return item.ValueBase + (item.ValueMax - item.ValueBase) * (level - 1) / (curve.Values.Length - 1);
        }

        NewBoat NewBoatOf(Fighter fighter)
        {
            var boat = new NewBoat
            {
                object_id = fighter.ObjectId,
                client_id = fighter.ClientId,
                boat_item = fighter.Ship != null ? fighter.Ship.ID : 0,
                position = fighter.State.Position.ToProto(),
                direction = fighter.State.Orientation,
                health = fighter.HP,
                hitbox = new AABB3 { centre = new Vector3(0, HitBoxCentreY, 0).ToProto(), extent = HitBoxExtent.ToProto() },
            };
            if (fighter.Weapons.Count > 0)
                boat.weapon_item_id = fighter.Weapons[fighter.ActiveWeapon].ID;
            return boat;
        }

        // ---- Physics ----

        /// <summary>
        /// The boat's position at arena time t: simulated boats are where the server put them,
        /// players' boats move on from their last update at its velocity (for at most a second).
        /// </summary>
        static Vector3 PositionAt(Fighter fighter, double t)
        {
            if (fighter.Simulated)
                return fighter.State.Position;
            float ahead = (float)Math.Min(1.0, Math.Max(0.0, t - fighter.StateTime));
            return fighter.State.Position + fighter.State.Velocity * ahead;
        }

        void OnPhysUpdate(Session session, PhysUpdate msg)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null || fighter.Dead || msg.position == null)
                return;
            Arena arena = fighter.Arena;
            fighter.Simulated = false;
            fighter.State = msg.ToPhysicsState();
            fighter.StateTime = msg.timestampSpecified ? TimeAt(arena, session, msg.timestamp) : arena.Now;
            RelayPhysics(fighter);
        }

        /// <summary>
        /// An input-driven boat: the server integrates it from the newest input of the window.
        /// </summary>
        void OnInputUpdate(Session session, InputUpdate msg)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null || fighter.Dead)
                return;
            if (!fighter.Simulated)
            {
                fighter.State.Position = PositionAt(fighter, fighter.Arena.Now);
                fighter.Simulated = true;
            }
            if (msg.throttle.Count > 0)
                fighter.Input.Throttle = msg.throttle[msg.throttle.Count - 1];
            if (msg.turning.Count > 0)
                fighter.Input.Turning = msg.turning[msg.turning.Count - 1];
            fighter.State.TurretOrientation = msg.turret_orientation;
            fighter.State.TurretPitch = msg.turret_pitch;
        }

        /// <summary>
        /// The fighter's boat state to every other player, stamped with each one's own frame.
        /// </summary>
        void RelayPhysics(Fighter fighter)
        {
            Arena arena = fighter.Arena;
            foreach (Fighter other in arena.Fighters)
            {
                if (other == fighter || !Present(other) || !other.Session.MapShown || other.Session.MapId != arena.Map.ID)
                    continue;
                var update = new PhysUpdate
                {
                    object_id = fighter.ObjectId,
                    position = fighter.State.Position.ToProto(),
                    orientation = fighter.State.Orientation,
                    turret_orientation = fighter.State.TurretOrientation,
                    turret_pitch = fighter.State.TurretPitch,
                    timestamp = FrameAt(arena, other.Session, fighter.StateTime),
                };
                if (fighter.State.Velocity != Vector3.zero)
                    update.velocity = fighter.State.Velocity.ToProto();
                if (fighter.State.AngularVelocity != 0)
                    update.angular_velocity = fighter.State.AngularVelocity;
                other.Session.Rtc.Send(update, Semantic.Unreliable);
            }
        }

        Combat.ShipStats StatsOf(Fighter fighter)
        {
            ShipRow ship = fighter.Ship;
            return new Combat.ShipStats
            {
                Speed = ship.Speed,
                Agility = ship.Agility,
                AccelerationForce = ship.AccelerationForce,
                DecelerationForce = ship.DecelerationForce,
                WaterVelocityFactor = ship.WaveFactor,
                SlideFactor = ship.SlideFactor,
                TurretAngularVelocity = ship.TurretAngularVelocity,
                MaxTurretAngularVelocity = ship.MaxTurretAngularVelocity,
                UphillEffect = ship.UphillEffect,
                DownhillEffect = ship.DownhillEffect,
            };
        }

        void TickCombat(Arena arena)
        {
            double now = arena.Now;
            bool send = arena.Ticks++ % 3 == 0;
            foreach (Fighter fighter in arena.Fighters)
            {
                if (!fighter.Simulated || fighter.Dead || fighter.Ship == null)
                    continue;
                if (fighter.IsBot)
                    Think(fighter, now);
                // Whole frames, as the client's own integration steps.
                while (fighter.StateTime + 1.0 / FramesPerSecond <= now)
                {
                    Combat.PlayerInput input = arena.Fighting && now >= fighter.StunnedUntil ? fighter.Input : default(Combat.PlayerInput);
                    Combat.PhysUtil.IntegrateBoatMovement(ref fighter.State, 1.0f / FramesPerSecond, Vector3.up, input, new Combat.MapStats(), StatsOf(fighter), m_physics, false, default(Frame));
                    fighter.StateTime += 1.0 / FramesPerSecond;
                }
                if (send)
                    RelayPhysics(fighter);
            }
            FlyShots(arena, now);
            TickBuffs(arena, now);
        }

        // ---- Bots ----

        void CommandBot(Session session, uint botId, Action<Fighter> order)
        {
            Fighter commander = FighterOf(session);
            Fighter bot = commander == null ? null : commander.Arena.Fighters.FirstOrDefault(f => f.IsBot && f.ClientId == botId);
            if (bot == null || bot.Dead)
            {
                Log("#" + session.SessionID + " no bot " + botId + " to command");
                return;
            }
            order(bot);
        }

        /// <summary>
        /// A bot's steering and shooting: paused it stops; with a commanded target it sails there
        /// (BotReachedTarget on arrival); otherwise, outside the tutorial, it closes in on the
        /// nearest enemy to three quarters of its weapon's range and fires whenever the enemy is in
        /// range.
        /// </summary>
        void Think(Fighter bot, double now)
        {
            Arena arena = bot.Arena;
            string state;
            Fighter enemy = null;
            if (bot.Paused || !arena.Fighting)
            {
                state = bot.Paused ? "PAUSED" : "IDLE";
                bot.Input = default(Combat.PlayerInput);
            }
            else if (bot.Target.HasValue)
            {
                state = "MOVING";
                Vector3 to = bot.Target.Value - bot.State.Position;
                to.y = 0;
                if (to.magnitude <= BotReachDistance)
                {
                    bot.Target = null;
                    bot.Input = default(Combat.PlayerInput);
                    Broadcast(arena, f => new BotReachedTarget { user_id = bot.ClientId });
                }
                else
                {
                    Steer(bot, to, 1.0f);
                }
            }
            else if (arena.Tutorial)
            {
                // The tutorial's bots go only where the player's client sends them.
                state = "IDLE";
                bot.Input = default(Combat.PlayerInput);
            }
            else
            {
                enemy = arena.Fighters.Where(f => f.Team != bot.Team && !f.Dead).OrderBy(f => (PositionAt(f, now) - bot.State.Position).sqrMagnitude).FirstOrDefault();
                state = enemy == null ? "IDLE" : "ATTACKING";
                if (enemy == null)
                {
                    bot.Input = default(Combat.PlayerInput);
                }
                else
                {
                    Vector3 to = PositionAt(enemy, now) - bot.State.Position;
                    to.y = 0;
                    float range = bot.Skills.Count > 0 ? bot.Skills[0].max_range : 0;
                    Steer(bot, to, to.magnitude > range * 0.75f ? 1.0f : 0.0f);
                    if (bot.Skills.Count > 0 && to.magnitude <= range && now >= bot.CooldownEnd[0] && now >= bot.GlobalCooldownEnd)
                    {
                        Vector3 velocity;
                        float gravity;
                        FiringVector(bot.Skills[0], Skills.Data[(int)bot.Skills[0].skill_id], bot.State.Position, PositionAt(enemy, now), out velocity, out gravity);
                        Activate(bot, 0, bot.State.Position, velocity, gravity, null, null);
                    }
                }
            }
            if (state != bot.BotState)
            {
                bot.BotState = state;
                Broadcast(arena, f => new BotState { user_id = bot.ClientId, state = state });
            }
        }

        static void Steer(Fighter bot, Vector3 to, float throttle)
        {
            float heading = Mathf.Atan2(to.x, to.z);
            bot.Input.Turning = Mathf.Clamp(Maths.WrapAngle(heading - bot.State.Orientation) * 2.0f, -1.0f, 1.0f);
            bot.Input.Throttle = throttle;
        }

        /// <summary>
        /// The launch velocity and gravity for a shot from source at target, by the skill's
        /// aiming (the same arcs as the client's Skill.CalculateProjectileFiringVector).
        /// </summary>
        static void FiringVector(SkillData skill, SkillRow row, Vector3 source, Vector3 target, out Vector3 velocity, out float gravity)
        {
            Vector2 horizontal = new Vector2(target.x - source.x, target.z - source.z);
            float distance = horizontal.magnitude;
            float diffY = target.y - source.y;
            float arcHeight = row.ArcHeight ?? 0;
            velocity = Vector3.zero;
            gravity = 0;
            float along;
            if (row.Aiming == SkillAiming.Type.HIGH_ARC)
            {
                float flight = row.FlightTime ?? 1;
                distance = Math.Max(distance, row.MinRange ?? 0);
                velocity.y = 4 * arcHeight / flight;
                gravity = -(8 * arcHeight) / (flight * flight);
                float c = Math.Max(0, 2 * gravity * diffY + velocity.y * velocity.y);
                float time = gravity != 0 ? (-Mathf.Sqrt(c) - velocity.y) / gravity : flight;
                along = Math.Min(distance / time, skill.max_range / flight);
            }
            else if (row.Aiming == SkillAiming.Type.LINE)
            {
                velocity = (target - source).normalized * skill.projectile_speed;
                return;
            }
            else
            {
                along = skill.projectile_speed;
                float fullTime = skill.max_range / skill.projectile_speed;
                float peak = 4 * arcHeight / fullTime;
                gravity = -(8 * arcHeight) / (fullTime * fullTime);
                float time = Math.Max(distance / skill.projectile_speed, 1e-3f);
                velocity.y = Math.Min(diffY / time - 0.5f * gravity * time, peak);
            }
            Vector2 direction = horizontal.normalized;
            velocity.x = direction.x * along;
            velocity.z = direction.y * along;
        }

        // ---- Activations and projectiles ----

        void OnItemActivate(Session session, ItemActivate msg)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null || msg.position == null || msg.velocity == null)
                return;
            uint? userdata = msg.userdataSpecified ? msg.userdata : (uint?)null;
            if (!Activate(fighter, msg.skill_index, msg.position.ToUnity(), msg.velocity.ToUnity(), msg.gravity, userdata, msg.angles))
                Log("#" + session.SessionID + " ItemActivate of skill " + msg.skill_index + " refused");
        }

        /// <summary>
        /// A fighter fires skill index: refused while dead, stunned, out of the fight or cooling
        /// down, or with a launch faster than the skill allows. Otherwise the activation goes to
        /// every player (the firer's own copy only sets its cooldown), and each projectile of its
        /// SPAWN effects is flown (ProjectileCreate).
        /// </summary>
        bool Activate(Fighter fighter, uint index, Vector3 position, Vector3 velocity, float gravity, uint? userdata, List<float> angles)
        {
            Arena arena = fighter.Arena;
            double now = arena.Now;
            if (fighter.Dead || !arena.Fighting || index >= fighter.Skills.Count || now < fighter.StunnedUntil)
                return false;
            if (now + CooldownTolerance < fighter.CooldownEnd[index] || now + CooldownTolerance < fighter.GlobalCooldownEnd)
                return false;
            SkillData skill = fighter.Skills[(int)index];
            SkillRow row = Skills.Data[(int)skill.skill_id];
            float fastest = Math.Max(skill.projectile_speed, skill.max_range / Math.Max(row.FlightTime ?? 0.1f, 0.1f)) + 4 * (row.ArcHeight ?? 0) + 1;
            if (velocity.magnitude > fastest * 1.5f)
                return false;

            fighter.CooldownEnd[index] = now + skill.cooldown;
            fighter.GlobalCooldownEnd = now + ConfigFloat("GLOBAL_COOLDOWN", 0.5f);
            uint sequence = arena.NextActivation++;
            var directions = new List<float>();
            if (skill.projectile_count > 1)
            {
                for (int i = 0; i < skill.projectile_count; ++i)
                    directions.Add(angles != null && i < angles.Count ? angles[i] : Mathf.Deg2Rad * (row.AimingSpread ?? 0) * (i / Math.Max(1.0f, skill.projectile_count - 1.0f) - 0.5f));
            }

            Broadcast(arena, f =>
            {
                var echo = new ItemActivate
                {
                    skill_index = index,
                    timestamp = FrameAt(arena, f.Session, now),
                    player_id = fighter.ClientId,
                    cooldown_end = FrameAt(arena, f.Session, fighter.CooldownEnd[index]),
                };
                if (f != fighter)
                {
                    echo.position = position.ToProto();
                    echo.velocity = velocity.ToProto();
                    echo.gravity = gravity;
                    echo.activation_sequence = sequence;
                    echo.angles.AddRange(directions);
                }
                return echo;
            });

            ItemRow weapon = fighter.Weapons[(int)index];
            foreach (SkillEffect effect in skill.effects)
            {
                EffectRow row2 = Effects.Data[(int)effect.effect_id];
                if (row2.Reason != EffectsReason.Reason.ACTIVATE || row2.ProcAction != EffectsProcAction.Action.SPAWN)
                    continue;
                ProjectileRow projectile = Projectiles.Data.FirstOrDefault(p => p.ProjectileID == row2.BuffPerk);
                foreach (float turn in directions.Count > 0 ? directions : new List<float> { 0 })
                {
                    var shot = new Shot
                    {
                        Id = arena.NextProjectileId++, Owner = fighter, Skill = skill, Row = row, Weapon = weapon,
                        Origin = position, Velocity = Maths.QuatAngleAxis(turn, Vector3.up) * velocity, Gravity = gravity,
                        Radius = projectile != null ? projectile.Radius ?? 0 : 0, Range = skill.max_range,
                        StartTime = now, CheckedTime = now,
                    };
                    arena.Shots.Add(shot);
                    Broadcast(arena, f =>
                    {
                        var create = new ProjectileCreate
                        {
                            id = shot.Id,
                            effect_id = effect.effect_id,
                            state = new ProjectileState { position = shot.Origin.ToProto(), velocity = shot.Velocity.ToProto(), timestamp = FrameAt(arena, f.Session, now) },
                        };
                        if (f == fighter && userdata.HasValue)
                            create.userdata = userdata.Value;
                        else
                            create.activation_sequence = sequence;
                        return create;
                    });
                }
            }
            if (fighter.IsBot)
                Log("bot " + fighter.ClientId + " fires " + row.ID);
            return true;
        }

        static Vector3 ShotPosition(Shot shot, double t)
        {
            float dt = (float)(t - shot.StartTime);
            return shot.Origin + shot.Velocity * dt + new Vector3(0, 0.5f * shot.Gravity * dt * dt, 0);
        }

        /// <summary>
        /// True when point p lies within the fighter's hit box (grown by radius) at time t.
        /// </summary>
        static bool Hits(Fighter target, Vector3 p, float radius, double t)
        {
            Vector3 local = Maths.QuatAngleAxis(-target.State.Orientation, Vector3.up) * (p - PositionAt(target, t));
            local.y -= HitBoxCentreY;
            return Math.Abs(local.x) <= HitBoxExtent.x + radius && Math.Abs(local.y) <= HitBoxExtent.y + radius && Math.Abs(local.z) <= HitBoxExtent.z + radius;
        }

        /// <summary>
        /// Each projectile flies on frame by frame: an enemy boat in its way is hit (its collision
        /// effects), falling into the water ends it there (its water effects), and past the
        /// skill's range or its lifetime it is gone.
        /// </summary>
        void FlyShots(Arena arena, double now)
        {
            foreach (Shot shot in arena.Shots.ToList())
            {
                ProjectileDestroy.Reason? reason = null;
                Fighter hit = null;
                Vector3 at = Vector3.zero;
                while (shot.CheckedTime < now && reason == null)
                {
                    double t = Math.Min(now, shot.CheckedTime + 1.0 / FramesPerSecond);
                    shot.CheckedTime = t;
                    at = ShotPosition(shot, t);
                    Vector3 travelled = at - shot.Origin;
                    travelled.y = 0;
                    hit = arena.Fighters.FirstOrDefault(f => f.Team != shot.Owner.Team && !f.Dead && Hits(f, at, shot.Radius, t));
                    float falling = shot.Velocity.y + shot.Gravity * (float)(t - shot.StartTime);
                    if (hit != null)
                        reason = ProjectileDestroy.Reason.HIT_PLAYER;
                    else if (at.y <= 0 && falling < 0)
                        reason = ProjectileDestroy.Reason.HIT_WATER;
                    else if (travelled.magnitude > shot.Range + shot.Radius)
                        reason = ProjectileDestroy.Reason.OUT_OF_BOUNDS;
                    else if (t - shot.StartTime >= ProjectileLifetime)
                        reason = ProjectileDestroy.Reason.TIMEOUT;
                }
                if (reason == null)
                    continue;
                arena.Shots.Remove(shot);
                double when = shot.CheckedTime;
                Broadcast(arena, f =>
                {
                    var destroy = new ProjectileDestroy { id = shot.Id, reason = reason.Value, position = at.ToProto(), timestamp = FrameAt(arena, f.Session, when) };
                    if (hit != null)
                        destroy.ship_id = hit.ObjectId;
                    return destroy;
                });
                if (reason == ProjectileDestroy.Reason.HIT_PLAYER)
                    ApplyEffects(shot, e => e == EffectsReason.Reason.COLLISION_ENEMY || e == EffectsReason.Reason.COLLISION || e == EffectsReason.Reason.COLLISION_NOT_SELF || e == EffectsReason.Reason.COLLISION_OTHERS, hit, at);
                else if (reason == ProjectileDestroy.Reason.HIT_WATER)
                    ApplyEffects(shot, e => e == EffectsReason.Reason.COLLISION_WATER, null, at);
                else if (reason == ProjectileDestroy.Reason.TIMEOUT || reason == ProjectileDestroy.Reason.OUT_OF_BOUNDS)
                    ApplyEffects(shot, e => e == EffectsReason.Reason.LIFETIME, null, at);
            }
        }

        // ---- Effects, health, buffs ----

        /// <summary>
        /// The skill's effects for this reason, each by its proc rate: DAMAGE and BUFF_TARGET on
        /// the boat hit, AREA_OF_EFFECT on every enemy within the skill's AimingData of the point
        /// (damage and the skill's BUFF_TARGET effects), HEAL and BUFF_SOURCE on the firer, STUN on
        /// the boat hit.
        /// </summary>
        void ApplyEffects(Shot shot, Func<EffectsReason.Reason, bool> reason, Fighter target, Vector3 at)
        {
            Fighter source = shot.Owner;
            Arena arena = source.Arena;
            foreach (SkillEffect effect in shot.Skill.effects)
            {
                EffectRow row = Effects.Data[(int)effect.effect_id];
                if (!reason(row.Reason) || m_random.NextDouble() >= effect.proc_rate)
                    continue;
                int amount = (int)Math.Round(shot.Skill.value * effect.value);
                switch (row.ProcAction)
                {
                    case EffectsProcAction.Action.DAMAGE:
                        if (target != null)
                            Damage(target, source, amount, shot.Weapon);
                        break;
                    case EffectsProcAction.Action.AREA_OF_EFFECT:
                        float radius = (shot.Row.AimingData ?? 0) + shot.Radius;
                        foreach (Fighter victim in arena.Fighters.Where(f => f.Team != source.Team && !f.Dead && (PositionAt(f, arena.Now) - at).magnitude <= radius + HitBoxExtent.x).ToList())
                        {
                            Damage(victim, source, amount, shot.Weapon);
                            foreach (SkillEffect buff in shot.Skill.effects.Where(e => Effects.Data[(int)e.effect_id].ProcAction == EffectsProcAction.Action.BUFF_TARGET))
                                AddBuff(victim, source, shot.Skill.index, buff, shot.Weapon);
                        }
                        break;
                    case EffectsProcAction.Action.BUFF_TARGET:
                        if (target != null)
                            AddBuff(target, source, shot.Skill.index, effect, shot.Weapon);
                        break;
                    case EffectsProcAction.Action.BUFF_SOURCE:
                        AddBuff(source, source, shot.Skill.index, effect, shot.Weapon);
                        break;
                    case EffectsProcAction.Action.HEAL:
                        Heal(source, amount);
                        break;
                    case EffectsProcAction.Action.STUN:
                        if (target != null)
                            StunFighter(target, row.Duration ?? effect.duration);
                        break;
                }
            }
        }

        void Damage(Fighter target, Fighter source, int amount, ItemRow weapon)
        {
            Arena arena = target.Arena;
            if (target.Dead || amount <= 0)
                return;
            amount = Math.Min(amount, target.HP);
            target.HP -= amount;
            if (source != null && source.Team != target.Team)
                source.DamageDone += amount;
            Broadcast(arena, f =>
            {
                var change = new HealthChange { object_id = target.ObjectId, amount = -amount };
                if (source != null)
                    change.source_player = source.ClientId;
                return change;
            });
            if (target.HP > 0)
                return;
            target.Dead = true;
            target.Input = default(Combat.PlayerInput);
            if (source != null && source != target)
                ++source.Kills;
            Vector3 position = PositionAt(target, arena.Now);
            Log("arena on " + arena.Map.FileName + ": " + target.Name + " sunk by " + (source != null ? source.Name : "nobody"));
            Broadcast(arena, f =>
            {
                var death = new ShipDeath { ship_id = target.ObjectId, position = position.ToProto(), orientation = target.State.Orientation };
                if (source != null)
                    death.source_player = source.ClientId;
                if (weapon != null)
                    death.weapon_type_id = weapon.ID;
                return death;
            });
            foreach (ActiveBuff buff in arena.Buffs.Where(b => b.Target == target).ToList())
                EndBuff(arena, buff);
        }

        void Heal(Fighter target, int amount)
        {
            amount = Math.Min(amount, target.MaxHP - target.HP);
            if (target.Dead || amount <= 0)
                return;
            target.HP += amount;
            Broadcast(target.Arena, f => new HealthChange { object_id = target.ObjectId, amount = amount, source_player = target.ClientId });
        }

        void StunFighter(Fighter target, float seconds)
        {
            Arena arena = target.Arena;
            target.StunnedUntil = Math.Max(target.StunnedUntil, arena.Now + seconds);
            if (Present(target))
                Send(target.Session, new Stun { frame = FrameAt(arena, target.Session, arena.Now), duration = (uint)Math.Round(seconds * FramesPerSecond) });
        }

        /// <summary>
        /// A buff of effect on target for the effect's duration (NewBuff); its perk's HIT_POINTS
        /// change applies every TriggerInterval seconds while it lasts; a STUN perk holds the boat
        /// (no sailing, no firing) until it ends.
        /// </summary>
        void AddBuff(Fighter target, Fighter source, uint skillIndex, SkillEffect effect, ItemRow weapon)
        {
            Arena arena = target.Arena;
            EffectRow row = Effects.Data[(int)effect.effect_id];
            float duration = row.Duration ?? effect.duration;
            if (target.Dead || duration <= 0)
                return;
            var buff = new ActiveBuff
            {
                Id = arena.NextBuffId++, Target = target, Source = source, Effect = row, SkillIndex = skillIndex, Weapon = weapon,
                Perk = EffectPerks.Data.FirstOrDefault(p => p.IDText == row.BuffPerk),
                Start = arena.Now, End = arena.Now + duration,
            };
            buff.NextTick = buff.Start + (row.TriggerInterval ?? duration);
            arena.Buffs.Add(buff);
            if (buff.Perk != null && buff.Perk.BuffType == PerksBuffType.BuffType.STUN)
                target.StunnedUntil = Math.Max(target.StunnedUntil, buff.End);
            Broadcast(arena, f => new NewBuff
            {
                id = buff.Id, target_player = target.ClientId, source_player = source.ClientId,
                start_time = FrameAt(arena, f.Session, buff.Start), duration = (uint)Math.Round(duration * FramesPerSecond),
                skill_index = skillIndex, effect_id = effect.effect_id,
            });
        }

        void TickBuffs(Arena arena, double now)
        {
            foreach (ActiveBuff buff in arena.Buffs.ToList())
            {
                while (buff.NextTick <= Math.Min(now, buff.End) && arena.Buffs.Contains(buff))
                {
                    buff.NextTick += buff.Effect.TriggerInterval ?? (buff.End - buff.Start);
                    if (buff.Perk != null && buff.Perk.Attribute == PerksAttribute.Attribute.HIT_POINTS && buff.Perk.AttributeValue.HasValue)
                    {
                        int change = (int)Math.Round(buff.Perk.AttributeValue.Value);
                        if (change < 0)
                            Damage(buff.Target, buff.Source, -change, buff.Weapon);
                        else
                            Heal(buff.Target, change);
                    }
                }
                if (now >= buff.End && arena.Buffs.Contains(buff))
                    EndBuff(arena, buff);
            }
        }

        void EndBuff(Arena arena, ActiveBuff buff)
        {
            arena.Buffs.Remove(buff);
            Broadcast(arena, f => new BuffEnded { id = buff.Id, end_time = FrameAt(arena, f.Session, Math.Min(arena.Now, buff.End)) });
        }

        // ---- Other messages ----

        void OnSelectedWeapon(Session session, SelectedWeapon msg)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null || msg.index >= fighter.Weapons.Count)
                return;
            fighter.ActiveWeapon = (int)msg.index;
            Broadcast(fighter.Arena, f => new ActiveWeaponChanged { player = fighter.ClientId, weapon_item_id = fighter.Weapons[fighter.ActiveWeapon].ID }, fighter);
        }

        /// <summary>
        /// A fleet command goes to the sender's team mates (the sender shows it itself).
        /// </summary>
        void OnEmote(Session session, Emote msg)
        {
            Fighter fighter = FighterOf(session);
            if (fighter == null)
                return;
            Broadcast(fighter.Arena, f =>
            {
                if (f.Team != fighter.Team)
                    return null;
                var relay = new Emote { sender = fighter.ClientId, action = msg.action };
                if (msg.target_boatSpecified)
                    relay.target_boat = msg.target_boat;
                if (msg.point != null)
                    relay.point = msg.point;
                return relay;
            }, fighter);
        }

        /// <summary>
        /// Debug: damage (all its health when none is given) to a boat, credited to the sender.
        /// </summary>
        void OnDebugKill(Session session, DebugKill msg)
        {
            Fighter fighter = FighterOf(session);
            Fighter target = fighter == null ? null : fighter.Arena.Fighters.FirstOrDefault(f => f.ObjectId == msg.ship_id);
            if (target == null || !fighter.Arena.Fighting)
                return;
            Damage(target, fighter, msg.damageSpecified ? (int)msg.damage : target.HP, fighter.Weapons.Count > 0 ? fighter.Weapons[fighter.ActiveWeapon] : null);
        }
    }
}
