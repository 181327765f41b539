/*
 * Defines protobuf-net message contracts for group traffic and guild requests. GroupMessage is an
 * envelope with required sender, group, sequence, historical and timestamp fields, plus optional
 * payload sub-messages nested inside it such as ChatParams, InviteParams and JoinParams.
 * GuildCreate, GuildNameAvailability and GuildSearch are separate top-level messages. Each
 * top-level message nests an Opcode enum that holds a single constant. Optional scalar fields are
 * kept in nullable or nullable-reference backing fields; a matching Specified property and private
 * ShouldSerialize/Reset pair tell protobuf-net whether the field is present. The Specified
 * property also lets callers tell a field that was never set from one set to its default.
 */
namespace Ocean.Proto
{
  /// <summary>
  /// The Name values in ProtoContract and ProtoMember are schema names. Only the integer tag
  /// numbers reach the wire, so C# properties can be renamed freely, but a tag number must never be
  /// changed or reused.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupMessage")]
  public class GroupMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The sender and group ids are encoded as fixed64, so each always takes 8 bytes, whatever its
    /// value.
    /// </summary>
    private ulong _sender;
    private ulong _group;
    /// <summary>
    /// The sequence number is encoded as a varint: 127 fits in one byte, 128 needs two, and a full
    /// 32-bit value needs five.
    /// </summary>
    private uint _sequence;
    /// <summary>
    /// A null value here means the field is absent. The public getter hides that by returning an
    /// empty string, so use sender_nameSpecified to tell absent from empty.
    /// </summary>
    private string _sender_name;
    private bool _historical;
    /// <summary>
    /// The timestamp is written as a plain two's-complement varint, not zigzag. A small positive
    /// value such as 1000 takes 2 bytes, but any negative value takes the full 10 bytes.
    /// </summary>
    private long _timestamp_utc;
    /// <summary>
    /// The nullable type is what marks the field as optional. A null value means it is not written,
    /// while false is written explicitly.
    /// </summary>
    private bool? _allow_rich_text;
    /// <summary>
    /// The payload references default to null and are written only when they are set. No code here
    /// limits a message to a single payload, so a receiver may find several of them non-null.
    /// </summary>
    private ChatParams _chat = null;
    
    private InviteParams _invite = null;
    
    private JoinParams _join = null;
    
    private KickParams _kick = null;
    
    private LeaveParams _leave = null;
    
    private OfferParams _offer = null;
    
    private MatchParams _match = null;
    
    private OnlineParams _online = null;
    
    private global::Ocean.Data.Group.Properties _props = null;
    
    private MemberFlagsParams _flags = null;
    
