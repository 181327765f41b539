/*
 * Protobuf-net contract for a message with two pairs of optional points, start and goal as Vector2
 * and start_i and goal_i as Vector2i, plus an optional verbose flag. The point fields are marked
 * DefaultValue(null), so protobuf-net skips each one that is null. The flag uses a nullable bool
 * with a Specified property and by-name ShouldSerialize and Reset methods.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugPathFind")]
    [Serializable]
    public class DebugPathFind : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10057)]
            OPCODE = 10057,
        }

        /// <summary>
        /// Nothing here requires one pair over the other, or both ends of a pair; any combination
        /// may arrive.
        /// </summary>
        private Vector2 _start;
        private Vector2 _goal;
        private bool? _verbose;
        private Vector2i _startI;
        private Vector2i _goalI;

        [ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2 start
        {
            get { return _start; }
            set { _start = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"goal", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2 goal
        {
            get { return _goal; }
            set { _goal = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"verbose", DataFormat = DataFormat.Default)]
        public bool verbose
        {
            // Reads false when unset.
            get { return _verbose ?? default(bool); }
            set { _verbose = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool verboseSpecified
        {
            get { return _verbose != null; }
            // Setting true on an unset flag stores false, so it serializes; setting false clears
            // it.
            set { if (value == (_verbose == null)) _verbose = value ? this.verbose : (bool?) null; }
        }

        private bool ShouldSerializeverbose() { return verboseSpecified; }
        private void Resetverbose() { verboseSpecified = false; }

        /// <summary>
        /// Field numbers 4 and 5 follow the flag, so any new field needs a number above 5.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"start_i", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2i start_i
        {
            get { return _startI; }
            set { _startI = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"goal_i", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2i goal_i
        {
            get { return _goalI; }
            set { _goalI = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
