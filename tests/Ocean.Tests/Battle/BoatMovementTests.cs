using System;
using Combat;
using UnityEngine;
using Xunit;

namespace Ocean.Tests.Battle
{
    // Shares the engine stand-in's static state (objects, NavMesh.Baked) with other engine tests.
    [Collection("Engine")]
    public class BoatMovementTests
    {
        const float DT = 1.0f / 30.0f;

        static readonly ShipStats STATS = new ShipStats
        {
            Speed = 10,
            Agility = 60,
            AccelerationForce = 8,
            DecelerationForce = 6,
            WaterVelocityFactor = 0.5f,
            SlideFactor = 0.3f,
            UphillEffect = 0.8f,
            DownhillEffect = 1.2f,
        };

        // One simulated frame the way PlayerBoat.UpdatePhysics runs it: integrate, then collide
        // with the shore.
        static void Step(ref PhysicsState st, PlayerInput input, ShipCollider collider, Boat boat)
        {
            PhysicsState previous = st;
            PhysUtil.IntegrateBoatMovement(ref st, DT, Vector3.up, input, new MapStats(), STATS, new PhysicsConstants(), true, new Frame());
            st.Time = previous.Time + DT;
            if (collider != null)
            {
                collider.CollideNavMesh(boat, previous, ref st);
            }
        }

        static float Speed(PhysicsState st) => new Vector3(st.Velocity.x, 0, st.Velocity.z).magnitude;

        // The host's RemoteBoat prefab with a hit box of the given radius, woken as
        // InstanceController wakes it (under an inactive spawn root, the hit box set first).
        static RemoteBoat MakeBoat(float radius)
        {
            EngineHost.Reset();
            OceanHost.Scenes.Register();
            var spawn = new GameObject("spawn");
            spawn.SetActive(false);
            var boat = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(InstanceController.RemoteBoatPrefab), spawn.transform).GetComponent<RemoteBoat>();
            boat.HitBox = new Bounds(Vector3.zero, new Vector3(2 * radius, 1, 2 * radius));
            boat.transform.SetParent(null, true);
            return boat;
        }

        // Water as triangles on the sea plane; everything outside them is shore.
        static ShipCollider ColliderFor(Vector3[] vertices, int[] indices)
        {
            NavMesh.Baked = new NavMeshTriangulation { vertices = vertices, indices = indices, areas = new int[indices.Length / 3] };
            return new ShipCollider();
        }

        static void Cleanup(Boat boat)
        {
            NavMesh.Baked = new NavMeshTriangulation { vertices = new Vector3[0], indices = new int[0], areas = new int[0] };
            UnityEngine.Object.DestroyImmediate(boat.gameObject);
        }

        [Fact]
        public void BoatSailingAtTheShoreStopsAtItAndSlidesAlongIt()
        {
            // A 20 x 20 bay; the boat heads north-east at full throttle toward its north shore.
            var collider = ColliderFor(
                new[] { new Vector3(-10, 0, -10), new Vector3(10, 0, -10), new Vector3(10, 0, 10), new Vector3(-10, 0, 10) },
                new[] { 0, 2, 1, 0, 3, 2 });
            var boat = MakeBoat(1);
            try
            {
                var st = new PhysicsState { Orientation = Mathf.PI / 8 };
                var input = new PlayerInput { Throttle = 1 };
                for (int i = 0; i < 60; ++i)
                {
                    Step(ref st, input, collider, boat);
                    Assert.True(st.Position.z <= 9.0f, "frame " + i + " z " + st.Position.z);
                }

                Assert.InRange(st.Position.z, 8.9f, 9.0f);
                // Stopped against the shore, but still moving east along it.
                Assert.InRange(st.Velocity.z, -0.01f, 0.01f);
                Assert.True(st.Velocity.x > 1, "vx " + st.Velocity.x);
            }
            finally
            {
                Cleanup(boat);
            }
        }

