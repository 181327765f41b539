using System;

/// <summary>
/// 2D simplex noise (after Stefan Gustavson's description of Ken Perlin's method). Values lie in
/// [-1, 1] and vary smoothly, with features about one unit apart. The pattern depends only on the
/// seed, so every client given the same seed samples the same waves.
/// </summary>
public class SimplexNoise2D
{
    static readonly int[] GRAD_X = { 1, -1, 1, -1, 1, -1, 1, -1, 0, 0, 0, 0 };
    static readonly int[] GRAD_Y = { 1, 1, -1, -1, 0, 0, 0, 0, 1, -1, 1, -1 };

    static readonly double F2 = 0.5 * (Math.Sqrt(3.0) - 1.0);
    static readonly double G2 = (3.0 - Math.Sqrt(3.0)) / 6.0;

    // 512 entries: the 256-entry permutation twice, so indices need no wrapping.
    readonly int[] m_perm = new int[512];

    public SimplexNoise2D()
        : this((int)Ocean.Proto.Constants.WAVE_SIMPLEXNOISE_SEED)
    {
    }

    /// <summary>
    /// Shuffles 0..255 with a fixed linear congruential generator started from the seed, so the
    /// table does not depend on the platform's random number generator.
    /// </summary>
    public SimplexNoise2D(int seed)
    {
        int[] p = new int[256];
        for (int i = 0; i < 256; ++i)
        {
            p[i] = i;
        }

        uint state = (uint)seed;
        for (int i = 255; i > 0; --i)
        {
            state = state * 1664525u + 1013904223u;
            int j = (int)((state >> 8) % (uint)(i + 1));
            int tmp = p[i];
            p[i] = p[j];
            p[j] = tmp;
        }

        for (int i = 0; i < 512; ++i)
        {
            m_perm[i] = p[i & 255];
        }
    }

    public float Generate(float x, float y)
    {
        // Skew the input space to find the simplex (triangle) the point is in.
        double s = (x + y) * F2;
        int i = FastFloor(x + s);
        int j = FastFloor(y + s);
        double t = (i + j) * G2;
        double x0 = x - (i - t);
        double y0 = y - (j - t);

        // Lower or upper triangle of the skewed cell.
        int i1 = x0 > y0 ? 1 : 0;
        int j1 = x0 > y0 ? 0 : 1;

        double x1 = x0 - i1 + G2;
        double y1 = y0 - j1 + G2;
        double x2 = x0 - 1.0 + 2.0 * G2;
        double y2 = y0 - 1.0 + 2.0 * G2;

        int ii = i & 255;
        int jj = j & 255;
        int gi0 = m_perm[ii + m_perm[jj]] % 12;
        int gi1 = m_perm[ii + i1 + m_perm[jj + j1]] % 12;
        int gi2 = m_perm[ii + 1 + m_perm[jj + 1]] % 12;

        double n = Corner(gi0, x0, y0) + Corner(gi1, x1, y1) + Corner(gi2, x2, y2);

        // Scales the sum of the three corners to [-1, 1].
        return (float)(70.0 * n);
    }

    static double Corner(int gi, double x, double y)
    {
        double t = 0.5 - x * x - y * y;
        if (t < 0)
        {
            return 0.0;
        }
        t *= t;
        return t * t * (GRAD_X[gi] * x + GRAD_Y[gi] * y);
    }

    static int FastFloor(double v)
    {
        int i = (int)v;
        return v < i ? i - 1 : i;
    }
}
