/*
 * Starts a purchase request that names the store provider in a required field. Unknown fields read
 * with it are kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"InAppPurchase")]
    [Serializable]
    public class InAppPurchase : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 121)]
            OPCODE = 121,
        }

        /// <summary>
        /// PROVIDER_PC is 0, so a new InAppPurchase names the PC provider until provider is set.
        /// </summary>
        [ProtoContract(Name = @"Provider")]
        public enum Provider
        {
            [ProtoEnum(Name = @"PROVIDER_PC", Value = 0)]
            PROVIDER_PC = 0,
            [ProtoEnum(Name = @"PROVIDER_GOOGLE", Value = 1)]
            PROVIDER_GOOGLE = 1,
            [ProtoEnum(Name = @"PROVIDER_APPLE", Value = 2)]
            PROVIDER_APPLE = 2,
        }

        private InAppPurchase.Provider _provider;

        /// <summary>
        /// The field number is 2, not 1, and number 1 is not used by this class. Changing 2 would
        /// break reading by any peer that uses it.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"provider", DataFormat = DataFormat.TwosComplement)]
        public InAppPurchase.Provider provider
        {
            get { return _provider; }
            set { _provider = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