        [Fact]
        public void SeamsBetweenWaterTrianglesAreNotShore()
        {
            // The bay's south half is one triangle whose long edge meets two smaller triangles
            // (a T-junction at (0,0)); only the outline is shore.
            var collider = ColliderFor(
                new[]
                {
                    new Vector3(-10, 0, -10), new Vector3(10, 0, -10), new Vector3(10, 0, 0), new Vector3(-10, 0, 0),
                    new Vector3(0, 0, 0), new Vector3(0, 0, 10), new Vector3(-10, 0, 10), new Vector3(10, 0, 10),
                },
                new[] { 0, 3, 1, 1, 3, 2, 3, 6, 4, 4, 6, 5, 4, 5, 7, 4, 7, 2 });
            var boat = MakeBoat(1);
            try
            {
                var st = new PhysicsState { Position = new Vector3(3, 0, -8) };
                var input = new PlayerInput { Throttle = 1 };
                for (int i = 0; i < 150; ++i)
                {
                    Step(ref st, input, collider, boat);
                }

                // Crossed z = 0 and the x = 0 seam's end unhindered, and stopped at the north shore.
                Assert.InRange(st.Position.z, 8.9f, 9.0f);
                Assert.Equal(3, st.Position.x, 2);
            }
            finally
            {
                Cleanup(boat);
            }
        }

        [Fact]
        public void HeadingTurnsAtAgilityAndNoFaster()
        {
            var st = new PhysicsState();
            var hard = new PlayerInput { Throttle = 1, Turning = 1 };
            for (int i = 0; i < 30; ++i)
            {
                Step(ref st, hard, null, null);
            }

            // One second at full rudder turns the heading by Agility degrees.
            Assert.Equal(60 * Mathf.Deg2Rad, st.AngularVelocity, 4);
            Assert.Equal(60 * Mathf.Deg2Rad, st.Orientation, 3);

            // An over-range rudder input turns no faster; half rudder turns half as fast.
            var over = new PhysicsState();
            Step(ref over, new PlayerInput { Turning = -3 }, null, null);
            Assert.Equal(-60 * Mathf.Deg2Rad, over.AngularVelocity, 4);
            var half = new PhysicsState();
            Step(ref half, new PlayerInput { Turning = 0.5f }, null, null);
            Assert.Equal(30 * Mathf.Deg2Rad, half.AngularVelocity, 4);
        }

        [Fact]
        public void SpeedRisesAtAccelerationToTheLimitAndFallsAtDeceleration()
        {
            var st = new PhysicsState();
            var full = new PlayerInput { Throttle = 2 };
            for (int i = 0; i < 15; ++i)
            {
                Step(ref st, full, null, null);
            }
            // Half a second at AccelerationForce 8.
            Assert.Equal(4, Speed(st), 3);

            for (int i = 0; i < 150; ++i)
            {
                Step(ref st, full, null, null);
                Assert.True(Speed(st) <= STATS.Speed + 1e-4f, "speed " + Speed(st));
            }
            Assert.Equal(STATS.Speed, Speed(st), 3);

            for (int i = 0; i < 15; ++i)
            {
                Step(ref st, new PlayerInput(), null, null);
            }
            // Half a second of braking at DecelerationForce 6.
            Assert.Equal(7, Speed(st), 3);
        }

        [Fact]
        public void UphillWaterLowersTheSpeedLimit()
        {
            // The water rises ahead (+Z): its normal leans back, toward -Z, by more than the full
            // effect slope, so the limit is Speed * UphillEffect.
            var normal = new Vector3(0, 0.8f, -0.6f);
            var st = new PhysicsState { Velocity = new Vector3(0, 0, 10) };
            for (int i = 0; i < 60; ++i)
            {
                PhysUtil.IntegrateBoatMovement(ref st, DT, normal, new PlayerInput { Throttle = 1 }, new MapStats(), STATS, new PhysicsConstants(), false, new Frame());
                Assert.True(Speed(st) <= 8 + 1e-4f, "speed " + Speed(st));
            }
        }
    }
}
