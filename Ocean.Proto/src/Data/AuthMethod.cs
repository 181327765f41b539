/*
 * Declares the Method enum inside a field-less protobuf-net message. Each member's ProtoEnum Value
 * equals its C# value, 1 to 6, and that number is what goes on the wire.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthMethod")]
  public class AuthMethod : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Stays null until an extension is requested. It then holds fields read from the wire that
    /// this contract does not declare, so they are written back when the message is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Method")]
    public enum Method
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OCEAN", Value=1)]
      OCEAN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HATCH", Value=2)]
      HATCH = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEVICE", Value=3)]
      DEVICE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GAME_CENTER", Value=4)]
      GAME_CENTER = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAY", Value=5)]
      GOOGLE_PLAY = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FACE_BOOK", Value=6)]
      FACE_BOOK = 6
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
