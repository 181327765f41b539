using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ReliableHeader")]
    [Serializable]
    public class ReliableHeader : IExtensible
    {
        private uint _ackBase;
        private uint _ackWindow;

        /// <summary>
        /// Both fields are fixed32, so the header always has the same size: one tag byte plus four
        /// value bytes each, ten bytes before any extensions.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ackBase", DataFormat = DataFormat.FixedSize)]
        public uint ackBase
        {
            get { return _ackBase; }
            set { _ackBase = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"ackWindow", DataFormat = DataFormat.FixedSize)]
        public uint ackWindow
        {
            get { return _ackWindow; }
            set { _ackWindow = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
