/*
 * Declares the Criteria enum, values 1 to 5 with no zero member, inside a field-less protobuf-net
 * message whose only state is the extension object.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanCriteria")]
  public class BanCriteria : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Criteria")]
    public enum Criteria
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_ID", Value=1)]
      USER_ID = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEVICE_ID", Value=2)]
      DEVICE_ID = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HATCH_ID", Value=3)]
      HATCH_ID = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GAME_CENTER_ID", Value=4)]
      GAME_CENTER_ID = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAY_ID", Value=5)]
      GOOGLE_PLAY_ID = 5
    }
   /// <summary>
   /// Explicit IExtensible implementation. With createIfMissing false and nothing stored,
   /// Extensible.GetExtensionObject returns null instead of allocating a new extension.
   /// </summary>
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
