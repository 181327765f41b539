using System;
using System.Collections.Generic;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using Xunit;
using SD = global::StaticData;
using Vector3 = UnityEngine.Vector3;

namespace Ocean.Tests.Battle
{
    // The whole program runs (engine stand-in, client statics, the server in-process), so these
    // run with the other engine tests, one by one.
    [Collection("Engine")]
    public class ArenaTests
    {
        /// <summary>
        /// The program at the hub with a short arena clock: the queue starts a match at once.
        /// </summary>
        static Game AtTheHub(float wait, float length, float almostOver)
        {
            var game = new Game();
            game.Server.Arenas.QueueSeconds = 0;
            game.Server.Arenas.WaitSeconds = wait;
            game.Server.Arenas.LengthSeconds = length;
            game.Server.Arenas.AlmostOverSeconds = almostOver;
            Assert.True(game.Until(() => Game.HubShown));
            return game;
        }

        /// <summary>
        /// The hub's matchmaking view, inactive until the battle button turns it on.
        /// </summary>
        static MatchMakingView View => UnityEngine.Object.FindObjectOfType<HubController>().GetComponentsInChildren<MatchMakingView>(true).Single();

        static IEnumerable<Boat> Boats => InstanceController.Instance.Players.Values.Select(p => p.ActiveBoat).Where(b => b != null);

