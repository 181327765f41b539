/*
 * Checks rules of the Ocean.Proto serializer on hand-built protobuf bytes and small values: an
 * enum value outside its type is refused both ways, unknown fields are kept and written back,
 * packed and unpacked repeated fields read alike, and a derived message type is refused.
 */
using System;
using System.IO;
using System.Linq;
using Ocean.Proto;
using ProtoBuf;
using Xunit;

namespace Ocean.Tests.Protocol
{
    public class SerializerRulesTests
    {
        static readonly Ocean.Proto.Serializer Model = new Ocean.Proto.Serializer();

        /// <summary>
        /// A derived type with nothing of its own, used to show that a list element whose runtime
        /// type is not the declared one is refused.
        /// </summary>
        class SubPurchase : BuyItem.Purchase { }

        static byte[] Bytes(object value)
        {
            var ms = new MemoryStream();
            Model.Serialize(ms, value);
            return ms.ToArray();
        }

        /// <summary>
        /// Deserializes the bytes as a new T; the null passes no existing instance to fill.
        /// </summary>
        static T Read<T>(params byte[] bytes) => (T)Model.Deserialize(new MemoryStream(bytes), null, typeof(T));

        [Fact]
        public void AnEnumValueWithNoMemberIsRefusedOnWriteAndOnRead()
        {
            Assert.ThrowsAny<ProtoException>(() => Bytes(new ArenaState { state = (ArenaState.State)99 }));
            // field 1, varint 99
            Assert.ThrowsAny<ProtoException>(() => Read<ArenaState>(0x08, 99));
        }

        [Fact]
        public void UnknownFieldsAreKeptAndWrittenBack()
        {
            // field 1 = 5, then an unknown field 15 = 42
            var read = Read<BuyResult>(0x08, 0x05, 0x78, 0x2A);
            Assert.Equal(new uint[] { 5 }, read.transient_id);
            // Written back, the unknown field 15 still follows field 1 byte for byte, so it was
            // kept rather than dropped.
            Assert.Equal(new byte[] { 0x08, 0x05, 0x78, 0x2A }, Bytes(read));
        }

        [Fact]
        public void APackedRepeatedFieldIsReadAsWellAsAnUnpackedOne()
        {
            // 0x0A is field 1 with the length-delimited wire type, then length 2, then varints 5
            // and 7; the line below gives field 1 as a plain varint twice.
            var packed = Read<BuyResult>(0x0A, 0x02, 0x05, 0x07);
            var unpacked = Read<BuyResult>(0x08, 0x05, 0x08, 0x07);
            Assert.Equal(new uint[] { 5, 7 }, packed.transient_id);
            Assert.Equal(new uint[] { 5, 7 }, unpacked.transient_id);
        }

        [Fact]
        public void ASubclassIsRefused()
        {
            var buy = new BuyItem();
            buy.items.Add(new SubPurchase());
            Assert.ThrowsAny<InvalidOperationException>(() => Bytes(buy));
        }
    }
}
