/*
 * Reports the stage of an in-app purchase as one required Status value in field 1, written as a
 * varint of the enum number. Status runs from 1 to 15. It covers platform validation; granting the
 * purchase to the profile, inventory or resources; completion; and the purchase outcomes
 * succeeded, failed, cancelled, pending, restored and timeout.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"IAPProgress")]
    [Serializable]
    public class IAPProgress : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 212)]
            OPCODE = 212,
        }

        /// <summary>
        /// Numbering starts at 1, so default(Status) is 0, which names no member. A new IAPProgress
        /// holds that 0 until status is assigned.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            /// <summary>
            /// These values are wire numbers, so renumbering any member changes what peers read; a
            /// new stage has to take a fresh number.
            /// </summary>
            [ProtoEnum(Name = @"STATUS_IN_PROGRESS", Value = 1)]
            STATUS_IN_PROGRESS = 1,
            [ProtoEnum(Name = @"STATUS_VALIDATING_PLATFORM_PURCHASE", Value = 2)]
            STATUS_VALIDATING_PLATFORM_PURCHASE = 2,
            [ProtoEnum(Name = @"STATUS_VALIDATION_SUCCESS", Value = 3)]
            STATUS_VALIDATION_SUCCESS = 3,
            [ProtoEnum(Name = @"STATUS_VALIDATION_ERROR", Value = 4)]
            STATUS_VALIDATION_ERROR = 4,
            [ProtoEnum(Name = @"STATUS_UNKNOWN_ITEM", Value = 5)]
            STATUS_UNKNOWN_ITEM = 5,
            [ProtoEnum(Name = @"STATUS_ADDING_TO_PROFILE", Value = 6)]
            STATUS_ADDING_TO_PROFILE = 6,
            [ProtoEnum(Name = @"STATUS_ADDING_TO_INVENTORY", Value = 7)]
            STATUS_ADDING_TO_INVENTORY = 7,
            [ProtoEnum(Name = @"STATUS_ADDING_TO_RESOURCES", Value = 8)]
            STATUS_ADDING_TO_RESOURCES = 8,
            [ProtoEnum(Name = @"STATUS_COMPLETE", Value = 9)]
            STATUS_COMPLETE = 9,
            [ProtoEnum(Name = @"STATUS_PURCHASE_SUCCEEDED", Value = 10)]
            STATUS_PURCHASE_SUCCEEDED = 10,
            [ProtoEnum(Name = @"STATUS_PURCHASE_FAILED", Value = 11)]
            STATUS_PURCHASE_FAILED = 11,
            [ProtoEnum(Name = @"STATUS_PURCHASE_CANCELLED", Value = 12)]
            STATUS_PURCHASE_CANCELLED = 12,
            [ProtoEnum(Name = @"STATUS_PURCHASE_PENDING", Value = 13)]
            STATUS_PURCHASE_PENDING = 13,
            [ProtoEnum(Name = @"STATUS_PURCHASE_RESTORED", Value = 14)]
            STATUS_PURCHASE_RESTORED = 14,
            [ProtoEnum(Name = @"STATUS_PURCHASE_TIMEOUT", Value = 15)]
            STATUS_PURCHASE_TIMEOUT = 15,
        }

        private IAPProgress.Status _status;

        /// <summary>
        /// Required, so the value is written even when it is 0. STATUS_COMPLETE, for example, goes
        /// out as the varint 9.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public IAPProgress.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
