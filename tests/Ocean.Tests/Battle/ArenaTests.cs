using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.Session;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using SD = global::StaticData;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Ocean.Tests.Battle
{
    // The whole program runs (engine stand-in, client statics, the server in-process), so these
    // run with the other engine tests, one by one. Each starts from the host's scenes and touches
    // the controls the host builds; the bots fight as the server runs them.
    [Collection("Engine")]
    public class ArenaTests
    {
        /// <summary>
        /// The program in the hub, the ship armed (unarmed runs while the cannon bought is not yet
        /// fitted), with a short arena clock and no wait in the queue.
        /// </summary>
        static Game AtTheHub(float wait = 1, float length = 60, float almostOver = 5, Action unarmed = null)
        {
            var game = new Game(returning: true);
            game.Server.Arenas.QueueSeconds = 0;
            game.Server.Arenas.WaitSeconds = wait;
            game.Server.Arenas.LengthSeconds = length;
            game.Server.Arenas.AlmostOverSeconds = almostOver;
            game.EnterHub();
            game.Arm(unarmed);
            return game;
        }

        static bool InArena => InstanceController.MapData.Type == MapType.Type.ARENA && Game.HubShown && Own != null && Boats.Count() == 6;

        /// <summary>
        /// From the hub's battle button into an arena, its six boats there.
        /// </summary>
        static Game InTheArena(float wait = 1, float length = 60, float almostOver = 5)
        {
            Game game = AtTheHub(wait, length, almostOver);
            Game.Touch("BattleButton");
            Assert.True(game.Until(() => InArena), "no arena");
            // The skills' global cooldown is static: what an earlier program in this process left
            // is cleared.
            SkillSystem.ResetGlobalCooldown();
            return game;
        }

        static PlayerBoat Own => InstanceController.Instance.CurrentPlayerBoat;

        static IEnumerable<Boat> Boats => InstanceController.Instance.Players.Values.Select(p => p.ActiveBoat).Where(b => b != null);

        /// <summary>
        /// The enemy nearest the player: the bot across from it, which fires at it.
        /// </summary>
        static Boat Facing => Boats.Where(b => b.Player.Team != InstanceController.Instance.PlayerTeam).OrderBy(b => (b.transform.position - Own.transform.position).magnitude).First();

        static bool Fighting => ArenaController.Instance.ArenaState == ArenaState.State.STARTED;

        static PointerEventData Pointer(Vector2 at) => new PointerEventData(null) { position = at, pressPosition = at };

        /// <summary>
        /// The stick held at offset from its centre (100 is its full reach) for the given seconds.
        /// </summary>
        static void Steer(Game game, Vector2 offset, double seconds)
        {
            Joystick stick = Game.Find("Joystick").GetComponent<Joystick>();
            PointerEventData touch = Pointer((Vector2)stick.m_background.transform.position + offset);
            stick.OnPointerDown(touch);
            game.Run(seconds);
            stick.OnPointerUp(touch);
        }

        /// <summary>
        /// A drag across the screen's backplane by the given pixels to the right.
        /// </summary>
        static void DragTheScreen(float x)
        {
            EventTrigger backplane = GameObject.FindGameObjectWithTag(OceanHost.BattleScenes.BackplaneTag).GetComponent<EventTrigger>();
            PointerEventData drag = Pointer(new Vector2(500, 400));
            backplane.OnPointerDown(drag);
            backplane.OnDrag(drag);
            drag.position = new Vector2(500 + x, 400);
            backplane.OnDrag(drag);
            backplane.OnPointerUp(drag);
        }

        /// <summary>
        /// Until the fight starts, and a little more: the controls it shows take touches once their
        /// scripts have started, the frame after.
        /// </summary>
        static void UntilFighting(Game game)
        {
            Assert.True(game.Until(() => Fighting));
            game.Run(0.1);
        }

        /// <summary>
        /// A press and release on the fire button.
        /// </summary>
        static void Press(FireButton fire)
        {
            PointerEventData touch = Pointer(fire.transform.position);
            fire.OnPointerDown(touch);
            fire.OnPointerUp(touch);
        }

        /// <summary>
        /// A press and release on the fire button once the selected skill may fire again (a bot's
        /// stun locks it for a while).
        /// </summary>
        static Skill Fire(Game game)
        {
            FireButton fire = Game.Find("FireButton").GetComponent<FireButton>();
            Skill skill = AimingSelector.Instance.SelectedAiming.GetSelectedSkill();
            Assert.True(game.Until(() => skill.TotalCooldown() == 0, 5), "the skill never came off its cooldown");
            Press(fire);
            return skill;
        }

        /// <summary>
        /// A new player starts in the Tutorial map: each of the scene's path followers takes the
        /// bot the server put on its spawn point and sails it in along its path, the server
        /// following its orders; the name choice leads on to the hub, under the name the server
        /// suggested, which the captain's bar shows.
        /// </summary>
        [Fact]
        public void ANewPlayersTutorialSailsItsBotsInAndTheNameChoiceLeadsToTheHub()
        {
            using var game = new Game(returning: true);
            Assert.True(game.Until(() => Game.HubShown));
            Assert.Equal(OceanHost.BattleScenes.Tutorial, Game.Scene);
            Vector3[] ends = UnityEngine.Object.FindObjectsOfType<AIPath>().Select(p => p.transform.GetChild(p.transform.childCount - 1).position).ToArray();
            Assert.Equal(5, ends.Length);
            Assert.True(game.Until(() => ends.All(end => Boats.Any(b => b != Own && (b.transform.position - end).magnitude < 2.5f)), 10), "the bots did not sail in");

            game.EnterHub();
            Assert.Equal(InstanceController.SuggestedName, InstanceController.Instance.Players[InstanceController.PlayerID].Name);
            Text captain = Game.Find("CaptainAndInfamy").GetComponent<CaptainAndInfamyUI>().m_captainName;
            Assert.True(game.Until(() => captain.text == InstanceController.SuggestedName), "the captain's name is " + captain.text);
        }

        [Fact]
        public void TheBattleButtonQueuesWithItsFiguresTheBackButtonCancelsAndTheNextQueueEntersAnArena()
        {
            // Unarmed, the button's notice leads to the shipyard.
            using var game = AtTheHub(unarmed: () =>
            {
                Game.Touch("BattleButton");
                ConfirmationDialog notice = Game.Shown<ConfirmationDialog>();
                Assert.Equal("MI_NO_ATTACK_ITEMS", notice.m_text.TextID);
                Game.Touch(notice.m_buttonGroup.transform.Find("OkButton").gameObject);
                Assert.True(Game.Find("Shipyard").activeInHierarchy);
            });
            game.Server.Arenas.QueueSeconds = 60;

            Game.Touch("BattleButton");
            Assert.True(game.Until(() => GameObject.Find("QueueSize") != null));
            Assert.Equal("1 in the queue", Game.Find("QueueSize").GetComponent<Text>().text);
            Assert.StartsWith("Estimated wait: ", Game.Find("TimeEstimate").GetComponent<Text>().text);
            Assert.Null(GameObject.Find("BattleButton"));

            Game.Touch("BackButton");
            Assert.True(game.Until(() => GameObject.Find("BattleButton") != null));
            Assert.Null(GameObject.Find("MatchMaking"));

            game.Server.Arenas.QueueSeconds = 0;
            Game.Touch("BattleButton");
            // Before the fight, a press on the fire button, whenever it shows, throws nothing.
            Assert.True(game.Until(() =>
            {
                FireButton fire = Game.Shown<FireButton>();
                if (fire != null && !Fighting)
                    Press(fire);
                return InArena && Fighting;
            }));
            Assert.Equal(2, InstanceController.ArenaInfo.teams.Count);
            Assert.Equal(3, Boats.Count(b => b.Player.Team == InstanceController.Instance.PlayerTeam));
        }

        /// <summary>
        /// Full astern on the stick sails the boat back; the bot across follows it (closing to its
        /// cannon's reach), shown where the server's updates predict it.
        /// </summary>
        [Fact]
        public void TheStickSailsTheBoatAndARemoteBoatIsShownWhereItSails()
        {
            using var game = InTheArena();
            UntilFighting(game);
            Boat facing = Facing;
            Vector3 start = Own.transform.position, facingStart = facing.transform.position;

            Steer(game, new Vector2(0, -100), 2.0);

            Vector3 moved = Own.transform.position - start;
            Assert.True(Vector3.Dot(moved, Own.transform.forward) < -2, "moved " + moved);
            Assert.True(game.Until(() => (facing.transform.position - facingStart).magnitude > 1, 3), "the bot across stayed");
        }

        /// <summary>
        /// The host's console, fed lines as a user types them: a chat line typed and sent, the
        /// back key's exit prompt in the hub, the stick held ahead in the arena and let go.
        /// </summary>
        [Fact]
        public void TheConsolesLinesTypeAChatLinePressTheBackKeyAndHoldTheStick()
        {
            using var game = AtTheHub();
            foreach (string line in new[] { "ChatButton", "GlobalChatLine = Land ho", "GlobalChatSend" })
                OceanHost.Program.Line(line);
            Assert.True(game.Until(() => UnityEngine.Object.FindObjectsOfType<HubChatMessage>().Any(m => m.m_message.text == "Land ho")), "the line was not sent");
            OceanHost.Program.Line("CloseChatButton");
            OceanHost.Program.Line("Escape");
            game.Run(0.1);
            Assert.Equal("Do you really want to leave?", UnityEngine.Object.FindObjectOfType<ConfirmationDialog>().m_text.Text.text);
            OceanHost.Program.Line("ConfirmationDialogClose");

            OceanHost.Program.Line("BattleButton");
            Assert.True(game.Until(() => InArena), "no arena");
            UntilFighting(game);
            Vector3 start = Own.transform.position;
            OceanHost.Program.Line("Joystick @ 0 100 1");
            game.Run(1.5);
            Assert.True(Vector3.Dot(Own.transform.position - start, Own.transform.forward) > 2, "moved " + (Own.transform.position - start));
            Assert.Equal(0, Own.GetThrottle());
        }

        /// <summary>
        /// The cannon chosen on its skill icon, the target locked with the target button: the fire
        /// button's shot takes the cannon's damage off it. Turned away and unlocked, the next shot
        /// falls in the water.
        /// </summary>
        [Fact]
        public void TheFireButtonHitsTheLockedTargetAndMissesWhenAimedAway()
        {
            using var game = InTheArena();
            UntilFighting(game);
            Game.Touch(UnityEngine.Object.FindObjectOfType<SkillIcon>().gameObject);
            Boat target = Facing;
            // A touch on its hull locks it, a second frees it.
            GameObject hull = target.GetComponentInChildren<ClickableShipPart>().gameObject;
            Game.Touch(hull);
            Assert.Same(target, Own.GetComponent<Targeting>().CurrentTarget);
            Game.Touch(hull);
            Assert.Null(Own.GetComponent<Targeting>().CurrentTarget);
            Game.Touch("NextTargetButton");
            Assert.Same(target, Own.GetComponent<Targeting>().CurrentTarget);

            int hp = target.HP.Value;
            Skill cannon = Fire(game);
            Assert.True(game.Until(() => target.HP < hp, 5), "no hit");
            Assert.Equal(hp - (int)cannon.Dynamic.value, target.HP);

            // The lock released, the camera turned a quarter to the left by a drag on the screen.
            Game.Touch("NextTargetButton");
            Assert.Null(Own.GetComponent<Targeting>().CurrentTarget);
            DragTheScreen(-0.25f * 360 / 300 * Screen.height);
            game.Run(1.0);
            hp = target.HP.Value;
            Fire(game);
            Assert.True(cannon.TotalCooldown() > 0, "not fired");
            game.Run(2.5);
            Assert.Equal(hp, target.HP);
        }

        /// <summary>
        /// The bot across fires at the player: the hit shows on the player's health bar and as a
        /// floating number, and stuns (effects.csv cannon_stun, a BUFF_TARGET of the perk
        /// "stunned"): the debuff's icon shows for the row's 2 seconds, the skills locked with it.
        /// Sailing into the enemy row, the player's boat sinks under their fire, its camera turns
        /// observer, and the kill feed names the bot that sank it. The HUD turns to spectating:
        /// its Next button follows a teammate, its exit button leaves for the hub.
        /// </summary>
        [Fact]
        public void BotHitsStunTheBoatShowOnItsHealthBarsAndSinkIt()
        {
            using var game = InTheArena();
            EffectRow stun = SD.Effects.Data.Single(r => r.EffectID == "cannon_stun");
            Assert.True(game.Until(() => Own.HP < Own.Player.HP, 10), "no hit");
            int hp = Own.HP.Value;
            Assert.Contains(UnityEngine.Object.FindObjectsOfType<FloatingDamage>(), f => f.m_text.text == ((int)Own.Player.HP - hp).ToString());
            Text health = Game.Find("PlayerHealthbar").GetComponentInChildren<Text>();
            Assert.True(game.Until(() => health.text == hp + " / " + (int)Own.Player.HP, 1), health.text);
            Assert.True(game.Until(() => UnityEngine.Object.FindObjectOfType<BuffIcon>() != null, 2));
            BuffIcon icon = UnityEngine.Object.FindObjectOfType<BuffIcon>();
            Assert.Equal(UnityEngine.Object.FindObjectOfType<CombatHUD>().m_debuffs, icon.transform.parent);
            Assert.InRange((int)(icon.EndFrame - icon.StartFrame), (int)(stun.Duration * 30) - 10, (int)(stun.Duration * 30) + 2);
            Assert.True(SkillSystem.GlobalCooldown() > 0);
            Assert.True(game.Until(() => icon == null, stun.Duration.Value + 1));

            // Into the enemy row, where their three cannons reach.
            Steer(game, new Vector2(0, 100), 1.5);
            KillMessages feed = UnityEngine.Object.FindObjectOfType<KillMessages>();
            Assert.True(game.Until(() => Own.Dead, 40), "still afloat with " + Own.HP);
            Assert.True(Own.GetComponent<ObserverCameraController>().enabled);
            Assert.True(game.Until(() => feed.transform.childCount > 0));
            KillMessage line = feed.GetComponentInChildren<KillMessage>();
            Assert.Equal(InstanceController.Instance.Players[InstanceController.PlayerID].Name, line.m_killed.text);
            Assert.StartsWith("Bot ", line.m_killer.text);

            // Spectating: Next follows a teammate's boat, the exit button leaves for the hub.
            Game.Find("Observer");
            Assert.Null(GameObject.Find("Controls"));
            Game.Touch("Next");
            Boat watched = ObserverCameraController.Current.GetComponent<Boat>();
            Assert.True(watched != Own && watched.Player.Team == InstanceController.Instance.PlayerTeam, watched.name);
            Game.Touch("ExitButton");
            Assert.True(game.Until(() => Game.Scene == OceanHost.Scenes.Hub && Game.HubShown));
        }

        /// <summary>
        /// The arena's clock from the start: the pre-battle count, the match clock, the capture
        /// bar once the player holds the capture zone alone, and the results screen with the
        /// server's rewards when time is up; its skip button leaves for the hub.
        /// </summary>
        [Fact]
        public void ClockCaptureAndResultsRunToTheEndAndBackToTheHub()
        {
            using var game = InTheArena(wait: 2, length: 8, almostOver: 2);
            int tokens = OceanResources.Get(ResourceType.Type.VICTORY_TOKEN);
            Text timer = Game.Find("Timer").GetComponent<Text>();
            Assert.True(game.Until(() => timer.text != ""));
            Assert.Matches("^Battle starts in [12] seconds?$", timer.text);
            Assert.Null(GameObject.Find("Clock"));
            Assert.True(game.Until(() => Fighting));
            Assert.Null(GameObject.Find("Timer"));
            Assert.Matches("^0:0[0-8]$", Game.Find("Clock").GetComponent<Text>().text);

            // Into the zone in the middle, steering at it as the player would.
            Joystick stick = Game.Find("Joystick").GetComponent<Joystick>();
            Vector2 centre = stick.m_background.transform.position;
            stick.OnPointerDown(Pointer(centre));
            Assert.True(game.Until(() =>
            {
                Vector3 to = -Own.transform.position;
                Vector3 forward = Own.transform.forward;
                float turn = Mathf.Rad2Deg * (Mathf.Atan2(to.x, to.z) - Mathf.Atan2(forward.x, forward.z));
                turn = Mathf.Repeat(turn + 180, 360) - 180;
                stick.OnDrag(Pointer(centre + new Vector2(Mathf.Abs(turn) < 5 ? 0 : Mathf.Sign(turn) * 100, 100)));
                return new Vector2(to.x, to.z).magnitude < 6;
            }, 6), "not in the zone");
            stick.OnPointerUp(Pointer(centre));
            CaptureProgress capture = UnityEngine.Object.FindObjectOfType<CaptureProgress>();
            Assert.True(game.Until(() => capture.m_background.gameObject.activeSelf && !capture.m_text.text.StartsWith("0"), 3), "no capture");
            Assert.Equal(Color.green, capture.m_background.color);
            Assert.Matches("^[1-9][0-9]*<size=", capture.m_text.text);
            Assert.Matches("^0:0[0-8]$", Game.Find("Clock").GetComponent<Text>().text);

            Assert.True(game.Until(() => UnityEngine.Object.FindObjectOfType<ArenaResultsUI>() != null, 12), "no results");
            ArenaResult result = ArenaController.Instance.ArenaResult;
            string title = new Dictionary<ArenaResult.Result, string> { { ArenaResult.Result.VICTORY, "Victory!" }, { ArenaResult.Result.DRAW, "Draw" }, { ArenaResult.Result.LOSS, "Defeat" } }[result.result];
            Assert.True(game.Until(() => UnityEngine.Object.FindObjectOfType<ArenaResultsUI>().m_title.Text.text == title));
            int won = result.resources.Where(r => r.id == (uint)ResourceType.Type.VICTORY_TOKEN).Sum(r => r.diff);
            Assert.True(game.Until(() => OceanResources.Get(ResourceType.Type.VICTORY_TOKEN) == tokens + won));
            // The watched ad's bonus is offered (the ads' stand-in has a video ready): skipped.
            Assert.True(game.Until(() => GameObject.Find("Skip") != null, 15));
            Game.Touch("Skip");
            Assert.True(game.Until(() => Game.Scene == OceanHost.Scenes.Hub && Game.HubShown));
        }

        /// <summary>
        /// The fleet command menu: pressing it, dragging to its first inner button (ATTACK) and
        /// letting go shows the command's line on the HUD, which fades away. The third command in a
        /// row locks the menu (its button greyed, a press opens nothing) until the cooldown falls.
        /// </summary>
        [Fact]
        public void FleetCommandsShowTheirLineOnTheHudAndTheThirdLocksTheMenu()
        {
            using var game = InTheArena();
            FleetCommandSelection menu = Game.Find("FleetCommandSelection").GetComponent<FleetCommandSelection>();
            Image button = menu.m_commandButton.GetComponent<Image>();
            PointerEventData touch = Pointer(new Vector2(-26, 148));
            for (int i = 0; i < 3; ++i)
            {
                Assert.Equal(menu.m_defaultColor, button.color);
                menu.OnPointerDown(touch);
                Assert.True(game.Until(() => menu.m_commandSelection.localScale == Vector3.one, 1));
                touch.delta = new Vector2(0, 20);
                menu.OnDrag(touch);
                menu.OnPointerUp(touch);
            }
            Assert.Equal(menu.m_lockedColor, button.color);
            Assert.True(game.Until(() => !menu.m_commandSelection.gameObject.activeSelf, 1));
            menu.OnPointerDown(touch);
            Assert.False(menu.m_commandSelection.gameObject.activeSelf);
            Assert.True(game.Until(() => button.color == menu.m_defaultColor, 4));

            Assert.True(game.Until(() => UnityEngine.Object.FindObjectOfType<FleetCommandMessage>() != null, 2));
            FleetCommandMessage line = UnityEngine.Object.FindObjectOfType<FleetCommandMessage>();
            Assert.Matches("^Attack( .+)?!$", line.m_message.text);
            Assert.StartsWith(InstanceController.Instance.Players[InstanceController.PlayerID].Name, line.m_player.text);
            Assert.True(game.Until(() => line == null, 5));
        }

        /// <summary>
        /// A battle's presentation (water, cameras, indicators, minimap, reticle, zoom) runs
        /// without an exception while the player sails, turns the camera and zooms.
        /// </summary>
        [Fact]
        public void ABattlesPresentationRunsWithoutAnException()
        {
            using var game = InTheArena();
            TextWriter errors = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try
            {
                Assert.True(game.Until(() => Fighting));
                DragTheScreen(100);
                ExecuteEvents.Execute(Game.Find("ZoomButton"), Pointer(Vector2.zero), ExecuteEvents.pointerUpHandler);
                Steer(game, new Vector2(60, 100), 2.0);
                Assert.Equal(6, Game.Find("Minimap").GetComponentsInChildren<Image>().Length);
                Assert.False(AimingSelector.Instance.SelectedAiming.ZoomAllowed);
            }
            finally
            {
                Console.SetError(errors);
            }
            Assert.DoesNotContain("Exception", log.ToString());
        }
    }
}
