using System.IO;

namespace custom_proto {
    /// <summary>
    /// Base of the hand-encoded messages: an Ocean.Proto contract whose Encoding enum has TYPE = 1
    /// is received as the class of the same name in this namespace (see RTC.MakeMessageMetaData).
    /// </summary>
    public abstract class Message {
        public abstract void decode(byte[] buf, int offset, int len);
    }

    /// <summary>
    /// A ship's physics state. Layout, little-endian: flags byte (1: velocity, 2: angular_velocity),
    /// object_id uint32, position x y z, orientation, [velocity direction, magnitude],
    /// [angular_velocity], turret_orientation, turret_pitch; every number but object_id is a
    /// float32. Angles are in radians.
    /// </summary>
    public class ShipPhysUpdate : Message {
        public struct PolarVelocity {
            public float direction;
            public float magnitude;
        }

        public uint object_id;
        public Ocean.Proto.Vector3 position;
        public float orientation;
        public PolarVelocity? velocity;
        public float? angular_velocity;
        public float turret_orientation;
        public float turret_pitch;

        public override void decode(byte[] buf, int offset, int len) {
            using (var r = new BinaryReader(new MemoryStream(buf, offset, len))) {
                byte flags = r.ReadByte();
                object_id = r.ReadUInt32();
                position = new Ocean.Proto.Vector3 { x = r.ReadSingle(), y = r.ReadSingle(), z = r.ReadSingle() };
                orientation = r.ReadSingle();
                velocity = (flags & 1) != 0 ? new PolarVelocity { direction = r.ReadSingle(), magnitude = r.ReadSingle() } : (PolarVelocity?)null;
                angular_velocity = (flags & 2) != 0 ? r.ReadSingle() : (float?)null;
                turret_orientation = r.ReadSingle();
                turret_pitch = r.ReadSingle();
            }
        }

        // The sending end's half of decode; RTC.RawSend takes the bytes.
        public byte[] encode() {
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream)) {
                w.Write((byte)((velocity.HasValue ? 1 : 0) | (angular_velocity.HasValue ? 2 : 0)));
                w.Write(object_id);
                w.Write(position.x);
                w.Write(position.y);
                w.Write(position.z);
                w.Write(orientation);
                if (velocity.HasValue) {
                    w.Write(velocity.Value.direction);
                    w.Write(velocity.Value.magnitude);
                }
                if (angular_velocity.HasValue)
                    w.Write(angular_velocity.Value);
                w.Write(turret_orientation);
                w.Write(turret_pitch);
            }
            return stream.ToArray();
        }
    }
}
