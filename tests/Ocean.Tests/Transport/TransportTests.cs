/*
 * Drives a client and a server RTC through the Link relay to check delivery: the Base channel
 * orders and completes messages under loss, the Stream channel discards late and repeated
 * datagrams, chunked LargePackets and bundles are rebuilt, listeners may leave mid-dispatch,
 * custom-encoded updates decode, frame ids agree, silence times out, altered datagrams vanish and
 * SessionEnded moves the state. Each test builds its own Link, which pumps both ends on the test
 * thread, so nothing moves between Pump calls. Relay filters inject loss, repeats or reordering,
 * and seeded Random keeps those runs repeatable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ocean.Proto;
using Xunit;
using Semantic = Ocean.Proto.Channel.Semantic;

namespace Ocean.Tests.Transport
{
    public class TransportTests
    {
        /// <summary>
        /// A DebugMessage carrying its index as text, so arrival order can be compared as strings.
        /// </summary>
        static DebugMessage Msg(int i) => new DebugMessage { message = i.ToString() };

        /// <summary>
        /// Serializes with the sending RTC's own serializer, giving the bytes a BundledMessage or
        /// LargePacket carries as nested data.
        /// </summary>
        static byte[] Encode<T>(RTC rtc, T message)
        {
            var stream = new MemoryStream();
            rtc.ProtobufSerialize(stream, message);
            return stream.ToArray();
        }

        [Fact]
        public void ReliableChannelDeliversEachMessageOnceInOrderDespiteLossAndRepeats()
        {
            using var link = new Link();
            var random = new Random(7);
            // About a fifth of datagrams are dropped and, of the rest, about a fifth are sent
            // twice; the filter is set on both directions, so the server's replies are lost as
            // well.
            Func<byte[], IEnumerable<byte[]>> lossy = d => random.Next(10) < 2 ? new byte[0][] : random.Next(10) < 2 ? new[] { d, d } : new[] { d };
            link.ToClient = lossy;
            link.ToServer = lossy;
            var got = new List<string>();
            link.Server.AddListener<DebugMessage>(m => got.Add(m.message));

            for (int i = 0; i < 40; ++i)
            {
                link.Client.Send(Msg(i), Semantic.Base);
                link.Pump();
            }

            // Waiting for Unconfirmed to reach zero as well means the client has had every message
            // confirmed; 15 seconds leaves room for repeated resends under loss.
            Assert.True(link.Until(() => got.Count >= 40 && link.Client.Unconfirmed == 0, 15000));
            // Extra pumping lets any late duplicate arrive, so a repeat delivered after the count
            // reached 40 would still break the comparison.
            link.PumpFor(100);
            Assert.Equal(Enumerable.Range(0, 40).Select(i => i.ToString()), got);
        }

        [Fact]
        public void UnreliableChannelDropsStaleAndRepeatedPackets()
        {
            using var link = new Link();
            link.Establish();
            byte[] held = null;
            int count = 0;
            // Every third packet is held back until a newer one has passed; every packet is sent twice.
            link.ToClient = d =>
            {
                // Datagrams of other channels pass unchanged and do not advance count.
                if (Link.ChannelOf(d) != Semantic.Stream)
                    return new[] { d };
                // Stream datagrams 1, 4, 7 and 10 are held; each comes out after two copies of its
                // successor, e.g. 1 after 2, 2. So the expected list keeps one copy of each passed
                // message and drops every held one as older.
                if (count++ % 3 == 1)
                {
                    held = d;
                    return new byte[0][];
                }
                var pass = new List<byte[]> { d, d };
                if (held != null)
                    pass.Add(held);
                held = null;
                return pass;
            };
            var got = new List<string>();
            link.Client.AddListener<DebugMessage>(m => got.Add(m.message));

            for (int i = 0; i < 12; ++i)
            {
                link.Server.Send(Msg(i), Semantic.Stream);
                link.Pump();
            }
            link.PumpFor(100);

            Assert.Equal(new[] { "0", "2", "3", "5", "6", "8", "9", "11" }, got);
        }

        [Fact]
        public void MessageLargerThanADatagramArrivesWhole()
        {
            using var link = new Link();
            var random = new Random(3);
            // Only the server-to-client direction is lossy, so the Base channel has to recover
            // lost chunks for the payload to complete.
            link.ToClient = d => random.Next(10) < 2 ? new byte[0][] : new[] { d };
            var payload = new byte[5000];
            random.NextBytes(payload);
            byte[] got = null;
            link.Client.AddListener<DebugPing>(m => got = m.payload);

            var data = Encode(link.Server, new DebugPing { payload = payload });
            // The encoded DebugPing is cut into chunks of LARGE_PACKET_CHUNK_SIZE; remaining
            // counts the bytes still to follow, so the last chunk carries 0, and only the first
            // names the opcode of the message to rebuild.
            int chunk = (int)Constants.LARGE_PACKET_CHUNK_SIZE;
            for (int offset = 0; offset < data.Length; offset += chunk)
            {
                int length = Math.Min(chunk, data.Length - offset);
                var part = new LargePacket { remaining = (uint)(data.Length - offset - length), nested_data = data.Skip(offset).Take(length).ToArray() };
                if (offset == 0)
                    part.nested_opcode = RTC.Opcodes[typeof(DebugPing)];
                link.Server.Send(part, Semantic.Base);
            }

            Assert.True(link.Until(() => got != null));
            Assert.Equal(payload, got);
        }

        [Fact]
        public void BundleIsSplitIntoItsMessages()
        {
            using var link = new Link();
            var got = new List<string>();
            link.Client.AddListener<DebugMessage>(m => got.Add(m.message));
            var bundle = new MessageBundle();
            foreach (var i in new[] { 1, 2, 3 })
                bundle.messages.Add(new BundledMessage { opcode = RTC.Opcodes[typeof(DebugMessage)], Data = Encode(link.Server, Msg(i)) });

            link.Server.Send(bundle, Semantic.Base);

            Assert.True(link.Until(() => got.Count == 3));
            Assert.Equal(new[] { "1", "2", "3" }, got);
        }

        /// <summary>
        /// A listener that leaves while its own message is dispatched, by target as a closing
        /// screen does or by its delegate, lets the listeners after it get that message.
        /// </summary>
        [Fact]
        public void ListenersLeavingDuringDispatchSkipNoneAfterThem()
        {
            using var link = new Link();
            var got = new List<string>();
            var leaver = new Leaver { Rtc = link.Client, Got = got };
            RTC.OnMessageDelegate<DebugMessage> once = null;
            // once is declared before it is assigned, so the lambda can pass its own delegate to
            // RemoveListener.
            once = m => { got.Add("once " + m.message); link.Client.RemoveListener(once); };
            // Registration order is leaver, once, then a permanent listener: message 1 must reach
            // all three although the first two remove themselves while handling it, and message 2
            // only the last.
            link.Client.AddListener<DebugMessage>(leaver.On);
            link.Client.AddListener(once);
            link.Client.AddListener<DebugMessage>(m => got.Add("every " + m.message));

            link.Server.Send(Msg(1), Semantic.Base);
            link.Server.Send(Msg(2), Semantic.Base);

            Assert.True(link.Until(() => got.Contains("every 2")));
            Assert.Equal(new[] { "leaver 1", "once 1", "every 1", "every 2" }, got);
        }

        sealed class Leaver
        {
            public RTC Rtc;
            public List<string> Got;

            public void On(DebugMessage m)
            {
                Got.Add("leaver " + m.message);
                Rtc.RemoveListenersForTarget(this);
            }
        }

        [Fact]
        public void CustomEncodedShipPhysUpdateIsDecoded()
        {
            using var link = new Link();
            link.Establish();
            custom_proto.ShipPhysUpdate got = null;
            link.Client.AddListener<custom_proto.ShipPhysUpdate>(m => got = m);
            var sent = new custom_proto.ShipPhysUpdate
            {
                object_id = 7, position = new Vector3 { x = 1, y = 2, z = 3 }, orientation = 0.5f,
                velocity = new custom_proto.ShipPhysUpdate.PolarVelocity { direction = 1.5f, magnitude = 4 },
                turret_orientation = 2, turret_pitch = 0.25f,
            };

            // RawSend skips protobuf: the opcode and the type's own encode() bytes go out as they
            // are, and the receiver must choose the custom decoder by opcode.
            link.Server.RawSend(RTC.Opcodes[typeof(custom_proto.ShipPhysUpdate)], sent.encode(), Semantic.Stream);

            Assert.True(link.Until(() => got != null));
            // angular_velocity was never set, so it must come back null.
            Assert.Equal((7u, 1f, 2f, 3f, 0.5f, 1.5f, 4f, (float?)null, 2f, 0.25f),
                (got.object_id, got.position.x, got.position.y, got.position.z, got.orientation,
                 got.velocity.Value.direction, got.velocity.Value.magnitude, got.angular_velocity, got.turret_orientation, got.turret_pitch));
        }

        [Fact]
        public void TimeSyncBecomesReadyAndFrameIdsAgree()
        {
            using var link = new Link();
            // Time sync progresses while the link is pumped; Establish is not called first.
            Assert.True(link.Until(() => link.Client.TimeSync.Ready));
            Self self = null;
            link.Client.AddListener<Self>(m => self = m);
            link.Server.Send(new Self { client_id = 1, clock_offset = 0 }, Semantic.Base);
            Assert.True(link.Until(() => self != null));
            // The client restarts its unreliable channels at its own frame on Self; a frame later
            // the server's frames are past it whatever the sync error.
            link.PumpFor(40);

            Frame? frame = null;
            // The two-argument listener also receives the Frame the message was stamped with.
            link.Client.AddListener<DebugMessage>((m, f) => frame = f);
            // Reading the server's frame before and after the send brackets the id the message
            // must carry.
            uint before = link.Server.FrameId();
            link.Server.Send(Msg(0), Semantic.Stream);
            uint after = link.Server.FrameId();

            Assert.True(link.Until(() => frame != null));
            Assert.InRange(frame.Value.Id, before, after);
            // Casting the unsigned difference to int turns a client one frame behind into -1
            // rather than a huge value.
            Assert.InRange((int)(link.Client.FrameId() - link.Server.FrameId()), -1, 1);
        }

        [Fact]
        public void SilencePastTheTimeoutTimesOut()
        {
            using var link = new Link();
            link.Establish();
            var changes = new List<(RTC.ConnState, RTC.ConnState, RTC.ConnEvent)>();
            link.Client.StateChanged += (rtc, from, to, cause) => changes.Add((from, to, cause));

            // The server falls silent; moving the client's clock origin back lets the timeout pass at once.
            link.Client.Update();
            // The shift is the timeout plus one second, so the next Update is past the limit
            // rather than at it.
            link.Client.RTT.ApplyOffset(TimeSpan.FromSeconds(-(int)Constants.CONNECTION_TIMEOUT_SECONDS - 1));
            link.Client.Update();

            Assert.Equal(new[] { (RTC.ConnState.Established, RTC.ConnState.TimedOut, RTC.ConnEvent.Timeout) }, changes);
        }

        [Fact]
        public void TamperedPacketIsDropped()
        {
            using var link = new Link();
            link.Establish();
            bool tamper = true;
            link.ToClient = d =>
            {
                if (tamper && Link.ChannelOf(d) == Semantic.Stream)
                    d[12] ^= 0x40;
                return new[] { d };
            };
            var got = new List<string>();
            link.Client.AddListener<DebugMessage>(m => got.Add(m.message));

            link.Server.Send(Msg(1), Semantic.Stream);
            link.PumpFor(100);
            // Pumping before tampering stops ensures message 1 went through the filter altered.
            tamper = false;
            link.Server.Send(Msg(2), Semantic.Stream);

            Assert.True(link.Until(() => got.Count > 0));
            link.PumpFor(50);
            Assert.Equal(new[] { "2" }, got);
        }

        [Fact]
        public void SessionEndedMovesTheState()
        {
            using var link = new Link();
            link.Establish();
            RTC.ConnState? seenByListener = null;
            // The listener records the state at dispatch, showing it has already moved before
            // listeners run.
            link.Client.AddListener<SessionEnded>(m => seenByListener = link.Client.State);

            link.Server.Send(new SessionEnded { reason = SessionEnded.Reason.Ended }, Semantic.Base);

            Assert.True(link.Until(() => seenByListener != null));
            Assert.Equal(RTC.ConnState.SessionEnded, seenByListener);
            Assert.Equal(RTC.ConnState.SessionEnded, link.Client.State);
        }
    }
}
