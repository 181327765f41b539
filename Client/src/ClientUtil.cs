/// <summary>
/// The transport's packet trace hook: every PacketEvent is counted in rtc.Counters.
/// </summary>
public static class ClientUtil {
    public static void LogMessage(PacketEvent ev, uint fullSequence, ushort opcode, Ocean.Proto.Channel.Semantic chan, RTC rtc, object msg, int len) {
        rtc.Counters.Add(ev);
    }
}

// RTC.cs imports these namespaces; nothing lives in them.
namespace Common { }
namespace background_thread { }
