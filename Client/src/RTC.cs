/*
 * Runs one UDP session to a server: it tracks connection state, frames outgoing messages per
 * channel, and decodes incoming datagrams into typed messages for registered listeners. At type
 * initialization it scans the Ocean.Proto types and builds the opcode registry, MessageTypes, and
 * its reverse map, Opcodes. Update drives everything in a fixed order: check for timeout, start
 * any pending connect, drain the socket, update the channels and TimeSync, then flush the send
 * queue. A received datagram goes through HandleMessage (session and channel checks) to the
 * channel's Receive. DispatchReceived decodes a payload by opcode and routes it to TimeSync,
 * large-packet reassembly, bundle unpacking or the listeners. In multi-threaded mode, sends and
 * dispatches pass through the two ring buffers and are drained by Update and RunDispatch; in
 * single-threaded mode they happen at once on the calling thread.
 */
using Common;
using background_thread;
using DisruptorUnity3d;
using Ocean.Proto;
using Org.BouncyCastle.Crypto.Engines;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

public partial class RTC {
    public delegate void OnMessageDelegate<MessageType>(MessageType msg);
    public delegate void OnMessageFrameDelegate<MessageType>(MessageType msg, Frame? frame);
    /// <summary>
    /// Common shape stored in m_listeners. The generic AddListener overloads wrap typed delegates
    /// into it and cast the object back to the message type. frame is null for messages from
    /// reliable channels, because DispatchMessage only builds a Frame for unreliable ones.
    /// </summary>
    public delegate void OnTypelessMessageDelegate(object msg, Frame? frame);
    public delegate void StateChangedEvent(RTC rtc, ConnState from, ConnState to, ConnEvent cause);

    /// <summary>
    /// Inputs to Transition. ReceiveMessage raises ReceiveFirst for the first datagram while
    /// Connecting, UpdateConnectionStatus raises Timeout, and opcode 164 raises SessionEnded.
    /// </summary>
    public enum ConnEvent {
        Connect,
        Timeout,
        ReceiveFirst,
        SessionEnded,
    }

    /// <summary>
    /// Stored as an int in m_state so it can be swapped with Interlocked. Only Connecting and
    /// Established count as open in AreChannelsOpen.
    /// </summary>
    public enum ConnState {
        Created,
        Connecting,
        Established,
        TimedOut,
        SessionEnded,
    }

    /// <summary>
    /// Registry entry for one opcode. For CUSTOM, type is the custom_proto class of the same name
    /// rather than the Ocean.Proto one, and Extract instantiates that class.
    /// </summary>
    public struct MessageMetaData {
        public enum Encoding {
            PROTOBUF,
            CUSTOM,
        }
        public Type type;
        public Encoding encoding;
    }

    /// <summary>
    /// Raised for every dispatched message, of any type, before the per-type listeners run.
    /// </summary>
    public event Action<object, Frame?> OnMessage;
    public event StateChangedEvent StateChanged;

    /// <summary>
    /// Datagrams shorter than this are dropped in HandleMessage before any field is read; the
    /// header read there covers the first 8 bytes.
    /// </summary>
    private const int MIN_PACKET_SIZE = 14;
    public static readonly Dictionary<UInt16, MessageMetaData> MessageTypes = MakeMessageMetaData();
    /// <summary>
    /// Reverse of MessageTypes, used to pick the opcode for an outgoing message by its static type
    /// T. For CUSTOM entries the key is the custom_proto type.
    /// </summary>
    public static readonly Dictionary<Type, ushort> Opcodes = MakeOpcodes();
    /// <summary>
    /// Holds a connect request made by BeginConnect in multi-threaded mode until the next Update
    /// takes it. A newer request replaces one that has not yet been taken.
    /// </summary>
    private class ConnectParams {
        public uint SessionID;
        public byte[] ClientSecret;
        public byte[] ServerSecret;
        public System.Net.IPEndPoint IPEndPoint;
        public bool SendHello = false;
    }
    /// <summary>
    /// Progress of the single large packet being reassembled: Rx is the byte count already copied
    /// into m_largePacketData, and Remaining is the count still expected.
    /// </summary>
    private struct LargePacketState {
        public ushort Opcode;
        public uint Rx;
        public uint Remaining;
    }
    /// <summary>
    /// Shared receive buffer reused for every datagram. HandleMessage and the channel work on it in
    /// place, so its contents hold only until the next Receive.
    /// </summary>
    private byte[] m_buf = new byte[1500];

    // Socket-related members.
    private Channel[] m_channels;
    /// <summary>
    /// Outgoing messages go to m_endpoint, which ResetSocket derives from m_endpointv4.
    /// </summary>
    private IPEndPoint m_endpoint;
    private IPEndPoint m_endpointv4;
    private Socket m_socket; // non-null after ResetSocket
    /// <summary>
    /// Incoming datagrams whose first four bytes differ from this value are dropped. It is also
    /// passed with every outgoing message.
    /// </summary>
    private volatile uint m_sessionId;

    // Listener related members.
    private Dictionary<Type, List<KeyValuePair<object, OnTypelessMessageDelegate>>> m_listeners;
    /// <summary>
    /// Cursor over the listener list that Dispatch is walking. AddListener and RemoveListener
    /// adjust m_dispMax and m_dispIx when they change that same list, so callbacks can subscribe or
    /// unsubscribe mid-dispatch without skipping or repeating entries.
    /// </summary>
    private List<KeyValuePair<object, OnTypelessMessageDelegate>> m_dispIter;
    private Int32 m_dispIx, m_dispMax;

