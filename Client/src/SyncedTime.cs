using System;

/// <summary>
/// A point in time on the server's instance clock, kept in microseconds: frame n starts at
/// n * TICK_USEC. Differences and offsets are in seconds.
/// </summary>
public struct SyncedTime {
	const long FRAME_USEC = (long)Ocean.Proto.Constants.TICK_USEC;
	const long WRAP_USEC = (long)Ocean.Proto.Constants.WAVE_WRAP_SECONDS * 1000000L;

	long m_usec;

	// The time of the frame being run, set by RTC.UpdateTime once per engine frame.
	public static SyncedTime FrameFixedNow { get; internal set; }

	// remoteMicroseconds is the server's connection clock, as TimeSync.LocalToRemote gives it.
	public static SyncedTime FromRemoteClock(long remoteMicroseconds, RTC rtc) {
		return new SyncedTime { m_usec = rtc.ConnectionClockToInstanceClock(remoteMicroseconds) };
	}

	// The frame this time falls in; its Time is the start of that frame.
	public Frame Frame {
		get {
			long id = m_usec >= 0 ? m_usec / FRAME_USEC : (m_usec + 1) / FRAME_USEC - 1;
			return new Frame { Id = (uint)id, Time = new SyncedTime { m_usec = id * FRAME_USEC } };
		}
	}

	public SyncedTime PlusFrames(int frames) {
		return new SyncedTime { m_usec = m_usec + frames * FRAME_USEC };
	}

	// Seconds within a WAVE_WRAP_SECONDS period, so that a float keeps its precision.
	public float SecondsWrapped {
		get {
			long usec = m_usec % WRAP_USEC;
			return (usec < 0 ? usec + WRAP_USEC : usec) * 1e-6f;
		}
	}

	public static float operator-(SyncedTime lhs, SyncedTime rhs) {
		return (lhs.m_usec - rhs.m_usec) * 1e-6f;
	}

	public static SyncedTime operator+(SyncedTime lhs, float seconds) {
		return new SyncedTime { m_usec = lhs.m_usec + (long)Math.Round(seconds * 1e6) };
	}

	public static SyncedTime operator-(SyncedTime lhs, float seconds) {
		return lhs + -seconds;
	}

	public static bool operator<(SyncedTime lhs, SyncedTime rhs) {
		return lhs.m_usec < rhs.m_usec;
	}

	public static bool operator>(SyncedTime lhs, SyncedTime rhs) {
		return lhs.m_usec > rhs.m_usec;
	}

	public static bool operator<=(SyncedTime lhs, SyncedTime rhs) {
		return lhs.m_usec <= rhs.m_usec;
	}

	public static bool operator>=(SyncedTime lhs, SyncedTime rhs) {
		return lhs.m_usec >= rhs.m_usec;
	}
}
