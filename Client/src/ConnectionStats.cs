/*
 * Each frame writes a debug readout of the realtime connection into a Text: mean send and receive
 * rates, round trip, instance age, wrapped clock and packet stats. It does nothing until the
 * connection and its RTC exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectionStats : MonoBehaviour
{
	public Text TextBox;

	void Update () {
		RealtimeConnection conn = SingletonPersistentBehaviour<RealtimeConnection>.Instance;
		if (conn == null)
		{
			return;
		}

		RTC rtc = conn.RTC;
		if (rtc == null)
		{
			return;
		}

		TextBox.text = string.Format("Send: {0:F2}KBps\nReceive: {1:F2}KBps\nPing: {2}msec\nInstance age: {3}\nWrapped clock: {4}\nTime since recv() success: {5:F2}\nUnconfirmed: {6}",
			rtc.TXBps.Mean / 1024,
			rtc.RXBps.Mean / 1024,
			(int)(rtc.RTT.Roundtrip / 1000),
			rtc.TimeSync.LocalToRemote(rtc.InstanceLocalClock) / 1e6,
			SyncedTime.FrameFixedNow.SecondsWrapped,
			rtc.TimeSinceLastPacket,
			rtc.Unconfirmed);
	}
}