        [Fact]
        public void BattleFromTheHubSailsShootsSinksAndEndsOnTimeWithTheServersRewards()
        {
            using var game = AtTheHub(wait: 1.5f, length: 14, almostOver: 3);
            int tokensBefore = OceanResources.Get(ResourceType.Type.VICTORY_TOKEN);
            var states = new List<ArenaState.State>();

            RealtimeConnection.AddListener<ArenaState>(m => states.Add(m.state));

            // The battle button: the view turns on, which joins the queue; the match found, its
            // map reveal plays and the arena loads.
            View.GoToMatchmaking();
            Assert.True(game.Until(() => Game.Scene == "Arena01" && Game.HubShown && InstanceController.Instance.CurrentPlayerBoat != null && Boats.Count() == 6));
            Assert.Equal(MapType.Type.ARENA, InstanceController.MapData.Type);
            Assert.Equal(2, InstanceController.ArenaInfo.teams.Count);
            PlayerBoat own = InstanceController.Instance.CurrentPlayerBoat;
            Boat[] enemies = Boats.Where(b => b.Player.Team != InstanceController.Instance.PlayerTeam).ToArray();
            Assert.Equal(3, enemies.Length);
            // The bots hold still (as a scripted client pauses them).
            foreach (Boat bot in Boats.Where(b => b != own))
                RealtimeConnection.Send(new CommandBotPause { user_id = bot.Player.ID });
            Assert.True(game.Until(() => ArenaController.Instance.ArenaState == ArenaState.State.STARTED));

            // Sailing: full throttle moves the boat forward.
            Vector3 start = own.transform.position;
            own.SetThrottle(1);
            game.Run(1.0);
            own.SetThrottle(0);
            Assert.True((own.transform.position - start).magnitude > 2, "moved " + (own.transform.position - start).magnitude);

            // A shot at the nearest enemy (in the cannon's range) hits it; one at the farthest
            // (out of range) falls short.
            Skill cannon = InstanceController.Instance.m_skills[InstanceController.PlayerID][0];
            Transform muzzle = own.GetComponentInChildren<Turret>().ShootingPos;
            Boat near = enemies.OrderBy(b => (b.transform.position - own.transform.position).magnitude).First();
            Boat far = enemies.OrderBy(b => (b.transform.position - own.transform.position).magnitude).Last();
            Assert.InRange((near.transform.position - own.transform.position).magnitude, 0, cannon.Dynamic.max_range);
            Assert.True((far.transform.position - own.transform.position).magnitude > cannon.Dynamic.max_range);
            int nearHp = near.HP.Value, farHp = far.HP.Value;
            cannon.OnActivateLocal(own.Player, own.MeshRoot.transform, muzzle, near.transform.position);
            Assert.True(game.Until(() => near.HP < nearHp, 5));
            Assert.Equal(nearHp - (int)cannon.Dynamic.value, near.HP);
            game.Until(() => cannon.TotalCooldown() == 0, 5);
            var destroyed = new List<ProjectileDestroy>();
            RealtimeConnection.AddListener<ProjectileDestroy>(m => destroyed.Add(m));
            cannon.OnActivateLocal(own.Player, own.MeshRoot.transform, muzzle, far.transform.position);
            Assert.True(game.Until(() => destroyed.Count == 1, 5));
            Assert.NotEqual(ProjectileDestroy.Reason.HIT_PLAYER, destroyed[0].reason);
            Assert.Equal(farHp, far.HP);

            // A sinking, credited to the player, shows in the kill feed.
            KillMessages feed = UnityEngine.Object.FindObjectOfType<KillMessages>();
            RealtimeConnection.Send(new DebugKill { ship_id = far.ObjectId });
            Assert.True(game.Until(() => far.Dead && feed.transform.childCount == 1));

            // The clock runs out: almost over, over, and the result with the rewards credited.
            Assert.True(game.Until(() => ArenaController.Instance.ArenaResult != null && UnityEngine.Object.FindObjectOfType<ArenaResultsUI>() != null, 15));
            Assert.Equal(new[] { ArenaState.State.WAITING_FOR_PLAYERS, ArenaState.State.STARTED, ArenaState.State.ALMOST_OVER, ArenaState.State.OVER }, states.Distinct());
            ArenaResult result = ArenaController.Instance.ArenaResult;
            Assert.Equal(ArenaResult.Result.VICTORY, result.result);
            ArenaResult.Player me = result.teams[(int)InstanceController.Instance.PlayerTeam].players.Single(p => p.user_id == InstanceController.PlayerID);
            Assert.Equal(1u, me.kills);
            Assert.Equal(cannon.Dynamic.value + farHp, me.damage_done);
            int tokens = result.resources.Single(r => r.id == (uint)ResourceType.Type.VICTORY_TOKEN).diff;
            Assert.Equal(3, tokens);
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.VICTORY_TOKEN) == tokensBefore + tokens));

            // Leaving goes back to the hub.
            UnityEngine.Object.FindObjectOfType<ArenaResultsUI>().Leave();
            Assert.True(game.Until(() => Game.Scene == OceanHost.Scenes.Hub && Game.HubShown));
        }

        [Fact]
        public void BackButtonCancelsTheQueueAndShowsTheHubAgain()
        {
            using var game = AtTheHub(wait: 1, length: 5, almostOver: 1);
            game.Server.Arenas.QueueSeconds = 60;
            MatchMakingView view = View;
            MatchmakingStats stats = null;
            RealtimeConnection.AddListener<MatchmakingStats>(m => stats = m);

            view.GoToMatchmaking();
            Assert.True(game.Until(() => stats != null));
            Assert.Equal(1u, stats.players_in_queue);
            Assert.False(view.m_hubButtons.activeSelf);
            view.OnBackButton();

            Assert.True(game.Until(() => !view.gameObject.activeSelf && view.m_hubButtons.activeSelf));
            game.Server.Arenas.QueueSeconds = 0;
            game.Run(0.5);
            Assert.Equal(OceanHost.Scenes.Hub, Game.Scene);
        }

        /// <summary>
        /// From the hub into a started arena, every bot held still (as a scripted client pauses
        /// them), with the skills' global cooldown left by earlier games in this process cleared.
        /// </summary>
        static Game InTheArena()
        {
            var game = AtTheHub(wait: 1, length: 60, almostOver: 5);
            View.GoToMatchmaking();
            Assert.True(game.Until(() => Game.Scene == "Arena01" && Game.HubShown && InstanceController.Instance.CurrentPlayerBoat != null && Boats.Count() == 6));
            foreach (Boat bot in Boats.Where(b => b != InstanceController.Instance.CurrentPlayerBoat))
                RealtimeConnection.Send(new CommandBotPause { user_id = bot.Player.ID });
            Assert.True(game.Until(() => ArenaController.Instance.ArenaState == ArenaState.State.STARTED));
            SkillSystem.ResetGlobalCooldown();
            return game;
        }

        /// <summary>
        /// A scripted bot's orders, sent as AIPathFollower sends them: it fires at the player, whose
        /// boat the hit damages and stuns (effects.csv cannon_stun, a BUFF_TARGET of the perk
        /// "stunned"): the debuff icon shows for the row's 2 seconds, the skills are locked, and
        /// when the server ends the buff both are gone. Then it sails to a waypoint and the server
        /// reports it there.
        /// </summary>
        [Fact]
        public void ACommandedBotsHitStunsThePlayerForTheBuffsDurationAndItSailsToItsWaypoint()
        {
            using var game = InTheArena();
            PlayerBoat own = InstanceController.Instance.CurrentPlayerBoat;
            Boat bot = Boats.Where(b => b.Player.Team != InstanceController.Instance.PlayerTeam).OrderBy(b => (b.transform.position - own.transform.position).magnitude).First();
            EffectRow stun = SD.Effects.Data.Single(r => r.EffectID == "cannon_stun");
            Assert.Equal(PerksBuffType.BuffType.STUN, EffectPerksRow.Get(stun.BuffPerk).BuffType);

            Skill gun = InstanceController.Instance.m_skills[bot.Player.ID][0];
            Vector3 muzzle = bot.GetComponentInChildren<Turret>().ShootingPos.position;
            gun.CalculateProjectileFiringVector(muzzle, own.transform.position, out Vector3 velocity);
            int hp = own.HP.Value;
            RealtimeConnection.Send(new CommandBotFire { user_id = bot.Player.ID, skill_index = gun.Dynamic.index, position = muzzle.ToProto(), velocity = velocity.ToProto(), gravity = gun.m_gravity });
            Assert.True(game.Until(() => own.HP < hp && UnityEngine.Object.FindObjectOfType<BuffIcon>() != null, 5));
            Assert.Equal(hp - (int)gun.Dynamic.value, own.HP);
            BuffIcon icon = UnityEngine.Object.FindObjectOfType<BuffIcon>();
            Assert.Equal(UnityEngine.Object.FindObjectOfType<CombatHUD>().m_debuffs, icon.transform.parent);
            Assert.InRange((int)(icon.EndFrame - icon.StartFrame), (int)(stun.Duration * 30) - 10, (int)(stun.Duration * 30) + 2);
            Assert.True(SkillSystem.GlobalCooldown() > 0);
            Assert.Equal(icon.EndFrame, (uint)SkillSystem.GlobalCooldownEnd());

            Assert.True(game.Until(() => UnityEngine.Object.FindObjectOfType<BuffIcon>() == null, stun.Duration.Value + 1));
            Assert.Equal(0, SkillSystem.GlobalCooldown());

            // The waypoint, six units on towards the player: BotReachedTarget comes back once the
            // server has sailed the bot there.
            var reached = new List<uint>();
            RealtimeConnection.AddListener<BotReachedTarget>(m => reached.Add(m.user_id));
            Vector3 waypoint = bot.transform.position + (own.transform.position - bot.transform.position).normalized * 6;
            RealtimeConnection.Send(new CommandBotPosition { user_id = bot.Player.ID, target = new UnityEngine.Vector2(waypoint.x, waypoint.z).ToProto() });
            Assert.True(game.Until(() => reached.Contains(bot.Player.ID), 10));
            RealtimeConnection.Send(new CommandBotPause { user_id = bot.Player.ID });
            Assert.InRange((bot.transform.position - waypoint).magnitude, 0, 4);
        }

        /// <summary>
        /// The fleet command menu in the program's arena, with two more players queued after it
        /// (teams 0, 1, 0): pressing it, dragging to its first inner button (ATTACK) and letting go
        /// sends the command, which reaches the team mate and not the enemy.
        /// </summary>
        [Fact]
        public void FleetCommandMenuSendsItsCommandToTheTeamMate()
        {
            using var game = AtTheHub(wait: 1, length: 60, almostOver: 5);
            game.Server.Arenas.QueueSeconds = 60;
            MatchmakingStats stats = null;
            RealtimeConnection.AddListener<MatchmakingStats>(m => stats = m);
            View.GoToMatchmaking();
            Assert.True(game.Until(() => stats != null));
            var others = new[] { new ArenaPlayer(game.Server), new ArenaPlayer(game.Server) };
            try
            {
                foreach (ArenaPlayer player in others)
                {
                    Assert.True(player.Until(() => player.All<LoadMap>().Any()));
                    Assert.True(player.EnterMap());
                    player.Rtc.Send(new JoinMatchmaking(), Ocean.Proto.Channel.Semantic.Reliable);
                    Assert.True(player.Until(() => player.All<MatchmakingStats>().Any()));
                }
                others[0].Rtc.Send(new DebugForceStartMatches { fill_with_bots = true }, Ocean.Proto.Channel.Semantic.Reliable);
                foreach (ArenaPlayer player in others)
                {
                    Assert.True(player.Until(() => player.All<LoadMap>().Any(m => m.arena_info != null)));
                    Assert.True(player.EnterMap());
                }
                Assert.True(game.Until(() => Game.Scene == "Arena01" && Game.HubShown && InstanceController.Instance.CurrentPlayerBoat != null && Boats.Count() == 6));
                ArenaPlayer mate = others.Single(p => p.All<Self>().Last().team == (uint)InstanceController.Instance.PlayerTeam);
                ArenaPlayer enemy = others.Single(p => p != mate);

                FleetCommandSelection menu = UnityEngine.Object.FindObjectOfType<FleetCommandSelection>();
                var touch = new UnityEngine.EventSystems.PointerEventData(null) { position = new UnityEngine.Vector2(-26, 148) };
                menu.OnPointerDown(touch);
                game.Run(0.2);
                touch.delta = new UnityEngine.Vector2(0, 20);
                menu.OnDrag(touch);
                menu.OnPointerUp(touch);

                Assert.True(mate.Until(() => mate.All<Emote>().Any()));
                Emote command = mate.All<Emote>().Single();
                Assert.Equal(Emote.Action.ATTACK, command.action);
                Assert.Equal(InstanceController.PlayerID, command.sender);
                enemy.Until(() => false, 0.3);
                Assert.Empty(enemy.All<Emote>());
            }
            finally
            {
                foreach (ArenaPlayer player in others)
                    player.Dispose();
            }
        }

        /// <summary>
        /// Three players queue (two on team 0, one on team 1, bots fill the rest): the arena's
        /// clock, a boat's updates relayed to the others, a fleet command to the team mate only,
        /// and leaving back to the hub.
        /// </summary>
        [Fact]
        public void ArenaClockRelaysAndTeamCommandsBetweenPlayers()
        {
            using var server = new OceanServer.GameServer(new OceanServer.GameServer.Options { Port = 0, DataFolder = StaticData.ShippedData.Folder }, System.IO.TextWriter.Null);
            server.Arenas.QueueSeconds = 60;
            server.Arenas.WaitSeconds = 1;
            server.Arenas.LengthSeconds = 2;
            server.Arenas.AlmostOverSeconds = 1;
            server.Start();
            var players = Enumerable.Range(0, 3).Select(i => new ArenaPlayer(server)).ToArray();
            try
            {
                foreach (ArenaPlayer player in players)
                {
                    Assert.True(player.Until(() => player.All<LoadMap>().Any()));
                    Assert.True(player.EnterMap());
                    player.Rtc.Send(new JoinMatchmaking(), Ocean.Proto.Channel.Semantic.Reliable);
                    Assert.True(player.Until(() => player.All<MatchmakingStats>().Any()));
                }
                // The debug start: the queued players, with bots for the places left.
                players[0].Rtc.Send(new DebugForceStartMatches { fill_with_bots = true }, Ocean.Proto.Channel.Semantic.Reliable);
                foreach (ArenaPlayer player in players)
                {
                    Assert.True(player.Until(() => player.All<LoadMap>().Any(m => m.arena_info != null)));
                    Assert.True(player.EnterMap());
                }
                uint[] ids = players.Select(p => p.All<LoadMap>().Last().self_client_id).ToArray();
                LoadMap arena = players[0].All<LoadMap>().Last();
                Assert.Equal(MapType.Type.ARENA, new DataTable<MapRow>(StaticData.ShippedData.Read("maps")).Data.Single(r => r.ID == arena.map_id).Type);
                Assert.Equal(new[] { 3, 3 }, arena.arena_info.teams.Select(t => t.players.Count));
                Assert.Equal(new[] { 0u, 1u, 0u }, players.Select(p => p.All<Self>().Last().team));
                Assert.Equal(6, players[1].All<NewBoat>().Count());
                Assert.Equal(ArenaState.State.WAITING_FOR_PLAYERS, players[1].All<ArenaState>().Single().state);
                uint boat0 = players[1].All<NewBoat>().Single(b => b.client_id == ids[0]).object_id;

                // A boat's update goes to the others, addressed to its boat.
                players[0].Rtc.Send(new PhysUpdate { position = new Ocean.Proto.Vector3 { x = 3, z = -12 }, orientation = 0.5f }, Ocean.Proto.Channel.Semantic.Base);
                Assert.True(players[1].Until(() => players[1].All<PhysUpdate>().Any(u => u.object_id == boat0 && u.position.x == 3)));
                Assert.True(players[2].Until(() => players[2].All<PhysUpdate>().Any(u => u.object_id == boat0 && u.position.x == 3)));

                // A fleet command reaches the team mate, not the enemy.
                players[0].Rtc.Send(new Emote { action = Emote.Action.ATTACK }, Ocean.Proto.Channel.Semantic.SEMANTIC_BROADCAST);
                Assert.True(players[2].Until(() => players[2].All<Emote>().Any()));
                Assert.Equal(ids[0], players[2].All<Emote>().Single().sender);
                players[1].Until(() => false, 0.3);
                Assert.Empty(players[1].All<Emote>());

                // The clock: waiting, started, almost over, over; then the result.
                Assert.True(players[1].Until(() => players[1].All<ArenaResult>().Any(), 8));
                Assert.True(players[1].Until(() => players[1].All<ArenaState>().Any(s => s.state == ArenaState.State.OVER)));
                Assert.Equal(new[] { ArenaState.State.WAITING_FOR_PLAYERS, ArenaState.State.STARTED, ArenaState.State.ALMOST_OVER, ArenaState.State.OVER },
                    players[1].All<ArenaState>().Select(s => s.state));
                ArenaState[] clock = players[1].All<ArenaState>().ToArray();
                Assert.Equal(clock[1].end_frame_id, clock[2].end_frame_id);
                Assert.InRange((int)(clock[1].end_frame_id - clock[0].end_frame_id), 2 * 30 - 3, 2 * 30 + 3);

                players[1].Rtc.Send(new LeaveMatch(), Ocean.Proto.Channel.Semantic.Reliable);
                Assert.True(players[1].Until(() => players[1].All<LoadMap>().Last().arena_info == null));
            }
            finally
            {
                foreach (ArenaPlayer player in players)
                    player.Dispose();
            }
        }
    }
}
