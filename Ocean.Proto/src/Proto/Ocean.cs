/*
 * Defines protobuf-net message contracts for the Ocean.Proto namespace. Each class maps its
 * properties to numbered protobuf fields through ProtoMember attributes, and protobuf-net reads
 * and writes those fields by number. Required fields are plain backing fields. Optional scalars
 * use a nullable backing field plus a Specified property and ShouldSerialize/Reset methods, so an
 * absent value can be told apart from zero. Every class implements IExtensible so protobuf-net has
 * a place to keep unrecognised fields. Most messages also nest an Opcode enum holding a single
 * numeric constant, and these constants differ from one class to another.
 */
namespace Ocean.Proto {
    /// <summary>
    /// The contract name, not the CLR class name, identifies this message in protobuf-net schemas.
    /// The required members carry field numbers 1 to 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewObject")]
    public class NewObject : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement format is encoded as a varint, so values below 128 take one
        /// byte after the tag. For example, 100 encodes as one byte and 300 as two.
        /// </summary>
        private uint _objectType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_type
        {
            get { return _objectType; }
            set { _objectType = value; }
        }
        private uint _objectId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }
        /// <summary>
        /// A nested message field, encoded length-prefixed with Default format. It is marked
        /// required, so serialization writes it whenever the message is written.
        /// </summary>
        private Vector3 _initialPosition;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"initial_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vector3 initial_position
        {
            get { return _initialPosition; }
            set { _initialPosition = value; }
        }
        private uint _initialFrameId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"initial_frame_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint initial_frame_id
        {
            get { return _initialFrameId; }
            set { _initialFrameId = value; }
        }
        /// <summary>
        /// Holds fields that deserialization met but that this contract does not declare, so they
        /// can be written back out unchanged. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the extension storage is only reachable through the
        /// IExtensible interface and not through the public surface of the class. Passing the field
        /// by ref lets the library allocate it lazily into this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// An enum with a single member; no code shown here reads it. Its value, 56, is distinct
        /// from the other Opcode values in this namespace, so changing it could make two message
        /// types share a number.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 56)]
            OPCODE = 56
        }

    }

    /// <summary>
    /// Seven required fields, the last being the nested Params message. Field numbers 1 to 7 follow
    /// declaration order, and these numbers must stay fixed for existing encoded data to keep
    /// decoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewRope")]
    public class NewRope : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The three identifiers and the two times are all uint varints. None of them is checked
        /// against the others here, so nothing in this class enforces that start_time precedes
        /// end_time.
        /// </summary>
        private uint _ropeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rope_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rope_id
        {
            get { return _ropeId; }
            set { _ropeId = value; }
        }
        private uint _sourceId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"source_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint source_id
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }
        private uint _targetId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint target_id
        {
            get { return _targetId; }
            set { _targetId = value; }
        }
        /// <summary>
        /// The time fields are declared in the order end_time (tag 4) then start_time (tag 6). The
        /// tag number, not the position in the class, decides which value is which on the wire.
        /// </summary>
        private uint _endTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint end_time
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private uint _skillIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skill_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint skill_index
        {
            get { return _skillIndex; }
            set { _skillIndex = value; }
        }
        /// <summary>
        /// Field 6. Swapping its number with end_time's 4 would silently exchange the two values
        /// for any peer using the old numbering.
        /// </summary>
        private uint _startTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint start_time
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        /// <summary>
        /// The @ prefix lets the C# keyword params serve as a property name. The wire name is still
        /// "params" from the attribute.
        /// </summary>
        private Params _params;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Params @params
        {
            get { return _params; }
            set { _params = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Nested inside NewRope and serialized as field 7 of it. It is a full message type of its
        /// own with its own extension storage.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Params")]
        public class Params : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each float uses FixedSize, a 32-bit little-endian value with wire type 5. Its tag
            /// byte is (1 &lt;&lt; 3) | 5 = 13, so each of the three fields costs 1 + 4 bytes, 15
            /// bytes for the whole Params body.
            /// </summary>
            private float _sourceMass;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"source_mass", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float source_mass
            {
                get { return _sourceMass; }
                set { _sourceMass = value; }
            }
            private float _targetMass;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_mass", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float target_mass
            {
                get { return _targetMass; }
                set { _targetMass = value; }
            }
            private float _pullStrength;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pull_strength", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float pull_strength
            {
                get { return _pullStrength; }
                set { _pullStrength = value; }
            }
            /// <summary>
            /// Unknown fields inside the nested Params are kept in this object's own storage,
            /// separate from the enclosing NewRope's storage.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        }

        /// <summary>
        /// Set to 61 for NewRope. The nested Params class has no Opcode, so it only appears as part
        /// of a NewRope.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 61)]
            OPCODE = 61
        }

    }

    /// <summary>
    /// Two required fields: a QuestState message and a uint frame counter. Opcode 213 needs two
    /// varint bytes because it is not below 128.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewWeeklyQuest")]
    public class NewWeeklyQuest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded length-delimited as a nested message under tag 1 with Default format.
        /// </summary>
        private QuestState _weekly;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"weekly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public QuestState weekly
        {
            get { return _weekly; }
            set { _weekly = value; }
        }
        /// <summary>
        /// A varint like the other uint fields. A value of 0 is still written because the field is
        /// required.
        /// </summary>
        private uint _nextWeeklyQuestFrame;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"next_weekly_quest_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint next_weekly_quest_frame
        {
            get { return _nextWeeklyQuestFrame; }
            set { _nextWeeklyQuestFrame = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 213)]
            OPCODE = 213
        }

    }

    /// <summary>
    /// Combines an AABB3 and a Quaternion as two nested messages. It declares no Opcode, so within
    /// this namespace it appears only as a building block inside other messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OBB3")]
    public class OBB3 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested message under tag 1. The type itself is defined outside this namespace block.
        /// </summary>
        private AABB3 _aabb;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"aabb", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AABB3 aabb
        {
            get { return _aabb; }
            set { _aabb = value; }
        }
        /// <summary>
        /// A message-typed orientation. PhysUpdate's orientation further down is a single float
        /// under the same field name, so the two are not interchangeable.
        /// </summary>
        private Quaternion _orientation;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"orientation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Quaternion orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Two required uint varints under tags 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfferBundleAvailable")]
    public class OfferBundleAvailable : global::ProtoBuf.IExtensible
    {
        private uint _iapId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iap_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint iap_id
        {
            get { return _iapId; }
            set { _iapId = value; }
        }
        /// <summary>
        /// Carried as a plain uint varint. This class applies no unit or range check to it.
        /// </summary>
        private uint _expirationTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"expiration_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint expiration_time
        {
            get { return _expirationTime; }
            set { _expirationTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 230)]
            OPCODE = 230
        }

    }

    /// <summary>
    /// A single required uint under tag 1, so the encoded body is its one-byte tag followed by the
    /// varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenItem")]
    public class OpenItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is written even when 0. OpenResult below carries a packed list of fields
        /// with the same wire name.
        /// </summary>
        private uint _transientId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transient_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transient_id
        {
            get { return _transientId; }
            set { _transientId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 104)]
            OPCODE = 104
        }

    }

    /// <summary>
    /// A required enum under tag 1 plus an optional uint under tag 2 that uses the nullable
    /// Specified pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenLeaderboard")]
    public class OpenLeaderboard : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The enum is written as a varint of its underlying numeric value, since the format is
        /// TwosComplement.
        /// </summary>
        private Leaderboard.Type _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Leaderboard.Type type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A null backing field means "not present". The public property cannot show that because
        /// it returns 0 when null, so callers must read geoSpecified to tell an absent value from
        /// 0.
        /// </summary>
        private uint? _geo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"geo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint geo
        {
            // Reading an unset value yields default(uint), which is 0, without changing _geo.
            get { return _geo ?? default(uint); }
            set { _geo = value; }
        }
        /// <summary>
        /// Hidden from designers and property grids by Browsable(false). protobuf-net uses it to
        /// decide whether the optional field is present.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool geoSpecified
        {
            get { return _geo != null; }
            // Acts only when the flag actually changes. Setting true on a null field stores geo,
            // which is 0 at that point, so _geo becomes 0. Setting true on a set field changes
            // nothing. Setting false on a set field clears it to null. Setting false on a null
            // field does nothing.
            set { if (value == (_geo == null)) _geo = value ? geo : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize methods by naming convention even though they are
        /// private. When this returns false, tag 2 is left out of the output.
        /// </summary>
        private bool ShouldSerializegeo() { return geoSpecified; }
        /// <summary>
        /// Clears the optional value back to null through the Specified setter, so the field reads
        /// as absent again.
        /// </summary>
        private void Resetgeo() { geoSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 128)]
            OPCODE = 128
        }

    }

    /// <summary>
    /// Two repeated fields and one optional uint. None of its fields is required, so an empty
    /// instance encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenResult")]
    public class OpenResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and exposed through a getter only, so callers fill the existing list rather
        /// than replacing it. When deserializing into an existing instance, protobuf-net appends to
        /// this list, so values already in it are kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _transientId = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Packed encoding writes all the uints as varints inside a single length-delimited field.
        /// For example, the values 1, 2 and 3 encode as one tag, a length of 3, and three
        /// single-byte values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"transient_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> transient_id
        {
            get { return _transientId; }
        }
  
        /// <summary>
        /// A repeated message field is not packed. Each Resource is written under its own tag 2
        /// with its own length prefix.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Resource> _resources = new global::System.Collections.Generic.List<Resource>();
        [global::ProtoBuf.ProtoMember(2, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Resource> resources
        {
            get { return _resources; }
        }
  
        /// <summary>
        /// Optional with the nullable pattern, so leaving it unset omits tag 3 entirely, while
        /// setting it to 0 writes an explicit 0.
        /// </summary>
        private uint? _inventorySlots;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inventory_slots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint inventory_slots
        {
            get { return _inventorySlots ?? default(uint); }
            set { _inventorySlots = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool inventory_slotsSpecified
        {
            get { return _inventorySlots != null; }
            set { if (value == (_inventorySlots == null)) _inventorySlots = value ? inventory_slots : (uint?)null; }
        }
        private bool ShouldSerializeinventory_slots() { return inventory_slotsSpecified; }
        private void Resetinventory_slots() { inventory_slotsSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 106)]
            OPCODE = 106
        }

    }

    /// <summary>
    /// Declares no data fields. It is encoded as an empty body, and only its type and its Opcode
    /// value of 15 set it apart from other messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OutOfSync")]
    public class OutOfSync : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Even without declared fields, any fields it receives are held here and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 15)]
            OPCODE = 15
        }

    }

    /// <summary>
    /// Mixes required and optional fields whose numbers are not in declaration order: input_latency
    /// (11) is declared after 13, and 3 is not assigned. Only the tag numbers matter on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhysUpdate")]
    public class PhysUpdate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required varint under tag 1.
        /// </summary>
        private uint _objectId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }
        private Vector3 _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Tag 4 is a single FixedSize float, 4 bytes plus its tag byte. It is a plain float,
        /// unlike the Quaternion used as orientation in OBB3.
        /// </summary>
        private float _orientation;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }
        /// <summary>
        /// Optional float under tag 5. The getter returns 0 when the value is absent, so check
        /// angular_velocitySpecified before treating 0 as a real reading.
        /// </summary>
        private float? _angularVelocity;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"angular_velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float angular_velocity
        {
            get { return _angularVelocity ?? default(float); }
            set { _angularVelocity = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool angular_velocitySpecified
        {
            get { return _angularVelocity != null; }
            set { if (value == (_angularVelocity == null)) _angularVelocity = value ? angular_velocity : (float?)null; }
        }
        private bool ShouldSerializeangular_velocity() { return angular_velocitySpecified; }
        private void Resetangular_velocity() { angular_velocitySpecified = false; }
        /// <summary>
        /// Optional uint under tag 6, using the same Specified and ShouldSerialize pattern as the
        /// other optional scalars here.
        /// </summary>
        private uint? _timestamp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp ?? default(uint); }
            set { _timestamp = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (uint?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }
        private float? _throttle;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"throttle", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float throttle
        {
            get { return _throttle ?? default(float); }
            set { _throttle = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool throttleSpecified
        {
            get { return _throttle != null; }
            set { if (value == (_throttle == null)) _throttle = value ? throttle : (float?)null; }
        }
        private bool ShouldSerializethrottle() { return throttleSpecified; }
        private void Resetthrottle() { throttleSpecified = false; }
        /// <summary>
        /// Optional, but as a reference type it needs no Specified property: a null value is not
        /// written, and a received tag 8 assigns a new Vector3.
        /// </summary>
        private Vector3 _velocity;
        /// <summary>
        /// The DefaultValue of null records null as this member's default for tools that read
        /// DefaultValue attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public Vector3 velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }
        /// <summary>
        /// Required float under tag 9, so it is always written, even when 0.
        /// </summary>
        private float _turretOrientation;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"turret_orientation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turret_orientation
        {
            get { return _turretOrientation; }
            set { _turretOrientation = value; }
        }
        private float? _turretAngularVelocity;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"turret_angular_velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turret_angular_velocity
        {
            get { return _turretAngularVelocity ?? default(float); }
            set { _turretAngularVelocity = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool turret_angular_velocitySpecified
        {
            get { return _turretAngularVelocity != null; }
            set { if (value == (_turretAngularVelocity == null)) _turretAngularVelocity = value ? turret_angular_velocity : (float?)null; }
        }
        private bool ShouldSerializeturret_angular_velocity() { return turret_angular_velocitySpecified; }
        private void Resetturret_angular_velocity() { turret_angular_velocitySpecified = false; }
        /// <summary>
        /// Required float under tag 12, declared before the optional tag 13 and the later tag 11.
        /// </summary>
        private float _turretPitch;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"turret_pitch", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turret_pitch
        {
            get { return _turretPitch; }
            set { _turretPitch = value; }
        }
        private float? _turretPitchVelocity;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"turret_pitch_velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float turret_pitch_velocity
        {
            get { return _turretPitchVelocity ?? default(float); }
            set { _turretPitchVelocity = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool turret_pitch_velocitySpecified
        {
            get { return _turretPitchVelocity != null; }
            set { if (value == (_turretPitchVelocity == null)) _turretPitchVelocity = value ? turret_pitch_velocity : (float?)null; }
        }
        private bool ShouldSerializeturret_pitch_velocity() { return turret_pitch_velocitySpecified; }
        private void Resetturret_pitch_velocity() { turret_pitch_velocitySpecified = false; }
        /// <summary>
        /// Tag 11, declared last. Moving it earlier in the class would not change the encoding, but
        /// changing the number would.
        /// </summary>
        private uint? _inputLatency;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"input_latency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint input_latency
        {
            get { return _inputLatency ?? default(uint); }
            set { _inputLatency = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool input_latencySpecified
        {
            get { return _inputLatency != null; }
            set { if (value == (_inputLatency == null)) _inputLatency = value ? input_latency : (uint?)null; }
        }
        private bool ShouldSerializeinput_latency() { return input_latencySpecified; }
        private void Resetinput_latency() { input_latencySpecified = false; }
        /// <summary>
        /// Keeps any fields with tag numbers this class does not declare, such as 3, if they arrive
        /// in received data.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 25)]
            OPCODE = 25
        }

    }

    /// <summary>
    /// Three required uint varints under tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickTalent")]
    public class PickTalent : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// None of the three values is validated here. For example, a talent_index outside the
        /// valid range would still serialize and deserialize unchanged.
        /// </summary>
        private uint _crewMemberId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"crew_member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint crew_member_id
        {
            get { return _crewMemberId; }
            set { _crewMemberId = value; }
        }
        private uint _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        private uint _talentIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"talent_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint talent_index
        {
            get { return _talentIndex; }
            set { _talentIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// 150 is 128 or more, so as a varint it would take two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 150)]
            OPCODE = 150
        }

    }
        
}
