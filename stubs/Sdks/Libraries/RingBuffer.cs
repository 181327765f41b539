// Stand-in for disruptor-unity3d's RingBuffer<T>: a thread-safe queue between one producer and one
// consumer thread, here a ConcurrentQueue<T>. The capacity is checked but not enforced.
using System;
using System.Collections.Concurrent;

namespace DisruptorUnity3d
{
    public class RingBuffer<T>
    {
        private readonly ConcurrentQueue<T> m_queue = new ConcurrentQueue<T>();

        public RingBuffer(int capacity)
        {
            if (capacity <= 0) throw new ArgumentOutOfRangeException("capacity");
        }

        public void Enqueue(T item)
        {
            m_queue.Enqueue(item);
        }

        public bool TryDequeue(out T item)
        {
            return m_queue.TryDequeue(out item);
        }

        public int Count
        {
            get { return m_queue.Count; }
        }
    }
}
