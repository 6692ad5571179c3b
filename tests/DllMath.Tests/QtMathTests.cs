/*
 * xUnit tests fix the results expected from QtMath for angles, lengths, side tests, distances,
 * projections, slopes and crossings. They use small coordinates whose answers can be checked by
 * hand.
 */
using System.Drawing;

using DllBasicStruct;
using Xunit;

namespace DllMath.Tests
{
    public class QtMathTests
    {
        /// <summary>
        /// Uses the same clamp range as the Line constructor, so test points and line endpoints
        /// convert to Point alike.
        /// </summary>
        private static POS pos(float x, float y)
        {
            return new POS(x, y, -1, -1, -10000000, 10000000);
        }

        [Fact]
        public void getAngleOfLine()
        {
            // Angles are in degrees from the positive x axis: rising right gives 45, rising left
            // gives 135.
            Assert.Equal(45, QtMath.getAngle(new Line(0, 0, 10, 10)));
            Assert.Equal(135, QtMath.getAngle(new Line(0, 0, -10, 10)));
        }

        [Fact]
        public void getAngleBetween()
        {
            Assert.Equal(45, QtMath.getAngle(new Line(0, 0, 10, 0), new Line(5, 5, 15, 15)));
            Assert.Equal(135, QtMath.getAngle(pos(10, 0), pos(0, 0), pos(-10, 10)));
            Assert.Equal(180, QtMath.getAngle(new double[] { 0, 0, 0, 0, 5, 5 }));
            // Direction matters: opposite rays from the origin give 180 rather than 0, as the next
            // case shows.
            Assert.Equal(90, QtMath.getAngle(new Line(0, 0, -4, -4), new Line(0, 0, -8, 8)));
            Assert.Equal(180, QtMath.getAngle(new Line(0, 0, -4, -4), new Line(0, 0, 12, 12)));
        }

        [Fact]
        public void getLengthOfRectangle()
        {
            // Expects the rectangle diagonal, since width 3 and height 4 give 5; the trailing 3 is
            // the decimal precision of the comparison.
            Assert.Equal(5, QtMath.getLength(new Rectangle(1, 1, 3, 4)), 3);
        }

        [Fact]
        public void pointIsLeftOfLine()
        {
            Line line = new Line(0, 0, 10, 10);
            // For the line from (0,0) to (10,10), (0,10) counts as left and (10,0) as not left.
            Assert.True(QtMath.pointIsLeft(line, pos(0, 10)));
            Assert.False(QtMath.pointIsLeft(line, pos(10, 0)));
        }

        [Fact]
        public void getDistanceToLine()
        {
            Assert.Equal(6, QtMath.getDistance(new Line(0, 0, 10, 0), pos(5, 6)), 3);
            Assert.Equal(6, QtMath.getDistance(pos(0, 0), pos(10, 0), pos(5, -6)), 3);
            Assert.Equal(6, QtMath.getDistance(new PointF(0, 0), new PointF(0, 10), new PointF(6, 5)), 3);
            // A point collinear with the segment but past its end gives 0, so distance is measured
            // to the extended line.
            Assert.Equal(0, QtMath.getDistance(new Line(0, 0, 3, 3), pos(-6, -6)));
            Assert.Equal(0, QtMath.getDistance(pos(0, 0), pos(3, 3), pos(-6, -6)));
            Assert.Equal(0, QtMath.getDistance(new PointF(0, 0), new PointF(3, 3), new PointF(-6, -6)));
            // When both endpoints coincide, plain point distance is expected: (1,1) to (4,5) is 5.
            Assert.Equal(5, QtMath.getDistance(new Line(1, 1, 1, 1), pos(4, 5)), 3);
            Assert.Equal(5, QtMath.getDistance(pos(1, 1), pos(1, 1), pos(4, 5)), 3);
            Assert.Equal(5, QtMath.getDistance(new PointF(1, 1), new PointF(1, 1), new PointF(4, 5)), 3);
        }

        [Fact]
        public void getDistanceBetweenPoints()
        {
            Assert.Equal(5, QtMath.getDistance(pos(1, 1), pos(4, 5)), 3);
            Assert.Equal(5, QtMath.getDistance(new Point(1, 1), new Point(4, 5)), 3);
            Assert.Equal(5, QtMath.getDistance(new PointF(1, 1), new PointF(4, 5)), 3);
        }

        [Fact]
        public void checkPointInSegment()
        {
            Assert.True(QtMath.checkPointInLine(pos(0, 0), pos(10, 0), pos(5, 0)));
            Assert.False(QtMath.checkPointInLine(pos(0, 0), pos(10, 0), pos(5, 5)));
            Assert.True(QtMath.checkPointInLine(pos(3, 3), pos(3, 3), pos(3, 3)));
        }

        [Fact]
        public void getProjectivePointOnLine()
        {
            Assert.Equal(new Point(5, 5), QtMath.getProjectivePoint(pos(0, 0), pos(10, 10), pos(0, 10)).toPoint());
            Assert.Equal(new Point(4, 2), QtMath.getProjectivePoint(pos(0, 2), pos(10, 2), pos(4, 7)).toPoint());
        }

        [Fact]
        public void getSlopeRateOfLine()
        {
            Assert.Equal(2, QtMath.getSlopeRate(pos(0, 0), pos(2, 4)));
            // A vertical segment has no finite slope, and 9999 is expected in its place.
            Assert.Equal(9999, QtMath.getSlopeRate(pos(1, 0), pos(1, 5)));
        }

        [Fact]
        public void getCrossPointOfLines()
        {
            Assert.Equal(new Point(5, 5), QtMath.getCrossPoint(new Line(0, 0, 10, 10), new Line(0, 10, 10, 0)));
            Assert.Equal(new Point(5, 5), QtMath.getCrossPoint(new Line(5, 0, 5, 10), new Line(0, 0, 10, 10)));
            Assert.Equal(new Point(3, 3), QtMath.getCrossPoint(new Line(0, 0, 10, 10), new Line(3, 0, 3, 10)));
            // Parallel lines never cross, and (0,0) is the expected result.
            Assert.Equal(new Point(0, 0), QtMath.getCrossPoint(new Line(0, 1, 10, 1), new Line(0, 5, 10, 5)));
        }
    }
}
