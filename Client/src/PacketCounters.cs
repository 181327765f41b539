/*
 * Counts packet events, one slot for each PacketEvent value.
 */
using Proto;

public class PacketCounters
{
    /// <summary>
    /// Indexed by (int)PacketEvent, so event values must lie from 0 to 6.
    /// </summary>
    public long[] Counters = new long[7];

    public void Add(PacketEvent ev)
    {
        Counters[(int)ev] += 1;
    }
}
