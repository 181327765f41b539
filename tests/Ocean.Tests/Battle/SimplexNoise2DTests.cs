/*
 * Checks SimplexNoise2D by sampling Generate over fixed points: equal seeds must agree at every
 * point and another seed must differ at one or more, while values stay within -1 to 1, move little
 * over a 0.001 step, and reach past both -0.5 and 0.5.
 */
using Xunit;

namespace Ocean.Tests.Battle
{
    public class SimplexNoise2DTests
    {
        [Fact]
        public void SameSeedGivesTheSameWavesAndAnotherSeedOtherWaves()
        {
            var a = new SimplexNoise2D(24301);
            var b = new SimplexNoise2D(24301);
            var c = new SimplexNoise2D(7);

            bool differs = false;
            for (int i = 0; i < 200; ++i)
            {
                // The points run along a line from (-20, -30) to about (53.6, 75.5).
                float x = i * 0.37f - 20, y = i * 0.53f - 30;
                Assert.Equal(a.Generate(x, y), b.Generate(x, y));
                differs |= a.Generate(x, y) != c.Generate(x, y);
            }
            Assert.True(differs);
        }

        [Fact]
        public void ValuesStayWithinOneAndVarySmoothly()
        {
            var noise = new SimplexNoise2D(24301);
            // Starting at 0 means the final check passes only when samples themselves go below
            // -0.5 and above 0.5.
            float min = 0, max = 0;
            for (int i = 0; i < 100; ++i)
            {
                for (int j = 0; j < 100; ++j)
                {
                    // The grid spans x from 0 to 12.87 and y from 0 to 16.83.
                    float x = i * 0.13f, y = j * 0.17f;
                    float v = noise.Generate(x, y);
                    Assert.InRange(v, -1f, 1f);
                    // A step of 0.001 changes the value by little.
                    Assert.InRange(noise.Generate(x + 0.001f, y) - v, -0.02f, 0.02f);
                    min = System.Math.Min(min, v);
                    max = System.Math.Max(max, v);
                }
            }
            // The range is used, not just a sliver of it.
            Assert.True(min < -0.5f && max > 0.5f, min + " .. " + max);
        }
    }
}