    // Connection state.
    private Int64 m_instanceCreatedAt;
    /// <summary>
    /// RTT.Now at the last datagram of at least MIN_PACKET_SIZE bytes. It is read and written
    /// through Interlocked.
    /// </summary>
    private Int64 m_lastReceived;
    private ConnectParams m_connectParams;
    /// <summary>
    /// null means no reassembly is in progress; HandleLargePacket uses this to tell a header
    /// segment from a continuation.
    /// </summary>
    private LargePacketState? m_largePacketState;
    private volatile int m_state;
    /// <summary>
    /// Queues for multi-threaded mode, each with 1024 slots. Enqueue fills m_sendQueue and Update
    /// drains it; DispatchMessage fills m_recvQueue and RunDispatch drains it.
    /// </summary>
    private RingBuffer<SendJob> m_sendQueue = new RingBuffer<SendJob>(1024);
    private RingBuffer<DispatchJob> m_recvQueue = new RingBuffer<DispatchJob>(1024);
    private Ocean.Proto.Serializer m_model = new Ocean.Proto.Serializer();
    public PacketCounters Counters = new PacketCounters();
    /// <summary>
    /// Reassembly buffer of 262,144 bytes. A large packet whose announced total exceeds it is
    /// rejected at its header.
    /// </summary>
    private byte[] m_largePacketData = new byte[256 * 1024];
    /// <summary>
    /// Held by Transition so that reading State and calling SetState happen as one step.
    /// </summary>
    private readonly System.Object m_stateLock = new System.Object();

    /// <summary>
    /// Multi-threaded mode refuses Send and defers connects and sends to Update. Single-threaded
    /// mode refuses Enqueue and acts at once.
    /// </summary>
    public RTC(bool multiThreaded) {
        IsMultiThreaded = multiThreaded;
        Initialize();
    }

    /// <summary>
    /// Uses a caller-supplied socket and is always single-threaded. m_socket is assigned before
    /// Initialize, which leaves it alone.
    /// </summary>
    public RTC(Socket sharedSocket) {
        IsMultiThreaded = false;
        m_socket = sharedSocket;
        Initialize();
    }

    public void ProtobufSerialize<TMessage>(Stream stream, TMessage message)
    {
        m_model.Serialize(stream, message);
    }

    public Socket Socket {
        get { return m_socket; }
    }

    public IPEndPoint EndPoint {
        get { return m_endpoint; }
    }

    public uint SessionID {
        get { return m_sessionId; }
    }

    /// <summary>
    /// ChaCha engines with 8 rounds, created in Initialize; NonceBuf is an 8-byte array.
    /// </summary>
    internal ChaChaEngine SendCrypto { get; private set; }
    internal ChaChaEngine RecvCrypto { get; private set; }
    internal byte[] NonceBuf { get; private set; }
    public RTT RTT {
        get; private set;
    }
    public StatSampler RXBps {
        get; private set;
    }
    public StatSampler TXBps {
        get; private set;
    }
    public bool NoTimeout {
        get;
        set;
    }
    public long ConnectionLocalClock {
        get { return RTT.Now; }
    }

    public long InstanceLocalClock {
        get { return ConnectionClockToInstanceClock(RTT.Now); }
    }

    /// <summary>
    /// Example: with an accumulated offset of 2,000,000 µs, connection time 5,000,000 becomes
    /// instance time 3,000,000. InstanceClockToConnectionClock does the reverse.
    /// </summary>
    public long ConnectionClockToInstanceClock(long microseconds) {
        return microseconds - Interlocked.Read(ref m_instanceCreatedAt);
    }

    public long InstanceClockToConnectionClock(long microseconds) {
        return microseconds + Interlocked.Read(ref m_instanceCreatedAt);
    }

    /// <summary>
    /// Frames are spaced 33,333 µs apart on the instance clock, about 30 per second. For example,
    /// frame 90 maps to 2,999,970 µs, which is shifted to connection time and turned into a
    /// SyncedTime. The product is computed as a long, so large ids do not overflow.
    /// </summary>
    public Frame MakeFrame(uint frame) {
        long localtime = frame * 33333L;
        long remotetime = InstanceClockToConnectionClock(localtime);
        SyncedTime synced = SyncedTime.FromRemoteClock(remotetime, this);
        Frame f = new Frame {
            Id = frame,
            Time = synced
        };

        return f;
    }

    /// <summary>
    /// Reverse of MakeFrame's spacing. The instance clock is mapped through TimeSync.LocalToRemote
    /// and divided with truncation, so a remote time of 1,000,000 µs gives frame 30.
    /// </summary>
    public uint FrameId() {
        return (uint)(TimeSync.LocalToRemote(InstanceLocalClock) / 33333L);
    }

    /// <summary>
    /// Reads the clock twice, once inside FrameId and once for frameFixedNow, so the two may differ
    /// slightly. Only the second reading is published to the static SyncedTime.FrameFixedNow.
    /// </summary>
    internal void UpdateTime(out Frame currentUpdateFrame, out long frameFixedNow)
    {
        var frameId = FrameId();
        currentUpdateFrame = MakeFrame(frameId);
        frameFixedNow = RTT.Now;
        SyncedTime.FrameFixedNow = SyncedTime.FromRemoteClock(TimeSync.LocalToRemote(frameFixedNow), this);
    }

    /// <summary>
    /// Incremented by SetInstanceCreatedAt for each Self message.
    /// </summary>
    public uint InstanceCounter {
        get; private set;
    }

    public TimeSync TimeSync {
        get; private set;
    }

    /// <summary>
    /// Microseconds scaled to seconds: a gap of 2,500,000 µs reads as 2.5.
    /// </summary>
    public float TimeSinceLastPacket
    {
        get { return (RTT.Now - Interlocked.Read(ref m_lastReceived)) * 1e-6f; }
    }

