/*
 * Holds a segment as two POS endpoints, each given the same wide clamping range.
 */
namespace DllBasicStruct
{
    public class Line
    {
        public POS p1;
        public POS p2;

        public Line(float x1, float y1, float x2, float y2)
        {
            p1 = new POS(x1, y1, -1, -1, -10000000, 10000000);
            p2 = new POS(x2, y2, -1, -1, -10000000, 10000000);
        }
    }
}
