using System;

/// <summary>
/// A history of at most capacity items; adding to a full buffer drops the oldest. Index 0 is the
/// oldest item, and a negative index counts from the newest: -1 is the newest.
/// </summary>
public class CircularBuffer<T> {
    private readonly T[] m_items;
    private int m_first;
    private int m_count;

    public CircularBuffer(int capacity) {
        m_items = new T[capacity];
    }

    public int Count {
        get { return m_count; }
    }

    public void Add(T item) {
        if (m_count < m_items.Length) {
            m_items[(m_first + m_count++) % m_items.Length] = item;
        } else {
            m_items[m_first] = item;
            m_first = (m_first + 1) % m_items.Length;
        }
    }

    public void Clear() {
        Array.Clear(m_items, 0, m_items.Length);
        m_first = 0;
        m_count = 0;
    }

    public T this[int i] {
        get {
            if (i < 0)
                i += m_count;
            if (i < 0 || i >= m_count)
                throw new IndexOutOfRangeException();
            return m_items[(m_first + i) % m_items.Length];
        }
    }

    /// <summary>
    /// For items ordered so that before holds for a leading run only: the index of the first item
    /// for which before is false, or Count if there is none.
    /// </summary>
    public int LowerBound(Func<T, bool> before) {
        int low = 0, high = m_count;
        while (low < high) {
            int mid = (low + high) / 2;
            if (before(this[mid]))
                low = mid + 1;
            else
                high = mid;
        }
        return low;
    }
}
