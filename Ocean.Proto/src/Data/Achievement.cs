/*
 * Wraps an achievement grouping enum in a protobuf-net message that has no fields of its own. Its
 * only state is the extension object, which keeps unknown wire fields.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achievement")]
  public class Achievement : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Group")]
    public enum Group
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CAPTAIN", Value=1)]
      CAPTAIN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT", Value=2)]
      COMBAT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HEROIC", Value=3)]
      HEROIC = 3,
            
      /// <summary>
      /// ALL is the highest value, 4. No member is 0, so default(Group) matches none of the names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ALL", Value=4)]
      ALL = 4
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
