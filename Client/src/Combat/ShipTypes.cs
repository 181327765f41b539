/*
 * Plain value structs for ship tuning numbers, per-frame player turning and throttle input, and
 * map-wide wave velocity. Being structs, they are copied on assignment.
 */
using UnityEngine;

namespace Combat
{
    public struct ShipStats
    {
        public float AccelerationForce;
        public float DecelerationForce;

        public float WaterVelocityFactor;

        public float Speed;
        public float Agility;

        public float TurretAngularVelocity;
        public float MaxTurretAngularVelocity;

        public float UphillEffect;
        public float DownhillEffect;

        public float SlideFactor;
    }

    public struct PlayerInput
    {
        public float Turning;
        public float Throttle;
    }

    public struct MapStats
    {
        /// <summary>
        /// A Unity two-dimensional vector, so it has no vertical component.
        /// </summary>
        public Vector2 WaveVelocity;
    }
}
