/*
 * A protobuf contract class that nests the BoxContent.Type enum; its one field is filled on demand
 * with extension data so unrecognised fields round-trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class BoxContent : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Type {
            HEROES = 1,
            ITEMS = 2
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
