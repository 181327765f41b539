/*
 * Nests the BundleDistribution.Type enum in a protobuf contract class that carries no data of its
 * own, only an extension slot created on demand by GetExtensionObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class BundleDistribution : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Type {
            BUNDLE_DIST_MAIN_ASSETS = 1,
            BUNDLE_DIST_FIXED_ASSETS = 2
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
