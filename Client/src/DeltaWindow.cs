using System.Collections.Generic;

/// <summary>
/// The last size samples pushed, oldest first, to be sent as a delta: DataRange leaves out the
/// leading samples that equal the one after them, and Offset is how many it leaves out, so
/// DataRange item k is window sample Offset + k. A window that never changed sends one sample.
/// </summary>
public class DeltaWindow<T> {
    private readonly T[] m_samples;
    private int m_oldest;

    public DeltaWindow(int size, T initial) {
        m_samples = new T[size];
        for (int i = 0; i < size; ++i)
            m_samples[i] = initial;
    }

    public void Push(T value) {
        m_samples[m_oldest] = value;
        m_oldest = (m_oldest + 1) % m_samples.Length;
    }

    private T At(int i) {
        return m_samples[(m_oldest + i) % m_samples.Length];
    }

    public T Latest {
        get { return At(m_samples.Length - 1); }
    }

    public int Offset {
        get {
            var equal = EqualityComparer<T>.Default;
            int offset = 0;
            while (offset < m_samples.Length - 1 && equal.Equals(At(offset), At(offset + 1)))
                ++offset;
            return offset;
        }
    }

    public IEnumerable<T> DataRange {
        get {
            for (int i = Offset; i < m_samples.Length; ++i)
                yield return At(i);
        }
    }
}