    private DenyParams _deny = null;
    /// <summary>
    /// Holds any fields that protobuf-net reads but that match no declared tag, such as tags 8 or 9
    /// on a GroupMessage. Keeping them here lets them be written back out when the message is
    /// re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public GroupMessage() {}
    
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it holds the default value, so a
    /// sender of 0 still appears on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sender", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
    public ulong sender
    {
      get { return _sender; }
      set { _sender = value; }
    }
    /// <summary>
    /// The property is named Group but the wire name is "group"; the tag number 2 is the only part
    /// that affects encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
    public ulong Group
    {
      get { return _group; }
      set { _group = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sequence", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sequence
    {
      get { return _sequence; }
      set { _sequence = value; }
    }
    /// <summary>
    /// Because the field is optional, protobuf-net calls ShouldSerializesender_name before writing
    /// it, so an unset name adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sender_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string sender_name
    {
      // A missing name reads as an empty string instead of null, so callers never get a null from
      // this getter.
      get { return _sender_name ?? string.Empty; }
      set { _sender_name = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool sender_nameSpecified
    {
      get { return _sender_name != null; }
      // The setter acts only when the requested state differs from the current one. If the field
      // is null and is set to true, it becomes the getter's empty string and is then present. If
      // it is non-null and set to false, it is cleared to null. Setting true on a present field,
      // or false on an absent one, leaves it unchanged.
      set { if(value == (_sender_name==null))_sender_name = value ? this.sender_name : null; }
    }
    /// <summary>
    /// protobuf-net finds these private methods by name, through the ShouldSerialize and Reset
    /// prefixes plus the member name. Renaming the property without renaming them changes whether
    /// the field is written.
    /// </summary>
    private bool ShouldSerializesender_name() { return sender_nameSpecified; }
    private void Resetsender_name() { sender_nameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"historical", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public bool historical
    {
      get { return _historical; }
      set { _historical = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"timestamp_utc", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp_utc
    {
      get { return _timestamp_utc; }
      set { _timestamp_utc = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"allow_rich_text", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public bool allow_rich_text
    {
      // An absent flag reads as false. allow_rich_textSpecified is the only way to tell "sent as
      // false" from "not sent".
      get { return _allow_rich_text ?? default(bool); }
      set { _allow_rich_text = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool allow_rich_textSpecified
    {
      get { return _allow_rich_text != null; }
      // This follows the same toggle rule as sender_nameSpecified. Setting true on an absent field
      // stores false and makes it present, and setting false clears it back to null.
      set { if(value == (_allow_rich_text==null))_allow_rich_text = value ? this.allow_rich_text : (bool?)null; }
    }
    private bool ShouldSerializeallow_rich_text() { return allow_rich_textSpecified; }
    private void Resetallow_rich_text() { allow_rich_textSpecified = false; }
    
    /// <summary>
    /// The payload tags start at 10. Tags 8 and 9 are not declared, so any values under them end up
    /// in extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"chat", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatParams chat
    {
      get { return _chat; }
      set { _chat = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"invite", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InviteParams invite
    {
      get { return _invite; }
      set { _invite = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"join", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public JoinParams join
    {
      get { return _join; }
      set { _join = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"kick", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KickParams kick
    {
      get { return _kick; }
      set { _kick = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"leave", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LeaveParams leave
    {
      get { return _leave; }
      set { _leave = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"offer", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OfferParams offer
    {
      get { return _offer; }
      set { _offer = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"match", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MatchParams match
    {
      get { return _match; }
      set { _match = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"online", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OnlineParams online
    {
      get { return _online; }
      set { _online = value; }
    }
    /// <summary>
    /// Unlike the other payloads, props reuses a type from the Ocean.Data.Group namespace rather
    /// than a nested params class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"props", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Ocean.Data.Group.Properties props
    {
      get { return _props; }
      set { _props = value; }
    }
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"flags", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MemberFlagsParams flags
    {
      get { return _flags; }
      set { _flags = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"deny", DataFormat=global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DenyParams deny
    {
      get { return _deny; }
      set { _deny = value; }
    }
    /// <summary>
    /// Returns the stored extension object. When createIfMissing is true, protobuf-net's helper
    /// allocates it into the ref field on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The single constant is meant to identify this message type. Each top-level message in this
    /// namespace declares its own Opcode with a different value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
    public enum Opcode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=120)]
      OPCODE = 120
    }
  
    /// <summary>
    /// The nested params classes are full protobuf messages in their own right, each embedded as a
    /// length-delimited sub-message under its tag in GroupMessage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatParams")]
    public class ChatParams : global::ProtoBuf.IExtensible
    {
      private string _text;
      private global::ProtoBuf.IExtension extensionObject;
      public ChatParams() {}
      
      /// <summary>
      /// The text is a required string with no null-to-empty fallback, so its getter returns null
      /// when it has not been set.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"text", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string text
      {
        get { return _text; }
        set { _text = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Its id fields mix encodings: joiner is a varint while denied_group is fixed64, matching
    /// GroupMessage.Group.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DenyParams")]
    public class DenyParams : global::ProtoBuf.IExtensible
    {
      private uint _joiner;
      private ulong _denied_group;
      private string _denied_name;
      private global::ProtoBuf.IExtension extensionObject;
      public DenyParams() {}
      
      /// <summary>
      /// The joiner is a uint encoded as a varint, so it takes 1 to 5 bytes, unlike the 8-byte
      /// fixed group ids.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"joiner", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint joiner
      {
        get { return _joiner; }
        set { _joiner = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"denied_group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
      public ulong denied_group
      {
        get { return _denied_group; }
        set { _denied_group = value; }
      }
      /// <summary>
      /// The optional name follows the same pattern as sender_name: absent when null, read as
      /// empty, and toggled through denied_nameSpecified.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"denied_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string denied_name
      {
        get { return _denied_name ?? string.Empty; }
        set { _denied_name = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool denied_nameSpecified
      {
        get { return _denied_name != null; }
        set { if(value == (_denied_name==null))_denied_name = value ? this.denied_name : null; }
      }
      private bool ShouldSerializedenied_name() { return denied_nameSpecified; }
      private void Resetdenied_name() { denied_nameSpecified = false; }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteParams")]
    public class InviteParams : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The invitee is a 32-bit varint id, while group further down is a 64-bit fixed id.
      /// </summary>
      private uint _invitee;
      private string _invitee_name;
      private ulong _group;
      /// <summary>
      /// The field is optional and written only when it is non-null.
      /// </summary>
      private global::Ocean.Data.Group.Properties _group_properties = null;
      /// <summary>
      /// This is a nullable flag. If it is absent, is_approval reads as false and
      /// is_approvalSpecified returns false.
      /// </summary>
      private bool? _is_approval;
      private global::Ocean.Proto.MemberInfo _member_info = null;
      private global::ProtoBuf.IExtension extensionObject;
      public InviteParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"invitee", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint invitee
      {
        get { return _invitee; }
        set { _invitee = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invitee_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string invitee_name
      {
        get { return _invitee_name ?? string.Empty; }
        set { _invitee_name = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool invitee_nameSpecified
      {
        get { return _invitee_name != null; }
        set { if(value == (_invitee_name==null))_invitee_name = value ? this.invitee_name : null; }
      }
      private bool ShouldSerializeinvitee_name() { return invitee_nameSpecified; }
      private void Resetinvitee_name() { invitee_nameSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
      public ulong Group
      {
        get { return _group; }
        set { _group = value; }
      }
      /// <summary>
      /// The tag jumps from 3 to 5. Tag 4 is not declared in this class, so a value under tag 4 is
      /// kept in extensionObject rather than lost.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"group_properties", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Ocean.Data.Group.Properties group_properties
      {
        get { return _group_properties; }
        set { _group_properties = value; }
      }
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_approval", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public bool is_approval
      {
        get { return _is_approval ?? default(bool); }
        set { _is_approval = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool is_approvalSpecified
      {
        get { return _is_approval != null; }
        // Setting is_approvalSpecified to true on an absent field stores false and marks it
        // present. Setting it to false clears it to null.
        set { if(value == (_is_approval==null))_is_approval = value ? this.is_approval : (bool?)null; }
      }
      private bool ShouldSerializeis_approval() { return is_approvalSpecified; }
      private void Resetis_approval() { is_approvalSpecified = false; }
      
      /// <summary>
      /// member_info reuses the Ocean.Proto.MemberInfo type, the same one JoinParams uses under tag
      /// 5.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"member_info", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Ocean.Proto.MemberInfo member_info
      {
        get { return _member_info; }
        set { _member_info = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// JoinParams carries the same kinds of data as InviteParams, but with tags 1 to 5 in a
    /// different order. The two cannot be decoded as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinParams")]
    public class JoinParams : global::ProtoBuf.IExtensible
    {
      private uint _joiner;
      private ulong _group;
      private global::Ocean.Data.Group.Properties _group_properties = null;
      
      private bool? _is_request;
      private global::Ocean.Proto.MemberInfo _member_info = null;
      private global::ProtoBuf.IExtension extensionObject;
      public JoinParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"joiner", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint joiner
      {
        get { return _joiner; }
        set { _joiner = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
      public ulong Group
      {
        get { return _group; }
        set { _group = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"group_properties", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Ocean.Data.Group.Properties group_properties
      {
        get { return _group_properties; }
        set { _group_properties = value; }
      }
      /// <summary>
      /// This is an optional flag. Reading it without checking is_requestSpecified cannot tell "not
      /// a request" from "not sent".
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_request", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public bool is_request
      {
        get { return _is_request ?? default(bool); }
        set { _is_request = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool is_requestSpecified
      {
        get { return _is_request != null; }
        set { if(value == (_is_request==null))_is_request = value ? this.is_request : (bool?)null; }
      }
      private bool ShouldSerializeis_request() { return is_requestSpecified; }
      private void Resetis_request() { is_requestSpecified = false; }
      
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"member_info", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Ocean.Proto.MemberInfo member_info
      {
        get { return _member_info; }
        set { _member_info = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The kicked id and group use the same encodings as the invitee and group in InviteParams: a
    /// 32-bit varint and a fixed64.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickParams")]
    public class KickParams : global::ProtoBuf.IExtensible
    {
      private uint _kicked;
      private ulong _group;
      private string _kicked_name;
      private global::ProtoBuf.IExtension extensionObject;
      public KickParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kicked", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint kicked
      {
        get { return _kicked; }
        set { _kicked = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
      public ulong Group
      {
        get { return _group; }
        set { _group = value; }
      }
      /// <summary>
      /// An absent kicked_name reads as an empty string. Set kicked_nameSpecified to false to drop
      /// it from the output.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kicked_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string kicked_name
      {
        get { return _kicked_name ?? string.Empty; }
        set { _kicked_name = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool kicked_nameSpecified
      {
        get { return _kicked_name != null; }
        set { if(value == (_kicked_name==null))_kicked_name = value ? this.kicked_name : null; }
      }
      private bool ShouldSerializekicked_name() { return kicked_nameSpecified; }
      private void Resetkicked_name() { kicked_nameSpecified = false; }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// LeaveParams has no member id field of its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveParams")]
    public class LeaveParams : global::ProtoBuf.IExtensible
    {
      private ulong _group;
      private string _leaver_name;
      private global::ProtoBuf.IExtension extensionObject;
      public LeaveParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"group", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
      public ulong Group
      {
        get { return _group; }
        set { _group = value; }
      }
      /// <summary>
      /// leaver_name is optional and follows the same toggle rule as the other Specified
      /// properties.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leaver_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string leaver_name
      {
        get { return _leaver_name ?? string.Empty; }
        set { _leaver_name = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool leaver_nameSpecified
      {
        get { return _leaver_name != null; }
        set { if(value == (_leaver_name==null))_leaver_name = value ? this.leaver_name : null; }
      }
      private bool ShouldSerializeleaver_name() { return leaver_nameSpecified; }
      private void Resetleaver_name() { leaver_nameSpecified = false; }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// MatchParams wraps a single required enum value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchParams")]
    public class MatchParams : global::ProtoBuf.IExtensible
    {
      private global::Ocean.Data.Group.MatchStatus _match_status;
      private global::ProtoBuf.IExtension extensionObject;
      public MatchParams() {}
      
      /// <summary>
      /// The enum is written as a varint of its underlying integer. A negative member value would
      /// take 10 bytes, and a value the receiving enum does not define may fail to deserialize.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"match_status", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::Ocean.Data.Group.MatchStatus match_status
      {
        get { return _match_status; }
        set { _match_status = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// MemberFlagsParams pairs a 32-bit user id with a MemberFlags value. Both are required, so
    /// both are always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberFlagsParams")]
    public class MemberFlagsParams : global::ProtoBuf.IExtensible
    {
      private uint _user;
      private global::Ocean.Data.Group.MemberFlags _flags;
      private global::ProtoBuf.IExtension extensionObject;
      public MemberFlagsParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint user
      {
        get { return _user; }
        set { _user = value; }
      }
      /// <summary>
      /// The flags are encoded as one varint of the enum's integer value, so the receiver must use
      /// the same enum numbering.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"flags", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::Ocean.Data.Group.MemberFlags flags
      {
        get { return _flags; }
        set { _flags = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// All three fields are required and are written even when they hold defaults: false, 0 and 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfferParams")]
    public class OfferParams : global::ProtoBuf.IExtensible
    {
      private bool _claimed;
      private uint _item_id;
      private int _expiration_time;
      private global::ProtoBuf.IExtension extensionObject;
      public OfferParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"claimed", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public bool claimed
      {
        get { return _claimed; }
        set { _claimed = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint item_id
      {
        get { return _item_id; }
        set { _item_id = value; }
      }
      /// <summary>
      /// expiration_time is a signed int encoded as a two's-complement varint. A value of 60 takes
      /// one byte, but -1 takes 10 bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expiration_time", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public int expiration_time
      {
        get { return _expiration_time; }
        set { _expiration_time = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// OnlineParams holds a single required flag. Because it is required, false is written
    /// explicitly rather than omitted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnlineParams")]
    public class OnlineParams : global::ProtoBuf.IExtensible
    {
      private bool _is_online;
      private global::ProtoBuf.IExtension extensionObject;
      public OnlineParams() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_online", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public bool is_online
      {
        get { return _is_online; }
        set { _is_online = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  
  /// <summary>
  /// GuildCreate is a top-level message whose only field is a required nested Properties message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildCreate")]
  public class GuildCreate : global::ProtoBuf.IExtensible
  {
    private global::Ocean.Data.Group.Properties _properties;
    private global::ProtoBuf.IExtension extensionObject;
    public GuildCreate() {}
    
    /// <summary>
    /// properties is a required reference field with no DefaultValue attribute, so it is meant to
    /// be set before serialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"properties", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public global::Ocean.Data.Group.Properties properties
    {
      get { return _properties; }
      set { _properties = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
    public enum Opcode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=115)]
      OPCODE = 115
    }
  
  }
  
  /// <summary>
  /// All three flags are optional nullable booleans, so a reply can report only some checks. Any
  /// flag not sent reads as false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildNameAvailability")]
  public class GuildNameAvailability : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null value means this check was not reported, which differs from false. Use
    /// guild_name_availableSpecified before trusting the getter.
    /// </summary>
    private bool? _guild_name_available;
    private bool? _guild_tag_available;
    private bool? _guild_description_available;
    private global::ProtoBuf.IExtension extensionObject;
    public GuildNameAvailability() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_name_available", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public bool guild_name_available
    {
      get { return _guild_name_available ?? default(bool); }
      set { _guild_name_available = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool guild_name_availableSpecified
    {
      get { return _guild_name_available != null; }
      // Setting this to true on an absent field stores false and marks it present. Setting it to
      // false removes it.
      set { if(value == (_guild_name_available==null))_guild_name_available = value ? this.guild_name_available : (bool?)null; }
    }
    private bool ShouldSerializeguild_name_available() { return guild_name_availableSpecified; }
    private void Resetguild_name_available() { guild_name_availableSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_tag_available", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public bool guild_tag_available
    {
      get { return _guild_tag_available ?? default(bool); }
      set { _guild_tag_available = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool guild_tag_availableSpecified
    {
      get { return _guild_tag_available != null; }
      set { if(value == (_guild_tag_available==null))_guild_tag_available = value ? this.guild_tag_available : (bool?)null; }
    }
    private bool ShouldSerializeguild_tag_available() { return guild_tag_availableSpecified; }
    private void Resetguild_tag_available() { guild_tag_availableSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_description_available", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public bool guild_description_available
    {
      get { return _guild_description_available ?? default(bool); }
      set { _guild_description_available = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool guild_description_availableSpecified
    {
      get { return _guild_description_available != null; }
      set { if(value == (_guild_description_available==null))_guild_description_available = value ? this.guild_description_available : (bool?)null; }
    }
    private bool ShouldSerializeguild_description_available() { return guild_description_availableSpecified; }
    private void Resetguild_description_available() { guild_description_availableSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The Opcode of GuildNameAvailability is distinct from the values in GuildCreate and
    /// GuildSearch.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
    public enum Opcode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=199)]
      OPCODE = 199
    }
  
  }
  
  /// <summary>
  /// GuildSearch is a top-level request message with one optional string field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSearch")]
  public class GuildSearch : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A null value leaves the search text off the wire. An empty string set through the setter is
    /// still written as a zero-length field.
    /// </summary>
    private string _partial_name;
    private global::ProtoBuf.IExtension extensionObject;
    public GuildSearch() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partial_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string partial_name
    {
      // The getter returns an empty string whether the text was never set or was set to empty.
      // Only partial_nameSpecified tells the two apart.
      get { return _partial_name ?? string.Empty; }
      set { _partial_name = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    public bool partial_nameSpecified
    {
      get { return _partial_name != null; }
      set { if(value == (_partial_name==null))_partial_name = value ? this.partial_name : null; }
    }
    private bool ShouldSerializepartial_name() { return partial_nameSpecified; }
    private void Resetpartial_name() { partial_nameSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// This nested Opcode enum shares its name with the enums in the other top-level messages.
    /// Refer to it through its enclosing type, as GuildSearch.Opcode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
    public enum Opcode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=37)]
      OPCODE = 37
    }
  
  }
  
}
