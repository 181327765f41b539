using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"RopeDestroyed")]
    [Serializable]
    public class RopeDestroyed : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 59)]
            OPCODE = 59,
        }

        private uint _ropeId;
        private uint _destroyFrame;

        /// <summary>
        /// Both fields are required unsigned varints, so a 0 is still written; a frame such as 200
        /// takes two bytes after its tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"rope_id", DataFormat = DataFormat.TwosComplement)]
        public uint rope_id
        {
            get { return _ropeId; }
            set { _ropeId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"destroy_frame", DataFormat = DataFormat.TwosComplement)]
        public uint destroy_frame
        {
            get { return _destroyFrame; }
            set { _destroyFrame = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
