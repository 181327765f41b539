using Xunit;

namespace Ocean.Tests.Battle
{
    public class SweeperTests
    {
        static Circle Moving(float x, float y, float vx, float vy, float r) =>
            new Circle { X = new PlaneVector(x, y), V = new PlaneVector(vx, vy), R = r };

        [Fact]
        public void FindsTheFirstContactWithASegmentAcrossThePath()
        {
            // Radius 1 moving 10 north; the segment lies at y = 5, so the rim touches it after 4
            // units, 0.4 of the move, and leaves it after 6 (0.6).
            var hit = Sweeper.SweepCircleLineSegment(Moving(0, 0, 0, 10, 1), new PlaneVector(-5, 5), new PlaneVector(5, 5));

            Assert.True(hit.HasValue);
            Assert.Equal(0.4f, hit.Value.Begin, 4);
            Assert.Equal(0.6f, hit.Value.End, 4);
            Assert.Equal(0, hit.Value.ImpactVector.x, 4);
            Assert.Equal(1, hit.Value.ImpactVector.y, 4);
        }

        [Fact]
        public void GrazingASegmentEndHitsItsEndPoint()
        {
            // Passing beside the segment's end at (0,5): the first contact is with that point,
            // when the centre is 1 away from it, at (0.6, 4.2).
            var hit = Sweeper.SweepCircleLineSegment(Moving(0.6f, 0, 0, 10, 1), new PlaneVector(-5, 5), new PlaneVector(0, 5));

            Assert.True(hit.HasValue);
            Assert.Equal(0.42f, hit.Value.Begin, 4);
            Assert.Equal(-0.6f, hit.Value.ImpactVector.x, 4);
            Assert.Equal(0.8f, hit.Value.ImpactVector.y, 4);
        }

        [Fact]
        public void MissesASegmentOutOfReach()
        {
            Assert.Null(Sweeper.SweepCircleLineSegment(Moving(2.5f, 0, 0, 10, 1), new PlaneVector(-5, 5), new PlaneVector(0, 5)));
        }

        [Fact]
        public void AStillCircleOverlappingASegmentTouchesItForAllTime()
        {
            var hit = Sweeper.SweepCircleLineSegment(Moving(0, 4.5f, 0, 0, 1), new PlaneVector(-5, 5), new PlaneVector(5, 5));

            Assert.True(hit.HasValue);
            Assert.True(float.IsNegativeInfinity(hit.Value.Begin));
            Assert.True(float.IsPositiveInfinity(hit.Value.End));
        }
    }
}
