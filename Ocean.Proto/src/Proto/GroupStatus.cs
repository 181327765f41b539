/*
 * Defines a protobuf-net message reporting a change in someone's group membership: the group, what
 * happened, and optionally the group's properties. Fields with no declared member are kept in the
 * extension object.
 */
namespace Ocean.Proto {
  /// <summary>
  /// group person status (for people who join/leave/kicked from group)
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "GroupStatus")]
  public class GroupStatus : global::ProtoBuf.IExtensible {
    private ulong _group;
    private GroupStatus.StatusCode _code;
    private global::Ocean.Data.Group.Properties _properties;
    /// <summary>
    /// Holds wire fields that match no declared member, so they survive a read and write round
    /// trip; GetExtensionObject creates it lazily.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public GroupStatus() { }

    /// <summary>
    /// FixedSize writes the ulong as a fixed 64-bit field, eight bytes whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "group", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong Group {
      get { return _group; }
      set { _group = value; }
    }

    /// <summary>
    /// TwosComplement writes the enum as a plain varint, so CREATED through KICKED each take one
    /// byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GroupStatus.StatusCode code {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// With a null default, field 3 is left out while properties is unset.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::Ocean.Data.Group.Properties properties {
      get { return _properties; }
      set { _properties = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = "Opcode")]
    public enum Opcode {
      [global::ProtoBuf.ProtoEnum(Value = 119, Name = "OPCODE")]
      OPCODE = 119,
    }

    [global::ProtoBuf.ProtoContract(Name = "StatusCode")]
    public enum StatusCode {
      [global::ProtoBuf.ProtoEnum(Value = 0, Name = "CREATED")]
      CREATED = 0,
      [global::ProtoBuf.ProtoEnum(Value = 1, Name = "JOINED")]
      JOINED = 1,
      [global::ProtoBuf.ProtoEnum(Value = 2, Name = "LEFT")]
      LEFT = 2,
      [global::ProtoBuf.ProtoEnum(Value = 3, Name = "KICKED")]
      KICKED = 3,
    }
  }
}
