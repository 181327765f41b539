/*
 * Nests four enums and the Properties message inside the field-less Group message. Properties is
 * the only type here with serialized fields: five optional members, each backed by a nullable
 * field so that "unset" and "set to the default" stay distinct. Its getters return a default when
 * a field is unset. Each Specified property reports and controls presence, and protobuf-net checks
 * it to decide whether to write the field.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Group")]
  public class Group : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Null", Value=0)]
      Null = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Client", Value=1)]
      Client = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Fleet", Value=2)]
      Fleet = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Guild", Value=3)]
      Guild = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Global", Value=4)]
      Global = 4,
            
      /// <summary>
      /// ServerLocal shares 0 with Null, so a Type read as 0 equals both names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ServerLocal", Value=0)]
      ServerLocal = 0
    }
    [global::ProtoBuf.ProtoContract(Name=@"GroupFlags")]
    public enum GroupFlags
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"GROUP_NONE", Value=0)]
      GROUP_NONE = 0,
            
      /// <summary>
      /// The GroupFlags values 1, 2 and 4 are single bits. An OR such as GROUP_INVITEONLY |
      /// GROUP_HIRING gives 5, which has no name of its own.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GROUP_INVITEONLY", Value=1)]
      GROUP_INVITEONLY = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GROUP_BYREQUEST", Value=2)]
      GROUP_BYREQUEST = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GROUP_HIRING", Value=4)]
      GROUP_HIRING = 4
    }
    [global::ProtoBuf.ProtoContract(Name=@"MemberFlags")]
    public enum MemberFlags
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_NONE", Value=0)]
      MEMBER_NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_LEADER", Value=1)]
      MEMBER_LEADER = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_OFFICER", Value=2)]
      MEMBER_OFFICER = 2,
            
      /// <summary>
      /// MEMBER_INVITEE is bit 30 and MEMBER_JOIN_REQUEST is bit 29, both above the low twelve
      /// bits.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_INVITEE", Value=1073741824)]
      MEMBER_INVITEE = 1073741824,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MEMBER_JOIN_REQUEST", Value=536870912)]
      MEMBER_JOIN_REQUEST = 536870912,
            
      /// <summary>
      /// PERSISTED_FLAGS, 4095, covers bits 0 to 11. Masking with it keeps LEADER and OFFICER but
      /// clears INVITEE and JOIN_REQUEST: MEMBER_LEADER | MEMBER_INVITEE is 1073741825, and
      /// 1073741825 &amp; 4095 gives 1.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PERSISTED_FLAGS", Value=4095)]
      PERSISTED_FLAGS = 4095
    }
    [global::ProtoBuf.ProtoContract(Name=@"MatchStatus")]
    public enum MatchStatus
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ENQUEUED", Value=1)]
      ENQUEUED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IN_ARENA", Value=2)]
      IN_ARENA = 2
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Properties")]
    public class Properties : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A null value means the name field is absent. The getter maps that to an empty string, so
      /// read nameSpecified to tell an absent name from an empty one.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name ?? (string)""; }
        set { _name = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        // Changes presence only when the request differs from the current state. Setting true on
        // an unset field stores the current default, here "". Setting false on a set field clears
        // it back to null. A request that matches the current state leaves the field alone.
        set { if (value == (_name == null)) _name = value ? name : (string)null; }
      }
      
      private string _description;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string description
      {
        get { return _description ?? (string)""; }
        set { _description = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool descriptionSpecified
      {
        get { return _description != null; }
        set { if (value == (_description == null)) _description = value ? description : (string)null; }
      }
      
      private string _tag;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string tag
      {
        get { return _tag ?? (string)""; }
        set { _tag = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool tagSpecified
      {
        get { return _tag != null; }
        set { if (value == (_tag == null)) _tag = value ? tag : (string)null; }
      }
      
      /// <summary>
      /// A null _flags means unset. In that case flags reads as GROUP_NONE and flagsSpecified is
      /// false.
      /// </summary>
      private global::Ocean.Data.Group.GroupFlags? _flags;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::Ocean.Data.Group.GroupFlags flags
      {
        get { return _flags ?? global::Ocean.Data.Group.GroupFlags.GROUP_NONE; }
        set { _flags = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool flagsSpecified
      {
        get { return _flags != null; }
        set { if (value == (_flags == null)) _flags = value ? flags : (global::Ocean.Data.Group.GroupFlags?)null; }
      }
      
      /// <summary>
      /// Written as a plain varint under TwosComplement. An unset value reads as 0, so
      /// minimum_infamySpecified separates a stored 0 from no value at all.
      /// </summary>
      private uint? _minimumInfamy;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minimum_infamy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint minimum_infamy
      {
        get { return _minimumInfamy ?? default(uint); }
        set { _minimumInfamy = value; }
      }
      [global::System.ComponentModel.Browsable(false)]
      public bool minimum_infamySpecified
      {
        get { return _minimumInfamy != null; }
        set { if (value == (_minimumInfamy == null)) _minimumInfamy = value ? minimum_infamy : (uint?)null; }
      }
      /// <summary>
      /// Properties keeps its own extension store, separate from the enclosing Group's, for unknown
      /// fields found inside a Properties message.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
