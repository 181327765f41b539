/// <summary>
/// Enumerates packet event kinds; MAX is declared last, so its value equals the number of other
/// members, seven.
/// </summary>
public enum PacketEvent
{
    Send,
    Recv,
    Stale,
    Ack,
    Future,
    FarFuture,
    Resend,
    MAX,
}
