using UnityEngine;
using System.Collections.Generic;


/// Collects samples from arbitrary time points, performing statistic.
public class StatSampler {
    /// Duration of the sampling window, in milliseconds.
    private long m_samplingWindow;

    /// Current sampling base.
    private long m_base;

    /// Current accumulator value.
    private float m_acc;

    /// Sample value to output value conversion ratio.
    /// When the element of the sample is in units streamed per seconds,
    /// this value offsets must be set so that output becomes as well.
    private float m_ratio;

    /// Collection of accumulators collected on discrete sampling windows
    /// defined according to m_samplingWindow.
    private List<float> m_samples;

    /// Count of the accumulator samples to keep.
    /// Samples are dropped as window slides.
    private int m_windowCount;

    /// <summary>
    /// Timestamps passed to Push must use t0's time base; the first window opens at t0.
    /// </summary>
    public StatSampler(long samplingWindow, float outputConversionRatio, int windowCount, long t0) {
        m_samplingWindow = samplingWindow;
        m_base = t0;
        m_acc = 0;
        m_ratio = outputConversionRatio;
        m_samples = new List<float>();
        m_windowCount = windowCount;
    }

    /// Feed the collector samples.
    ///
    /// Push() promises to be called per-frame inside the life time of
    /// the StatSampler object, i.e. there's no time gap between calls
    /// as per frame.  The timestamp is expected to have millisecond
    /// granularity.
    ///
    /// The timestamp provided must be monotonically increasing for each
    /// calls except for round-ups.  Otherwise the behavior is not defined.
    public void Push(float sample, long t) {
        // The sample is added before the window check, so the sample that closes a window counts
        // toward that window and the next one starts empty.
        m_acc += sample;

        /// Create another window and push it to the window container.
        if (t - m_base > m_samplingWindow) {
            // Reached only once more than samplingWindow ms have passed: with base 0 and window
            // 1000, t=1000 stays open and t=1001 closes it.
            m_samples.Add(m_acc);

            /// Drop the windows beyond the configured capacity.
            if (m_samples.Count > m_windowCount) {
                // Keeps at most windowCount windows and drops the oldest first.
                m_samples.RemoveAt(0);
            }

            // The new base is the closing timestamp, not base plus window, so window edges move
            // with frame timing.
            m_base = t;
            m_acc = 0;
        }
    }

    /// Calculate sample mean.
    public float Mean {
        get {
            // Returns 0 until the first window has closed.
            if (m_samples.Count == 0) {
                return 0.0f;
            }

            float acc = 0;
            for (int i = 0;i < m_samples.Count;++i) {
                acc += m_samples[i];
            }

            acc /= m_samples.Count;

            // Example: window sums averaging 500 over a 1000 ms window with ratio 1000 give 500
            // per second.
            return m_ratio * acc / m_samplingWindow;
        }
    }

    /// Obtain the latest statistics.
    public float Latest {
        get {
            if (m_samples.Count == 0) {
                return 0.0f;
            }

            float acc = m_samples[m_samples.Count - 1];

            return m_ratio * acc / m_samplingWindow;
        }
    }
}
