/*
 * Declares the Condition enum inside a field-less protobuf-net message that keeps only unknown
 * wire fields. Three names have the value 0, so 0 is the default for any field or variable of this
 * type.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EffectsCondition")]
  public class EffectsCondition : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Condition")]
    public enum Condition
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
      NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIDDEN_SELF", Value=1)]
      HIDDEN_SELF = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HIDDEN_TARGET", Value=2)]
      HIDDEN_TARGET = 2,
            
      /// <summary>
      /// Values jump from 2 to 5. No member is 3 or 4, so those numbers, whether read from the wire
      /// or cast in code, match no name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MOVING", Value=5)]
      MOVING = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STANDING", Value=6)]
      STANDING = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROJECTILE", Value=7)]
      PROJECTILE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_BUFFED", Value=8)]
      TARGET_BUFFED = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOURCE_BUFFED", Value=9)]
      SOURCE_BUFFED = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EFFECT", Value=10)]
      EFFECT = 10,
            
      /// <summary>
      /// MIN_LIFETIME, MIN_DISTANCE and MAX_DISTANCE take 11 to 13, continuing the unbroken run
      /// that starts at MOVING 5.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MIN_LIFETIME", Value=11)]
      MIN_LIFETIME = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MIN_DISTANCE", Value=12)]
      MIN_DISTANCE = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_DISTANCE", Value=13)]
      MAX_DISTANCE = 13,
            
      /// <summary>
      /// UNSPECIFIED and FALLBACK are both 0, like NONE, so default(Condition), NONE, UNSPECIFIED
      /// and FALLBACK all compare equal.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=0)]
      UNSPECIFIED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FALLBACK", Value=0)]
      FALLBACK = 0
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
