using Ocean.Data;

/// <summary>
/// A chat or group address: the group type in the high 32 bits of the protocol's 64-bit "Group"
/// value and the id in the low 32 bits. The default address (0) is the global chat.
/// </summary>
public struct GroupAddress
{
    public Group.Type Type { get; private set; }
    public uint Id { get; private set; }

    public GroupAddress(Group.Type type, uint id) : this()
    {
        Type = type;
        Id = id;
    }

    public ulong Repr
    {
        get { return ((ulong)(uint)Type << 32) | Id; }
    }

    public static GroupAddress FromRepr(ulong repr)
    {
        return new GroupAddress((Group.Type)(uint)(repr >> 32), (uint)repr);
    }

    /// <summary>
    /// The user id of a user address, such as a message sender; for other types it is the group id.
    /// </summary>
    public uint GetUserId()
    {
        return Id;
    }

    public override string ToString()
    {
        return Type + ":" + Id;
    }
}