    /// <summary>
    /// Runs from both constructors before any traffic. It builds the listener lists, sizes
    /// m_channels to the number of Channel.Semantic values (its elements start null), resets the
    /// clock offset, and creates RTT, TimeSync and the samplers.
    /// </summary>
    private void Initialize() {
        Trace.TraceInformation("Running networking in " + (IsMultiThreaded ? "background" : "main") + " thread");

        m_listeners = new Dictionary<Type, List<KeyValuePair<System.Object, OnTypelessMessageDelegate>>>();
        foreach (var msgtype in MessageTypes)
            m_listeners[msgtype.Value.type] = new List<KeyValuePair<System.Object, OnTypelessMessageDelegate>>();

        SendCrypto = new ChaChaEngine(8);
        RecvCrypto = new ChaChaEngine(8);
        NonceBuf = new byte[8];

        var channels = Enum.GetValues(typeof (Ocean.Proto.Channel.Semantic));
        m_channels = new Channel[channels.Length];
        RTT = new RTT();

        m_instanceCreatedAt = 0;

        TimeSync = new TimeSync(this);

        NoTimeout = false;

        // The samplers read RTT.Now as their start time, so RTT must be created first.
        RXBps = new StatSampler(1000000, 1e6f, 5, RTT.Now);
        TXBps = new StatSampler(1000000, 1e6f, 5, RTT.Now);
    }

