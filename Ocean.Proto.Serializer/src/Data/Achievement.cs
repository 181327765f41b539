/*
 * Holds the Achievement.Group enum inside a protobuf contract class whose only state is an
 * extension slot, so unknown fields read from the wire survive a rewrite.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class Achievement : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Group {
            NONE = 1,
            TAG_EXPLORER = 2,
            TAG_WEALTHY = 3
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
