// Stand-in for Math.NET Numerics' ArrayStatistics: only the mean of a slice, which the client
// calls (the real package has no (data, start, count) overload).
using System;

namespace MathNet.Numerics.Statistics
{
    public static class ArrayStatistics
    {
        /// <summary>Arithmetic mean of data[start .. start + count); NaN when count is 0.</summary>
        public static double Mean(double[] data, int start, int count)
        {
            if (data == null) throw new ArgumentNullException("data");
            if (start < 0 || count < 0 || start > data.Length - count) throw new ArgumentOutOfRangeException("count");
            if (count == 0) return double.NaN;

            double sum = 0.0;
            for (int i = start; i < start + count; i++) sum += data[i];
            return sum / count;
        }
    }
}
