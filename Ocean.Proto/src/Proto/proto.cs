/*
 * Declares two protobuf-net contract enums: Constants, a set of shared integer sizes, bit widths,
 * rates and intervals, and RayStatus, a three-way result code. Each ProtoEnum attribute repeats
 * its member's name and number, so an edit to one must be matched in the other to keep the
 * contract and the C# value in step.
 */
namespace Ocean.Proto
{
  /// <summary>
  /// Every member fits the enum's default int underlying type; the largest value here is 3000000,
  /// read as a number by casting to int.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Constants")]
  public enum Constants
  {
      
    [global::ProtoBuf.ProtoEnum(Name=@"MAX_SEQUENCE_JUMP", Value=16384)]
    MAX_SEQUENCE_JUMP = 16384,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SESSIONID_BYTES", Value=4)]
    SESSIONID_BYTES = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COUNTER_BYTES", Value=4)]
    COUNTER_BYTES = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHECKSUM_BYTES", Value=4)]
    CHECKSUM_BYTES = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAINTEXT_BYTES", Value=8)]
    PLAINTEXT_BYTES = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RELIABLE_METADATA_BYTES", Value=8)]
    RELIABLE_METADATA_BYTES = 8,
            
    /// <summary>
    /// CTR_SEQ_BITS, CTR_SEM_BITS and CTR_ACK_BITS sum to 21 + 3 + 8 = 32, the same width as
    /// COUNTER_BYTES at 4 × 8 bits, so widening one field without narrowing another breaks that
    /// match.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_SEQ_BITS", Value=21)]
    CTR_SEQ_BITS = 21,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_SEM_BITS", Value=3)]
    CTR_SEM_BITS = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CTR_ACK_BITS", Value=8)]
    CTR_ACK_BITS = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPCODE_BYTES", Value=2)]
    OPCODE_BYTES = 2,
            
    /// <summary>
    /// OPCODE_BITS equals OPCODE_BYTES × 8 (2 × 8 = 16), so the two change together.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OPCODE_BITS", Value=16)]
    OPCODE_BITS = 16,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TICK_RATE", Value=30)]
    TICK_RATE = 30,
            
    /// <summary>
    /// TICK_USEC is 1,000,000 / TICK_RATE rounded down: 1,000,000 / 30 = 33333.33, giving 33333,
    /// and a new tick rate means recomputing it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TICK_USEC", Value=33333)]
    TICK_USEC = 33333,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TIMESYNC_INIT_INTERVAL", Value=50000)]
    TIMESYNC_INIT_INTERVAL = 50000,
            
    /// <summary>
    /// TIMESYNC_INTERVAL is 60 times TIMESYNC_INIT_INTERVAL (3000000 / 50000 = 60).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TIMESYNC_INTERVAL", Value=3000000)]
    TIMESYNC_INTERVAL = 3000000,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TIMESYNC_INIT_SAMPLES", Value=20)]
    TIMESYNC_INIT_SAMPLES = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CONNECTION_TIMEOUT_SECONDS", Value=15)]
    CONNECTION_TIMEOUT_SECONDS = 15,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MESSAGE_BUFFER_SIZE", Value=1500)]
    MESSAGE_BUFFER_SIZE = 1500,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPENWORLD_RESPAWN_TIMER", Value=3000000)]
    OPENWORLD_RESPAWN_TIMER = 3000000,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WAVE_WRAP_SECONDS", Value=86400)]
    WAVE_WRAP_SECONDS = 86400,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WAVE_SIMPLEXNOISE_SEED", Value=24301)]
    WAVE_SIMPLEXNOISE_SEED = 24301,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INPUT_TRANSMIT_WINDOW", Value=30)]
    INPUT_TRANSMIT_WINDOW = 30,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INPUT_MAX_LAG_FRAMES", Value=30)]
    INPUT_MAX_LAG_FRAMES = 30,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LARGE_PACKET_CHUNK_SIZE", Value=1000)]
    LARGE_PACKET_CHUNK_SIZE = 1000,
            
    /// <summary>
    /// LARGE_PACKET_MAX_SIZE is 2^18 = 262144, which is not a multiple of LARGE_PACKET_CHUNK_SIZE:
    /// 262144 / 1000 leaves 144 over.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"LARGE_PACKET_MAX_SIZE", Value=262144)]
    LARGE_PACKET_MAX_SIZE = 262144,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PACKET_BUNDLE_SIZE", Value=1000)]
    PACKET_BUNDLE_SIZE = 1000,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PACKET_BUNDLE_OVERHEAD", Value=20)]
    PACKET_BUNDLE_OVERHEAD = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RESEND_BACKOFF_NOM", Value=8)]
    RESEND_BACKOFF_NOM = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RESEND_BACKOFF_DEN", Value=2)]
    RESEND_BACKOFF_DEN = 2,
            
    /// <summary>
    /// RESEND_MIN and RESEND_MAX reuse the same two values, 50000 and 3000000, as the timesync
    /// intervals.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RESEND_MIN", Value=50000)]
    RESEND_MIN = 50000,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RESEND_MAX", Value=3000000)]
    RESEND_MAX = 3000000
  }
  
  /// <summary>
  /// RayStatus starts at 1 with no zero member, so default(RayStatus), as in an unset field or a
  /// new array, is 0 and matches none of the named values.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RayStatus")]
  public enum RayStatus
  {
      
    [global::ProtoBuf.ProtoEnum(Name=@"RayHit", Value=1)]
    RayHit = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RayNoHit", Value=2)]
    RayNoHit = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RayError", Value=3)]
    RayError = 3
  }
  
}
