/*
 * Defines a protobuf-net message that pairs a team index with a score; it has no Opcode enum and
 * is carried as the elements of CaptureState.scores.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CaptureScore")]
    [Serializable]
    public class CaptureScore : IExtensible
    {
        private uint _teamIndex;
        private uint _score;

        /// <summary>
        /// Both members are required varints under tags 1 and 2, so a zero index or a zero score is
        /// still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"team_index", DataFormat = DataFormat.TwosComplement)]
        public uint team_index
        {
            get { return _teamIndex; }
            set { _teamIndex = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
