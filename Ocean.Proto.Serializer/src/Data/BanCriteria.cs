/*
 * Defines the BanCriteria.Criteria enum inside a protobuf contract class, which has no fields of
 * its own beyond an extension slot that stores unknown wire data.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class BanCriteria : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Criteria {
            BY_IP = 1,
            BY_GFR_CRASH_REPORT = 2,
            BY_COLOR_SEQUENCE = 3,
            BY_COLOR_INTERVALS = 4,
            BY_COMPUTER_ID = 5
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
