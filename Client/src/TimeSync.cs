using System;
using System.Threading;
using MathNet.Numerics.Statistics;
using Ocean.Proto;

/**
 * Triggers time synchronization with the server and tracks its offset.
 */
/// <summary>
/// Handles synchronisation between local and remote clocks.
/// </summary>
public class TimeSync
{
	internal TimeSync(RTC rtc)
	{
		m_rtc = rtc;
		m_lastTimeSync = m_rtc.ConnectionLocalClock;
		m_delta = new double[MAX_COUNT];
		m_count = 0;
		m_index = 0;
	}

	//! Calling this regularly will make sure the time sync is running.
	internal void Update()
	{
		// The server end (RTC(Socket)) only answers; the client starts every sync.
		if (m_rtc.IsServerEnd)
			return;
		// Syncs are sent every 50 ms until MIN_COUNT samples exist, then every 3 s.
		long tsinterval = m_count < MIN_COUNT ? 50*1000 : 3000*1000;

		long now = m_rtc.ConnectionLocalClock;
		if (now - m_lastTimeSync > tsinterval)
		{
			m_lastTimeSync = now;
			m_rtc.SendInternal(new global::Ocean.Proto.TimeSync {
					sent_at = m_rtc.ConnectionLocalClock
				}, global::Ocean.Proto.Channel.Semantic.Unreliable);
		}
	}

	long Delta {
		get { return Interlocked.Read(ref m_deltaMean); }
	}

	/// <summary>
	/// Converts the given local clock value to a remote clock.
	/// </summary>
	public long LocalToRemote(long localClock)
	{
		return localClock + Delta;
	}

	/// <summary>
	/// Converts the given remote clock value to a local clock.
	/// </summary>
	public long RemoteToLocal(long remoteClock)
	{
		return remoteClock - Delta;
	}

	/// <summary>
	/// Determines if the clocks are synchronised.
	/// </summary>
	public bool Ready
	{
		// At least three samples are needed.
		get { return Interlocked.Read(ref m_count) > 2; }
	}

	internal void Handle(global::Ocean.Proto.TimeSync timeSync)
	{
		if (timeSync.reply_atSpecified && m_rtc.IsServerEnd)
		{
			// The client bounced our stamp back: reply_at is our clock, so this is our round trip.
			// It is not bounced again, or the two ends would echo it forever.
			m_rtc.RTT.Update(m_rtc.ConnectionLocalClock - timeSync.reply_at);
		}
		else if (timeSync.reply_atSpecified)
		{
			// calculate dt in connection local clock domain (usec)
			long     dt = m_rtc.ConnectionLocalClock - timeSync.sent_at;
			// A negative round trip is thrown away, so it never reaches the RTT or the mean.
			if (dt < 0)
			{
				UnityEngine.Debug.LogError("timesync arrived before sent; clock changed?");
				return;
			}

			// save the local rtt which is used for timeout calculations
			m_rtc.RTT.Update (dt);

			// estimate the remote time that corresponds to our transmission
			long remote_at = timeSync.sent_at + (dt >> 1);

			// calculate dt in remote clock domain (msec)
			double met = (timeSync.reply_at - remote_at) * 0.001;
			// submit it to the list of measurements
			m_delta[m_index] = met;

			// advance the measurement index
			m_index = (m_index + 1) % m_delta.Length;

			// count the measurements
			Interlocked.Exchange(ref m_count, Math.Min(m_count + 1, m_delta.Length));
			Interlocked.Exchange(ref m_deltaMean, (long)(ArrayStatistics.Mean (m_delta, 0, (int)m_count) * 1000.0));

			// bounce it back so the server can reply again
			m_rtc.SendInternal(timeSync, global::Ocean.Proto.Channel.Semantic.Unreliable);
		}
		else
		{
			// Sync started by the server: stamp our clock and send it back.
			timeSync.reply_at = m_rtc.ConnectionLocalClock;
			m_rtc.SendInternal(timeSync, global::Ocean.Proto.Channel.Semantic.Unreliable);
		}
	}

	/// <summary>
	/// Reset estimate and require new measurements.
	/// </summary>
	/// <remarks>
	/// Should be used between server sessions.
	/// </remarks>
	public void HardSync()
	{
		// Ready is false until three more samples arrive.
		m_count = 0;
		m_index = 0;
	}

	long              m_lastTimeSync;
	double[]          m_delta;
	long              m_deltaMean;
	long              m_count;
	int               m_index;

	RTC       m_rtc;

	static readonly uint MIN_COUNT = 20;
	static readonly uint MAX_COUNT = 40;
}
