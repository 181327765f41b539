using System.Diagnostics;

/// <summary>
/// Timing based on the approach of *Jacobson/Karels*. Like TCP.
/// </summary>
public class RTT
{
	/// <summary>
	/// The estimate moves an eighth of the way toward each new sample, so one outlier shifts it
	/// only a little.
	/// </summary>
	const double GAIN = 0.125;
	const double DGAIN = 0.25;

	long m_approx;
	long m_dev;
	long m_t0;

	public RTT()
	{
		m_t0 = Stopwatch.GetTimestamp();

		// set initial conservative timeout estimates
		m_approx = 0;
		m_dev = 2000000;
	}

	static readonly double s_usecPerTick = 1e+6 / Stopwatch.Frequency;

	long ElapsedTicks {
		get { return Stopwatch.GetTimestamp() - m_t0; }
	}

	public void Update(long microseconds)
	{
		long err = microseconds - m_approx;
		m_approx = (long)(m_approx + GAIN * err);
		// The deviation moves a quarter of the way toward |err|. From 2000000, a 1000 microsecond
		// sample gives 1500250.
		m_dev = (long)(m_dev + DGAIN * (System.Math.Abs(err) - m_dev));
	}

	public long Timeout {
		// Before any sample this is 0 + 4 * 2000000 = 8000000 microseconds.
		get { return m_approx + 4 * m_dev; }
	}

	public long Roundtrip {
		get { return m_approx; }
	}

	/// <summary>
	/// Get monotonic, local time in microseconds since RTT initialization.
	/// Never use it as an absolute timestamp.
	/// </summary>
	public long Now {
		get { return (long)(ElapsedTicks * s_usecPerTick); }
	}

	/// <summary>
	/// Offset our time origin by diff
	/// </summary>
	public void ApplyOffset(System.TimeSpan diff)
	{
		// Moving the origin forward by diff makes Now read diff less from here on.
		m_t0 += (long)(Stopwatch.Frequency * diff.TotalSeconds);
	}
}
