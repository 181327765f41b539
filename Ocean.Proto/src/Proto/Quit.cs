/*
 * Defines the disconnect request under opcode 5, a message with no fields of its own. Its encoded
 * body is empty unless unknown fields read earlier are held in the extension object and written
 * back.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     Quit: Request that the client disconnects from the gameserver.
    /// </summary>
    [ProtoContract(Name = @"Quit")]
    [Serializable]
    public class Quit : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 5)]
			OPCODE = 5,
		}

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
