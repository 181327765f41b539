using System;
using System.Collections.Generic;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.StaticData;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using SD = global::StaticData;
using Vector3 = Ocean.Proto.Vector3;

namespace Ocean.Tests.Instance
{
    // The engine stand-in, the static data and InstanceController's statics are shared, so these
    // tests run one by one, with the other engine tests.
    [Collection("Engine")]
    public class InstanceTests
    {
        const uint Me = 7, Other = 8;

        /// <summary>
        /// Engine reset, data loaded, the hub scene (holding an InstanceController) loaded, and the
        /// persistent AppController and RealtimeConnection connected to a server end.
        /// </summary>
        static ServerEnd EnterHubScene()
        {
            EngineHost.Reset();
            // The client's asset cache outlives the engine reset (and keeps misses), so it is emptied.
            typeof(RTC).Assembly.GetType("ResourcesCache").GetMethod("Clear").Invoke(null, null);
            SD.Load(ShippedData.Assets());
            EngineHost.RegisterScene("Hub", () => new GameObject("Instance").AddComponent<InstanceController>());
            SceneManager.LoadScene("Hub");
            EngineHost.Step(1 / 30f);

            RealtimeConnection.IsMultiThreaded = false;
            GameObject root = new GameObject("Bootstrap");
            RealtimeConnection connection = root.AddComponent<RealtimeConnection>();
            root.AddComponent<AppController>();
            return new ServerEnd(connection);
        }

        /// <summary>
        /// The remote boat root and the shooter_1 models, as the host registers them.
        /// </summary>
        static void RegisterRemoteBoat()
        {
            EngineHost.RegisterResource(InstanceController.RemoteBoatPrefab, () => EngineHost.CreateAsset(() =>
            {
                GameObject go = new GameObject("RemoteBoat");
                RemoteBoat boat = go.AddComponent<RemoteBoat>();
                boat.m_predictor = go.AddComponent<Predictor>();
                return go;
            }));
            foreach (string path in new[] { "ships/Shooter", "ships/Shooter_dead", "effects/ShipExplosion" })
                EngineHost.RegisterResource(path, () => EngineHost.CreateAsset(() => new GameObject(path)));
        }

        static NewBoat OtherBoat()
        {
            return new NewBoat
            {
                object_id = 100, client_id = Other, boat_item = 100001, direction = 0,
                position = new Vector3 { x = 5, y = 0, z = 3 },
                hitbox = new AABB3 { centre = new Vector3(), extent = new Vector3 { x = 2, y = 1, z = 4 } },
            };
        }

        static void ShowHub(ServerEnd server)
        {
            bool ready = false;
            server.Server.AddListener<MapReady>(m => ready = true);
            server.Send(new Self { client_id = Me, username = "ann", team = 0, infamy = 120, xp = 0, country = 49 });
            server.Send(new LoadMap { map_id = 1, self_client_id = Me, wave_amplitude_mul = 1, wave_amplitude_add = 0 });
            Assert.True(server.Until(() => ready));
            server.Send(new Proto.Resources { types = { ResourceType.Type.HC, ResourceType.Type.SC_ITEM }, values = { 250, 4000 } });
            server.Send(new Infamy { value = 130 });
            server.Send(new ShowMap());
            Assert.True(server.Until(() => InstanceController.Instance.HasShowMapCalled));
        }

        [Fact]
        public void HubIsShownAfterSelfLoadMapAndShowMapWithTheReceivedState()
        {
            using var server = EnterHubScene();
            Assert.False(InstanceController.Instance.HasShowMapCalled);

            ShowHub(server);

            Assert.Equal(1u, InstanceController.MapData.ID);
            Assert.Equal(Me, InstanceController.PlayerID);
            Assert.Equal(250, OceanResources.Get(ResourceType.Type.HC));
            Assert.Equal(4000, OceanResources.Get(ResourceType.Type.SC_ITEM));
            Assert.Equal(130u, Captain.Infamy);
            Assert.Equal(49u, Captain.Country);
            Assert.Equal("ann", InstanceController.Instance.Players[Me].Name);
        }

        [Fact]
        public void NewBoatCreatesABoatThatRemoveBoatRemoves()
        {
            using var server = EnterHubScene();
            RegisterRemoteBoat();
            ShowHub(server);
            var added = new List<Boat>();
            var removed = new List<Boat>();
            Action<Boat> onAdded = b => added.Add(b), onRemoved = b => removed.Add(b);
            InstanceController.OnBoatAdded += onAdded;
            InstanceController.OnBoatRemoved += onRemoved;
            try
            {
                server.Send(OtherBoat());
                Assert.True(server.Until(() => added.Count == 1));
                Boat boat = added[0];
                Assert.IsType<RemoteBoat>(boat);
                Assert.Same(boat, InstanceController.Instance.Players[Other].ActiveBoat);
                Assert.Equal(100u, boat.ObjectId);
                Assert.Equal(1000, boat.HP);
                Assert.Equal(4f, boat.Radius);
                Assert.True(boat.gameObject.activeInHierarchy);

                server.Send(new RemoveBoat { object_id = 100 });
                Assert.True(server.Until(() => removed.Count == 1 && boat == null));
                Assert.Null(InstanceController.Instance.Players[Other].ActiveBoat);
            }
            finally
            {
                InstanceController.OnBoatAdded -= onAdded;
                InstanceController.OnBoatRemoved -= onRemoved;
            }
        }

        [Fact]
        public void ShipDeathKillsTheBoatAndNamesTheKillerAndWeapon()
        {
            using var server = EnterHubScene();
            RegisterRemoteBoat();
            ShowHub(server);
            var deaths = new List<(InstanceController.DeathReason, InstanceController.Player, InstanceController.Player, uint?)>();
            InstanceController.PlayerDeathAction onDeath = (reason, killed, killer, item) => deaths.Add((reason, killed, killer, item));
            InstanceController.OnPlayerDeath += onDeath;
            try
            {
                server.Send(OtherBoat());
                Assert.True(server.Until(() => InstanceController.Instance.Players.ContainsKey(Other) && InstanceController.Instance.Players[Other].ActiveBoat != null));
                Boat boat = InstanceController.Instance.Players[Other].ActiveBoat;

                server.Send(new ShipDeath { ship_id = 100, source_player = Me, weapon_type_id = 1, position = new Vector3 { x = 5, z = 3 }, orientation = 0 });
                Assert.True(server.Until(() => deaths.Count == 1));
                var (why, who, by, weapon) = deaths[0];
                Assert.Equal(InstanceController.DeathReason.KILLED, why);
                Assert.Equal(Other, who.ID);
                Assert.Equal(Me, by.ID);
                Assert.Equal(1u, weapon);
                Assert.True(boat.Dead);
                Assert.Equal(0, boat.HP);
            }
            finally
            {
                InstanceController.OnPlayerDeath -= onDeath;
            }
        }
    }
}