    /// <summary>
    /// Creates a new UDP socket for the address family of the resolved endpoint. ResolveNAT64
    /// returns its argument unchanged, so m_endpoint becomes m_endpointv4. The method returns true,
    /// which ReceiveMessage relies on to treat a Shutdown error as recoverable.
    /// </summary>
    public virtual bool ResetSocket() {
        m_endpoint = ResolveNAT64(m_endpointv4);
        m_socket = new Socket(m_endpoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        return true;
    }

    /// <summary>
    /// Static initializers run in textual order, so MessageTypes is normally built by now; the ??
    /// rebuilds the map if it is still null. If two opcodes map to one type, the later entry wins.
    /// </summary>
    private static Dictionary<Type, ushort> MakeOpcodes() {
        Dictionary<Type, ushort> result = new Dictionary<Type, ushort>();
        foreach (var pair in (MessageTypes ?? MakeMessageMetaData())) {
            result[pair.Value.type] = pair.Key;
        }

        return result;
    }

    /// <summary>
    /// Registers each type in the Ocean.Proto namespace of the assembly holding Hello that has a
    /// nested enum Opcode with exactly one member named OPCODE, keyed by that member's value. An
    /// optional nested enum Encoding with a single TYPE member selects protobuf (0) or custom (1).
    /// A type failing any check is logged and skipped, and a repeated opcode overwrites the earlier
    /// entry.
    /// </summary>
    private static Dictionary<ushort, MessageMetaData> MakeMessageMetaData() {
        Dictionary<ushort, MessageMetaData> result = new Dictionary<ushort, MessageMetaData>();
        var assembly = Assembly.GetAssembly(typeof(Ocean.Proto.Hello));
        foreach (var assemblyType in assembly.GetTypes()) {
            var type = assemblyType;
            if (type == null || type.Namespace != "Ocean.Proto")
                continue;
            Type opcode_type = type.GetNestedType("Opcode");
            if (opcode_type == null || !opcode_type.IsEnum)
                continue;
            Array opcode_values = Enum.GetValues(opcode_type);
            if (opcode_values.Length != 1) {
                Trace.TraceError("Opcode enum of message \"" + opcode_type.Name + "\" doesn't have exactly 1 member");
                continue;
            }
            string opcode_entryname = Enum.GetName(opcode_type, opcode_values.GetValue(0));
            if (opcode_entryname != "OPCODE") {
                Trace.TraceError("Opcode enum of message \"" + opcode_type.Name + "\" doesn't have OPCODE member");
                continue;
            }
            // Converts the boxed enum value to its underlying numeric type, then to int; the
            // ushort cast keeps the low 16 bits as the registry key.
            ushort opcode = (ushort)(int)Convert.ChangeType(opcode_values.GetValue(0), Enum.GetUnderlyingType(opcode_type));

            var encoding = MessageMetaData.Encoding.PROTOBUF;

            Type encoding_type = type.GetNestedType("Encoding");
            if (encoding_type != null && encoding_type.IsEnum) {
                Array encoding_values = Enum.GetValues(encoding_type);
                if (encoding_values.Length != 1) {
                    Trace.TraceError("Encoding enum of message \"" + opcode_type.Name + "\" doesn't have exactly 1 member");
                    continue;
                }
                string encoding_entryname = Enum.GetName(encoding_type, encoding_values.GetValue(0));
                if (encoding_entryname != "TYPE") {
                    Trace.TraceError("Encoding enum of message \"" + opcode_type.Name + "\" doesn't have TYPE member");
                    continue;
                }
                int enc = (int)Convert.ChangeType(encoding_values.GetValue(0), Enum.GetUnderlyingType(encoding_type));
                if (enc == 0) {
                    // protobuf
                    encoding = MessageMetaData.Encoding.PROTOBUF;
                } else if (enc == 1) {
                    // custom
                    encoding = MessageMetaData.Encoding.CUSTOM;
                    // A custom-encoded message is registered under the class of the same simple
                    // name in the custom_proto namespace, looked up in the assembly holding
                    // custom_proto.Message.
                    var custom_proto_assembly = Assembly.GetAssembly(typeof(custom_proto.Message));
                    Type custom_proto_type = custom_proto_assembly.GetType("custom_proto." + type.Name);
                    if (custom_proto_type == null) {
                        Trace.TraceError("Custom protocol type of message \"" + type.Name + "\" not found");
                        continue;
                    }
                    type = custom_proto_type;
                } else {
                    Trace.TraceError("unrecognised encoding on \"" + opcode_type.Name + "\"");
                    continue;
                }
            }
            result[opcode] = new MessageMetaData() {
                type = type,
                encoding = encoding
            };

        }
        return result;
    }

    public void CheckTimeConsistency() {
    }

    private static IPEndPoint ResolveNAT64(IPEndPoint endpoint) {
        return endpoint;
    }

    /// <summary>
    /// Handles at most one datagram per call and returns true only when one was read and passed on,
    /// so Update's loop stops once the socket has nothing queued. ENOTCONN and Shutdown errors
    /// reset the socket and return false. Any other SocketException propagates to Update.
    /// </summary>
    protected virtual bool ReceiveMessage(ref EndPoint ep) {
        try {
            if (m_socket.Available == 0)
                return false;

            // Reads into the shared m_buf, up to its 1500 bytes.
            int recv = m_socket.Receive(m_buf, 0, 1500, SocketFlags.None);
            if (recv == 0)
                return false;

            // The state moves to Established before HandleMessage checks the datagram, so even a
            // datagram later dropped for size or session id completes the connection.
            if (State == ConnState.Connecting) {
                Transition(ConnEvent.ReceiveFirst);
            }
            HandleMessage(new ArraySegment<byte>(m_buf, 0, recv));
            return true;
        } catch (NativeSocketException ex) {
            if (ex.Errno == Errno.ENOTCONN)
                /* Socket wasn't conencted, reset and try again. */
                ResetSocket();
            return false;
        } catch (SocketException ex) {
            if (ex.SocketErrorCode == SocketError.Shutdown && ResetSocket())
                return false; // resetting the socket is likely to fix this, drop out of loop and try again next Update()
            else
                throw;
        }
    }

    /// <summary>
    /// Expected to be called repeatedly. In multi-threaded mode it is the only place where pending
    /// connects start and queued sends leave. The timeout check comes first, so a timed-out
    /// connection closes the channels before anything is read or sent.
    /// </summary>
    public void Update() {
        CheckTimeConsistency();
        UpdateConnectionStatus();

        // start connecting if a connect was requested.
        ConnectParams connectParams = Interlocked.Exchange(ref m_connectParams, null);
        if (connectParams != null) {
            Connect(connectParams.SessionID, connectParams.ClientSecret, connectParams.ServerSecret, connectParams.IPEndPoint, connectParams.SendHello);
        }

        // While the state is neither Connecting nor Established, nothing is received or sent, and
        // jobs already in m_sendQueue wait for the channels to reopen.
        if (!AreChannelsOpen)
            return;

        try {
            EndPoint ep = m_endpoint;
            while (ReceiveMessage(ref ep))
                ;
        } catch (SocketException ex) {
            var err = ex.SocketErrorCode;
            /* When the tracker closes the connection without sending a Fin, we get this error.
             * The connection timeout handles it, so this exception is ignored. */
            if (err == SocketError.ConnectionReset) {
                // Returning here also skips the channel updates, TimeSync and the send-queue flush
                // for this call; they run on the next Update.
                return;
            }
            throw;
        }
        for (int i = 0; i < m_channels.Length; ++i) {
            m_channels[i].Update();
        }
        TimeSync.Update();

        SendJob job;
        // Each job goes out on the channel captured at Enqueue time, with the endpoint and session
        // id current at the moment it is sent.
        while (m_sendQueue.TryDequeue(out job)) {
            job.Channel.SendMessage(m_endpoint, m_sessionId, job.Opcode, job.Buffer);
        }
    }

    /// <summary>
    /// Handles received messages.
    /// </summary>
    protected void HandleMessage(ArraySegment<Byte> buf) {
        // Header layout: bytes 0–3 hold the session id and bytes 4–7 hold the sequence word that
        // carries the channel index. Both are read by BitConverter in the machine's byte order.
        int count = buf.Count;
        if (count < MIN_PACKET_SIZE)
            return;

        // The timestamp and RX count are recorded before the session and channel checks, so any
        // datagram of at least 14 bytes resets the 15-second timeout.
        Interlocked.Exchange(ref m_lastReceived, RTT.Now);

        RXBps.Push(count, RTT.Now);

        uint sid = BitConverter.ToUInt32(buf.Array, buf.Offset);

        var seq = new Sequence {
            WireData = BitConverter.ToUInt32(buf.Array, buf.Offset + 4),
        };

        if (sid != m_sessionId) {
            Trace.TraceInformation("Invalid sid (expected " + m_sessionId + " but got " + sid + ")");
            return;
        }

        // Drops a channel index at or beyond the number of Channel.Semantic values before it is
        // used to index m_channels.
        if ((int)seq.Id >= m_channels.Length) {
            Trace.TraceInformation("Invalid channel (" + (int)seq.Id + ")");
            return;
        }

        var chan = m_channels[(int)seq.Id];
        chan.Receive(sid, seq, buf);
    }

    public bool ConnectionHasTimedOut {
        get {
            // 15,000,000 µs, that is 15 seconds without an accepted datagram.
            return (RTT.Now - Interlocked.Read(ref m_lastReceived)) > 15000000L;
        }
    }

    public long LastReceived {
        get {
            return Interlocked.Read(ref m_lastReceived);
        }
    }

    /// <summary>
    /// A 15-second silence (unless NoTimeout is set) or any channel reporting Broken raises
    /// Timeout. Transition acts on it only in Connecting or Established. The return value says
    /// whether channels are still open afterwards.
    /// </summary>
    public bool UpdateConnectionStatus() {
        if (!AreChannelsOpen)
            return false;

        var timeout = ConnectionHasTimedOut;
        bool broken = false;
        for (int i = 0; i < m_channels.Length; ++i)
            broken = broken || m_channels[i].Broken;

        if ((timeout && !NoTimeout) || broken) {
            Transition(ConnEvent.Timeout);
        }

        return AreChannelsOpen;
    }

    /// <summary>
    /// Single-threaded mode only; the message is framed and sent at once on the calling thread.
    /// </summary>
    public void Send<T>(T message, Ocean.Proto.Channel.Semantic channel) {
        if (IsMultiThreaded)
            throw new InvalidOperationException("Can't use RTC.Send with multi-threaded networking.");
        SendInternal(message, channel);
    }

    /// <summary>
    /// Drops the message silently while channels are closed. The opcode lookup uses the
    /// compile-time type T, so passing a message typed as object or a base class fails the lookup
    /// and is logged.
    /// </summary>
    public void SendInternal<T>(T message, Ocean.Proto.Channel.Semantic channel) {
        if (!AreChannelsOpen)
            return;

        var chan = m_channels[(int)channel];
        ushort opcode;
        if (!Opcodes.TryGetValue(typeof(T), out opcode)) {
            Trace.TraceError("Trying to send message of type {0} but opcode not found", typeof(T).Name);
            return;
        }
        // Serialize returns null when the model throws NotSupportedException or when the framed
        // size would exceed 1500 bytes.
        var buffer = Serialize(message, chan);
        if (buffer == null) {
            Trace.TraceError("Message of type {0} would overflow buffer.", typeof(T).Name);
            return;
        }
        chan.SendMessage(m_endpoint, m_sessionId, opcode, buffer);
    }

    /// <summary>
    /// Sends an already-encoded payload under an explicit opcode, skipping the Opcodes lookup. It
    /// does not check AreChannelsOpen or the threading mode.
    /// </summary>
    public void RawSend(ushort opcode, byte[] payload, Ocean.Proto.Channel.Semantic channel)
    {
        var chan = m_channels[(int)channel];
        MessageBuffer buffer = SerializeRaw(payload, 0, payload.Length, chan);

        if (buffer == null) {
            Trace.TraceError("Raw message with opcode {0} would overflow buffer.", opcode);
            return;
        }

        chan.SendMessage(m_endpoint, m_sessionId, opcode, buffer);
    }

    /// <summary>
    /// A framed message waiting in m_sendQueue, with the channel resolved at Enqueue time.
    /// </summary>
    private struct SendJob {
        internal Channel Channel;
        internal ushort Opcode;
        internal MessageBuffer Buffer;
    }

    /// <summary>
    /// Multi-threaded mode only. The message is serialized on the caller's thread and sent later by
    /// Update. A channel slot still null drops the message silently. Opcodes[typeof(T)] throws
    /// KeyNotFoundException for an unregistered type.
    /// </summary>
    public void Enqueue<T>(T message, Ocean.Proto.Channel.Semantic channel) {
        if (!IsMultiThreaded)
            throw new InvalidOperationException("Can't use RTC.Enqueue with single-threaded networking.");
        var chan = m_channels[(int)channel];
        if (chan == null)
            return;

        MessageBuffer buffer = Serialize(message, chan);
        if (buffer == null) {
            Trace.TraceError("Message of type {0} would overflow buffer.", typeof(T).Name);
            return;
        }

        m_sendQueue.Enqueue(new SendJob { Buffer = buffer, Opcode = Opcodes[typeof(T)], Channel = chan });
    }

    /// <summary>
    /// Writes the body after a reserved header of 18 bytes for reliable channels or 10 otherwise.
    /// The length counts that header, the body and 4 more bytes. Example: a 100-byte body on a
    /// reliable channel gives 18 + 100 + 4 = 122; an unreliable body may be at most 1500 − 10 − 4 =
    /// 1486 bytes. A null message yields only the header and the 4 bytes.
    /// </summary>
    private MessageBuffer Serialize<T>(T message, Channel chan) {
        var stream = MessageBuffer.Alloc();

        int opcodeStart = chan.Mode == Ocean.Proto.Channel.Reliability.Reliable ? 18 : 10;
        stream.Stream.Seek(opcodeStart, SeekOrigin.Begin);

        long messageStart = stream.Stream.Position;
        if (message != null) {
            try {
                m_model.Serialize(stream.Stream, message);
            } catch (NotSupportedException) {
                return null;
            }
        }
        long messageEnd = stream.Stream.Position;

        int length = opcodeStart + (int)(messageEnd - messageStart) + sizeof(UInt32);
        if (length > 1500)
            return null;
        stream.Length = length;
        return stream;
    }

    /// <summary>
    /// Same framing as Serialize for a byte range; on a reliable channel the largest accepted
    /// payload is 1500 − 18 − 4 = 1478 bytes.
    /// </summary>
    private MessageBuffer SerializeRaw(byte[] message, int offset, int count, Channel chan)
    {
        var stream = MessageBuffer.Alloc();

        int opcodeStart = chan.Mode == Ocean.Proto.Channel.Reliability.Reliable ? 18 : 10;
        stream.Stream.Seek(opcodeStart, SeekOrigin.Begin);

        long messageStart = stream.Stream.Position;
        stream.Stream.Write(message, offset, count);
        long messageEnd = stream.Stream.Position;

        int length = opcodeStart + (int)(messageEnd - messageStart) + sizeof(UInt32);
        if (length > 1500)
            return null;
        stream.Length = length;

        return stream;
    }

    /// <summary>
    /// PROTOBUF decodes len bytes from offset into type.type with the model. CUSTOM creates
    /// type.type through its parameterless constructor and lets it decode the same range itself.
    /// </summary>
    private object Extract(byte[] buf, int offset, int len, MessageMetaData type) {
        if (type.encoding == MessageMetaData.Encoding.PROTOBUF) {
            return m_model.Deserialize(new MemoryStream(buf, offset, len), null, type.type, len);
        }
        if (type.encoding == MessageMetaData.Encoding.CUSTOM) {
            var msg = (custom_proto.Message)Activator.CreateInstance(type.type);
            msg.decode(buf, offset, len);
            return msg;
        }
        throw new Exception(); // should never go here
    }

    /// <summary>
    /// Unknown opcodes are logged and dropped. Every known message is decoded and logged before
    /// routing. Large packets and bundles come back here with their inner opcodes, channel and
    /// fullSequence, so nested payloads go through the same routing.
    /// </summary>
    internal void DispatchReceived(Channel chan, UInt16 opcode, byte[] payload, int offset, int len, uint fullSequence)
    {
        MessageMetaData type;
        if (!MessageTypes.TryGetValue(opcode, out type)) {
            Trace.TraceWarning("Unrecognized opcode " + opcode + " from server. Old client?");
            return;
        }

        object msg = Extract(payload, offset, len, type);
        ClientUtil.LogMessage(PacketEvent.Recv, fullSequence, opcode, chan.Id, this, msg, len);

        switch (opcode) {
            case 26:
                // TimeSync messages are consumed here and never reach OnMessage or the listeners.
                TimeSync.Handle((Ocean.Proto.TimeSync)msg);
                break;
            case 107:
                HandleLargePacket(msg as Ocean.Proto.LargePacket, chan, fullSequence);
                break;
            case 8:
                // The clock offset and channel sequence state are updated before listeners see the
                // Self message, so their callbacks already observe the new instance clock.
                SetInstanceCreatedAt(msg as Ocean.Proto.Self);
                DispatchMessage(chan, opcode, fullSequence, type.type, msg);
                break;
            case 139:
                HandleMessageBundle(msg as Ocean.Proto.MessageBundle, chan, fullSequence);
                break;
            case 164:
                Transition(ConnEvent.SessionEnded);
                DispatchMessage(chan, opcode, fullSequence, type.type, msg);
                break;
            default:
                DispatchMessage(chan, opcode, fullSequence, type.type, msg);
                break;
        }
    }

    private void HandleLargePacket(LargePacket largePacket, Channel chan, uint fullSequence) {
        // A segment carrying nested_opcode is a header. A header is accepted only when no
        // reassembly is active, and a continuation only while one is. A mismatch is logged and
        // dropped without touching the current state.
        var beginning = largePacket.nested_opcodeSpecified;
        if (beginning != !m_largePacketState.HasValue) {
            Trace.TraceError(beginning ? "Got large packet header while processing previous large packet" : "Got large packet segment without header");
            return;
        }

        var datalen = (uint)largePacket.nested_data.Length;
        if (beginning && (ulong)largePacket.remaining + datalen > (ulong)m_largePacketData.Length) {
            Trace.TraceError("Got large packet header with size exceeding reassembly buffer");
            return;
        }
        // Total size = remaining + this segment's data. Example: a header with 1000 bytes and
        // remaining 2500 announces 3500; after the copy Remaining is 2500, which matches the
        // field. A next segment of 1500 bytes leaves 1000.
        var state = beginning ?
            new LargePacketState { Opcode = (ushort)largePacket.nested_opcode, Remaining = largePacket.remaining + datalen }
            : m_largePacketState.Value;
        // An oversized segment aborts the whole reassembly, so the following continuations are
        // rejected as headerless until a new header arrives.
        if (datalen > state.Remaining || (ulong)state.Rx + datalen > (ulong)m_largePacketData.Length) {
            Trace.TraceError("Got large packet segment exceeding announced size");
            m_largePacketState = null;
            return;
        }
        Array.Copy(largePacket.nested_data, 0, m_largePacketData, state.Rx, datalen);
        state.Rx += datalen;
        state.Remaining -= datalen;
        // The sender's remaining field should equal the locally computed count; a mismatch is only
        // logged, and reassembly continues with the local count.
        if (state.Remaining != largePacket.remaining) {
            Trace.TraceError("Got large packet segment with inconsistent remaining bytes");
        }

        if (state.Remaining == 0) {
            // State is cleared before the reassembled message is dispatched from offset 0 of
            // m_largePacketData.
            m_largePacketState = null;
            DispatchReceived(chan, state.Opcode, m_largePacketData, 0, (int)state.Rx, fullSequence);
        } else {
            m_largePacketState = state;
        }
    }

    /// <summary>
    /// Inner messages are dispatched in bundle order, all with the bundle's channel and sequence
    /// number.
    /// </summary>
    private void HandleMessageBundle(MessageBundle messageBundle, Channel chan, uint fullSequence) {
        for (int i = 0; i < messageBundle.messages.Count; ++i) {
            var message = messageBundle.messages[i];
            DispatchReceived(chan, (UInt16)message.opcode, message.Data, 0, message.Data.Length, fullSequence);
        }
    }

    /// <summary>
    /// Only unreliable channels get a Frame. For opcode 25 the PhysUpdate timestamp serves as the
    /// frame id when present; otherwise the packet's fullSequence does. Reliable messages carry a
    /// null frame.
    /// </summary>
    private void DispatchMessage(Channel chan, UInt16 opcode, uint fullSequence, Type type, object msg) {
        Frame? frame = null;
        if (chan.Mode == Ocean.Proto.Channel.Reliability.Unreliable) {
            if (opcode == 25) {
                var m = (Ocean.Proto.PhysUpdate)msg;
                if (m.timestampSpecified) {
                    frame = MakeFrame(m.timestamp);
                } else {
                    frame = MakeFrame(fullSequence);
                }
            } else {
                frame = MakeFrame(fullSequence);
            }
        }

        DispatchJob job = new DispatchJob {
            Message = msg,
            Frame = frame,
            Type = type
        };

        if (IsMultiThreaded)
            m_recvQueue.Enqueue(job);
        else
            Dispatch(job);
    }

    private struct DispatchJob {
        internal Frame? Frame;
        internal object Message;
        internal Type Type;
    }

    /// <summary>
    /// Uses member fields as the loop cursor and bound rather than locals, so AddListener and
    /// RemoveListener called from inside a callback can shift them. job.Type always comes from the
    /// registry, so the lookup finds a list.
    /// </summary>
    private void Dispatch(DispatchJob job) {
        if (OnMessage != null)
            OnMessage(job.Message, job.Frame);
        m_dispIter = m_listeners[job.Type];
        m_dispIx = 0;
        m_dispMax = m_dispIter.Count;
        for (m_dispIx = 0; m_dispIx < m_dispMax; ++m_dispIx) {
            KeyValuePair<object, OnTypelessMessageDelegate> listener = m_dispIter[m_dispIx];
            listener.Value(job.Message, job.Frame);
        }
        m_dispIter = null;
    }

    /// <summary>
    /// Drains every queued job on the calling thread, so in multi-threaded mode listeners run on
    /// whichever thread calls this.
    /// </summary>
    public void RunDispatch() {
        DispatchJob obj;
        while (m_recvQueue.TryDequeue(out obj)) {
            Dispatch(obj);
        }
    }

    /// <summary>
    /// Sets the local wall-clock which corresponds to
    /// the remote's micros count of 0.
    /// </summary>
    private void SetInstanceCreatedAt(Self self) {
        // Adds rather than sets, so repeated Self messages accumulate offsets.
        Interlocked.Add(ref m_instanceCreatedAt, self.clock_offset);
        uint lowBits = FrameId();
        uint lowSequence = lowBits & 2097151u;
        // Frame id split: low 21 bits are the sequence and the upper 11 bits the epoch; frame
        // 2,097,153 (2^21 + 1) gives lowSequence 1 and epoch 1.
        uint epoch = (lowBits & 4292870144u) >> 21;
        InstanceCounter++;
        // Initialize each unreliable channel with a sequence number and epoch taken from the frame id.
        for (int i = 0; i < m_channels.Length; ++i) {
            var channel = m_channels[i];
            if (channel.Mode == Ocean.Proto.Channel.Reliability.Unreliable) {
                channel.SendState = new State { LowSequence = lowSequence, Epoch = epoch };
                channel.RecvState = new State { LowSequence = lowSequence, Epoch = epoch };
            }
        }
    }

    /// <summary>
    /// Sends an ack on each reliable channel to the current endpoint.
    /// </summary>
    public void Acknowledge() {
        for (int i = 0; i < m_channels.Length; ++i) {
            var chan = m_channels[i];
            if (chan.Mode == Ocean.Proto.Channel.Reliability.Reliable)
                chan.SendAck(m_endpoint, SessionID);
        }
    }

    /// <summary>
    /// The key is what RemoveListener later compares against. If this list is being dispatched,
    /// raising the bound makes the new listener run in the same pass.
    /// </summary>
    private void AddListener(Object key, OnTypelessMessageDelegate listener, Type msgtype) {
        var ls = m_listeners[msgtype];
        ls.Add(new KeyValuePair<Object, OnTypelessMessageDelegate>(key, listener));
        if (ls == m_dispIter) {
            m_dispMax++;
        }
    }

    /// <summary>
    /// Matches stored keys against the delegate's Target, the object its method is bound to, not
    /// against the delegate itself.
    /// </summary>
    public void RemoveListener(OnTypelessMessageDelegate listener, Type msgtype) {
        RemoveListener(listener.Target, msgtype);
    }

    public void RemoveListener(object listener, Type msgtype) {
        int removed = 0;
        var ls = m_listeners[msgtype];
        // Walks backwards so RemoveAt never shifts an entry not yet visited, and every matching
        // entry is removed. Example: during dispatch at index 2, removing index 1 sets m_dispIx to
        // 1; the loop then increments it to 2, which now holds the entry formerly at 3.
        for (int i = ls.Count - 1; i >= 0; --i) {
            var pair = ls[i];
            Object obj = pair.Key;
            if (obj.Equals(listener)) {
                ls.RemoveAt(i);
                ++removed;
                // Removing after the cursor only shrinks the bound. Removing at or before it also
                // steps the cursor back one, so the next listener is not skipped.
                if (ls == m_dispIter) {
                    m_dispMax--;
                    if (i <= m_dispIx) {
                        m_dispIx--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Treats each key as a Delegate and removes entries bound to target; delegates to static
    /// methods have a null Target and are kept. Only the lists are modified, not the dictionary
    /// being enumerated.
    /// </summary>
    public void RemoveListenersForTarget(Object target) {
        int removed = 0;
        foreach (var kvp in m_listeners) {
            var ls = m_listeners[kvp.Key];
            for (int i = ls.Count - 1; i >= 0; --i) {
                var p = ls[i];
                Object obj = ((Delegate)p.Key).Target;
                if (obj != null && obj.Equals(target)) {
                    ls.RemoveAt(i);
                    ++removed;
                    if (ls == m_dispIter) {
                        m_dispMax--;
                        if (i <= m_dispIx) {
                            m_dispIx--;
                        }
                    }
                }
            }
        }
    }

    public uint Unconfirmed {
        get {
            uint result = 0;
            // Reads the array reference once and skips null slots, so this works before the
            // channels are created.
            var channels = m_channels;
            if (m_channels != null) {
                foreach (var channel in channels) {
                    if (channel != null) {
                        result += channel.Unconfirmed;
                    }
                }
            }
            return result;
        }
    }

    public ConnState State {
        get { return (ConnState)m_state; }
    }

    public bool AreChannelsOpen {
        get {
            ConnState state = (ConnState)m_state;
            return state == ConnState.Connecting || state == ConnState.Established;
        }
    }

    /// <summary>
    /// Swaps the state atomically, and raises StateChanged and logs only when the value actually
    /// changes. Handlers run while Transition holds m_stateLock. Copying the event into temp keeps
    /// a concurrent unsubscribe from nulling it between the check and the call.
    /// </summary>
    private void SetState(ConnState state, ConnEvent cause) {
        ConnState prevState = (ConnState)Interlocked.Exchange(ref m_state, (int)state);
        if (prevState != state) {
            var temp = StateChanged;
            if (temp != null)
                temp(this, prevState, state, cause);
            Trace.TraceInformation("RTC State: {0} -> {1} ({2})", prevState, state, cause);
        }
    }

    private void TraceIgnored(ConnState state, ConnEvent ev) {
        Trace.TraceWarning("RTC: Ignored event {0} in state {1}.", ev, state);
    }

    /// <summary>
    /// Valid moves: Created+Connect→Connecting; Connecting+Timeout→TimedOut;
    /// Connecting+ReceiveFirst→Established; Established+Timeout→TimedOut;
    /// Established+SessionEnded→SessionEnded; TimedOut or SessionEnded +Connect→Connecting.
    /// Established+Connect keeps the state and re-acknowledges. Every other pair falls through to
    /// TraceIgnored.
    /// </summary>
    private void Transition(ConnEvent ev) {
        lock (m_stateLock) {
            switch (State) {
                case ConnState.Created:
                    switch (ev) {
                        case ConnEvent.Connect:
                            SetState(ConnState.Connecting, ev);
                            return;
                    }
                    break;
                case ConnState.Connecting:
                    switch (ev) {
                        case ConnEvent.Timeout:
                            SetState(ConnState.TimedOut, ev);
                            Trace.TraceWarning("Connection timed out.");
                            return;
                        case ConnEvent.ReceiveFirst:
                            SetState(ConnState.Established, ev);
                            return;
                    }
                    break;
                case ConnState.Established:
                    switch (ev) {
                        // A reconnect while Established keeps the state and sends acks on the
                        // reliable channels instead of restarting.
                        case ConnEvent.Connect: // reconnect
                            if (State == ConnState.Established) {
                                Acknowledge();
                            }
                            return;
                        case ConnEvent.Timeout:
                            SetState(ConnState.TimedOut, ev);
                            Trace.TraceWarning("Connection timed out.");
                            return;
                        case ConnEvent.SessionEnded:
                            SetState(ConnState.SessionEnded, ev);
                            Trace.TraceInformation("Session ended.");
                            return;
                    }
                    break;
                case ConnState.TimedOut:
                    switch (ev) {
                        case ConnEvent.Connect:
                            SetState(ConnState.Connecting, ev);
                            return;
                        case ConnEvent.ReceiveFirst:
                            // This is strange because receiving the first packet
                            // while in timeout means we need to restart the conn.
                            Trace.TraceWarning("Received first packet for connection but already timed out.");
                            return;
                    }
                    break;
                case ConnState.SessionEnded:
                    switch (ev) {
                        case ConnEvent.Connect:
                            SetState(ConnState.Connecting, ev);
                            return;
                    }
                    break;
            }
            TraceIgnored(State, ev);
        }
    }

    /// <summary>
    /// Fixed by the constructor; selects between the immediate and the queued paths for connecting,
    /// sending and dispatching.
    /// </summary>
    public bool IsMultiThreaded { get; private set; }

    public void AddListener<MessageType>(OnMessageDelegate<MessageType> listener) {
        // The original delegate is stored as the key, so passing an equal delegate (same method
        // and target) to RemoveListener removes this wrapper.
        AddListener(listener, (msg, frame) => { listener((MessageType)msg); }, typeof(MessageType));
    }

    public void AddListener<MessageType>(OnMessageFrameDelegate<MessageType> listener) {
        AddListener(listener, (msg, frame) => { listener((MessageType)msg, frame); }, typeof(MessageType));
    }

    public void RemoveListener<MessageType>(OnMessageDelegate<MessageType> listener) {
        RemoveListener((Object)listener, typeof(MessageType));
    }

    public void RemoveListener<MessageType>(OnMessageFrameDelegate<MessageType> listener) {
        RemoveListener((Object)listener, typeof(MessageType));
    }

    /// <summary>
    /// In multi-threaded mode the request is stored for the next Update, and a later call before
    /// then replaces it. Otherwise Connect runs at once on the calling thread.
    /// </summary>
    public void BeginConnect(uint session_id, byte[] client_secret, byte[] server_secret, IPEndPoint iPEndPoint, bool sendHello = false) {
        if (IsMultiThreaded) {
            Interlocked.Exchange(ref m_connectParams, new ConnectParams() {
                SessionID = session_id,
                ClientSecret = client_secret,
                ServerSecret = server_secret,
                IPEndPoint = iPEndPoint,
                SendHello = sendHello
            });
        } else {
            Connect(session_id, client_secret, server_secret, iPEndPoint, sendHello);
        }
    }
}
