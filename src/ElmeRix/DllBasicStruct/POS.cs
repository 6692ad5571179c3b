/*
 * Stores a floating-point position and exposes it as whole-number coordinates clamped into a range
 * set at construction, which toPoint turns into a System.Drawing Point.
 */
using System;
using System.Drawing;

namespace DllBasicStruct
{
    public class POS
    {
        public float posX;
        public float posY;
        private int min;
        private int max;

        public POS(float x, float y, int a, int b, int min, int max)
        {
            posX = x;
            posY = y;
            this.min = min;
            this.max = max;
        }

        public int X
        {
            // Clamps posX into [min, max] before the int cast, and the cast truncates toward zero,
            // so 4.7 becomes 4 and -4.7 becomes -4.
            get { return (int)Math.Min(Math.Max(posX, min), max); }
        }

        public int Y
        {
            get { return (int)Math.Min(Math.Max(posY, min), max); }
        }

        public Point toPoint()
        {
            return new Point(X, Y);
        }
    }
}
