/// <summary>
/// A state object to keep track of window-based flow control for client-server communication
/// </summary>
public class State
{
    /// <summary>
    /// Fields only. Nothing here checks their ranges or how they relate.
    /// </summary>
    public uint LowSequence;
    public uint Epoch;
    public uint AckCounter;
    public uint Window;
}
