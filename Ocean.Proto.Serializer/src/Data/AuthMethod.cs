/*
 * Wraps the AuthMethod.Method enum in a protobuf contract class that keeps only an extension slot,
 * which holds unrecognised fields so they can be written back out.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class AuthMethod : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Method {
            USERNAME = 1,
            TELEGRAM = 2,
            EMAIL = 3,
            GOOGLE = 4,
            VK = 5,
            YANDEX = 6
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
