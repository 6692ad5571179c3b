/*
 * Static plane-geometry helpers for angles, lengths, point-to-line distances, projections and line
 * intersections over POS, Line and System.Drawing point types. Most overloads convert their input
 * to POS values or coordinate arrays and hand off to a core routine. Angles and perpendicular
 * distances come from three side lengths and Heron's area formula, while projection and
 * intersection work from slopes. No state is kept, so the calls can come in any order.
 */
using System;
using System.Drawing;

using DllBasicStruct;

namespace DllMath
{
    public class QtMath
    {
        /// <summary>
        /// Measures against the horizontal reference (0,0)-(100,0), giving the line's angle to the
        /// X axis in 0 to 180.
        /// </summary>
        public static float getAngle(Line l)
        {
            Line l2 = new Line(0, 0, 100, 0);
            return (float)getAngle(l, l2);
        }

        public static float getLength(Rectangle r)
        {
            return (float)Math.Sqrt(r.Width * r.Width + r.Height * r.Height);
        }


        public static bool pointIsLeft(Line line, POS pos)
        {
            // pos counts as left when the foot of its perpendicular on the line has a larger X. A
            // point on the line gives false.
            POS p = getProjectivePoint(line.p1, line.p2, pos);
            if (p.X > pos.X)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 计算两条线的夹角（0-180）
        /// </summary>
        public static double getAngle(Line l1, Line l2)
        {
            // Both lines become direction vectors with their tails at the origin, which serves as
            // the vertex, so only their directions matter.
            POS p1 = new POS(l1.p2.X - l1.p1.X, l1.p2.Y - l1.p1.Y, 0, 0, -10000000, 10000000);
            POS p2 = new POS(0, 0, 0, 0, -10000000, 10000000);
            POS p3 = new POS(l2.p2.X - l2.p1.X, l2.p2.Y - l2.p1.Y, 0, 0, -10000000, 10000000);
            return getAngle(p1, p2, p3);
        }
        public static double getAngle(POS p1, POS p2, POS p3)
        {
            double[] dPoint = new double[6];
            dPoint[0] = p1.posX;
            dPoint[1] = p1.posY;
            dPoint[2] = p2.posX;
            dPoint[3] = p2.posY;
            dPoint[4] = p3.posX;
            dPoint[5] = p3.posY;
            return getAngle(dPoint);
        }
        public static double getAngle(double[] dPoint)
        {
            double c, a, b;
            // a and b are the sides meeting at the vertex (dPoint[2], dPoint[3]), and c is the
            // side opposite it.
            a = Math.Sqrt(Math.Pow(dPoint[0] - dPoint[2], 2) + Math.Pow(dPoint[1] - dPoint[3], 2));
            b = Math.Sqrt(Math.Pow(dPoint[4] - dPoint[2], 2) + Math.Pow(dPoint[5] - dPoint[3], 2));
            c = Math.Sqrt(Math.Pow(dPoint[0] - dPoint[4], 2) + Math.Pow(dPoint[1] - dPoint[5], 2));
            // A zero-length side leaves no defined angle, so 180 is returned instead of dividing
            // by zero.
            if (a == 0 || b == 0)
            {
                return 180;
            }
            double p = (a + b + c) / 2;
            // Heron's area formula. Math.Max here and Math.Min below keep rounding error from
            // producing NaN in Sqrt or Asin.
            double S = Math.Sqrt(Math.Max(0, p * (p - a) * (p - b) * (p - c)));
            // 2S/(ab) is the sine of the vertex angle. Asin gives 0 to 90, which is converted with
            // 180/3.14 and rounded to one decimal. With vertex (0,0), p1 (100,0) and p3 (100,100):
            // a=100, b=141.42, S=5000, sine 0.7071, result 45.0.
            double value = Math.Round(180 * Math.Asin(Math.Min(1, 2 * S / (a * b))) / 3.14, 1);
            // Asin cannot tell acute from obtuse, so the law of cosines decides. With p3 at
            // (-100,100), c*c=50000 exceeds a*a+b*b=30000, so the result is 135.0.
            if (a * a + b * b < c * c)
                value = 180 - value;
            return value;

        }


        /// <summary>
        /// 计算点到线的距离
        /// </summary>
        public static float getDistance(Line line, POS pos3)
        {
            // The triangle's height over base a is the distance from pos3 to the infinite line.
            // Line (0,0)-(4,0) and point (0,3) give S=6 and h=3. Coincident endpoints fall back to
            // the distance from p2.
            float a = getDistance(line.p1, line.p2);
            float b = getDistance(line.p2, pos3);
            float c = getDistance(line.p1, pos3);
            float p = (a + b + c) / 2;
            float S = (float)Math.Sqrt(Math.Max(0, p * (p - a) * (p - b) * (p - c)));
            float h = a == 0 ? b : S * 2 / a;
            return h;
        }


        public static float getDistance(POS pos1, POS pos2, POS pos3)
        {
            float a = getDistance(pos1, pos2);
            float b = getDistance(pos2, pos3);
            float c = getDistance(pos1, pos3);
            float p = (a + b + c) / 2;
            float S = (float)Math.Sqrt(Math.Max(0, p * (p - a) * (p - b) * (p - c)));
            float h = a == 0 ? b : S * 2 / a;
            return h;
        }





        public static float getDistance(PointF p1, PointF p2, PointF p3)
        {
            POS p11 = new POS(p1.X, p1.Y, -1, -1, -10000000, 10000000);
            POS p22 = new POS(p2.X, p2.Y, -1, -1, -10000000, 10000000);
            POS p33 = new POS(p3.X, p3.Y, -1, -1, -10000000, 10000000);
            float a = getDistance(p11, p22);
            float b = getDistance(p22, p33);
            float c = getDistance(p11, p33);
            float p = (a + b + c) / 2;
            float S = (float)Math.Sqrt(Math.Max(0, p * (p - a) * (p - b) * (p - c)));
            float h = a == 0 ? b : S * 2 / a;
            return h;
        }

        /// <summary>
        ///  点到点的距离
        /// </summary>
        public static float getDistance(POS p1, POS p2)
        {
            return (float)Math.Sqrt((p1.posX - p2.posX) * (p1.posX - p2.posX) + (p1.posY - p2.posY) * (p1.posY - p2.posY));
        }
        public static float getDistance(Point p1, Point p2)
        {
            return (float)Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }
        public static float getDistance(PointF p1, PointF p2)
        {
            return (float)Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
        }




        /// <summary>
        /// 检查一个点是否在一条线段上
        /// </summary>
        public static bool checkPointInLine(POS p1, POS p2, POS p3)
        {
            float a = getDistance(p1, p3);
            float b = getDistance(p2, p3);
            float c = getDistance(p1, p2);
            if (c == 0)
            {
                // A zero-length segment gets a tiny length to avoid dividing by zero, so only
                // points almost on top of it pass.
                c = 0.001F;
            }
            // Allows a 5% detour relative to the segment length. On (0,0)-(100,0), the point
            // (50,10) gives 1.02 and passes, and (50,30) gives 1.17 and fails. The point (102,0),
            // past the end, gives 1.04 and still passes.
            if ((a + b) / c <= 1.05)
            {
                return true;
            }
            else
            {
                return false;
            }
        }




        /// <summary>
        /// getProjective 的简化使用
        /// </summary>
        /// <param name="p1">直线点1</param>
        /// <param name="p2">直线点2</param>
        /// <param name="p3">离开直线的点</param>
        public static POS getProjectivePoint(POS p1, POS p2, POS p3)
        {
            float k;
            // Reduces the line to one point and a slope, and the ref overload then creates the
            // projected point.
            k = getSlopeRate(p1, p2);
            POS pOut = null;
            getProjectivePoint(p1, k, p3, ref pOut);
            return pOut;
        }



        public static float getSlopeRate(POS p1, POS p2)
        {
            float tempYSecond, tempYFirst, tempXFirst, tempXSecond;

            tempYSecond = p2.Y;
            tempXSecond = p2.X;
            tempXFirst = p1.X;
            tempYFirst = p1.Y;
            float yDelta, xDelta;
            yDelta = tempYSecond - tempYFirst;
            xDelta = tempXSecond - tempXFirst;
            // A vertical line has no finite slope, so 9999 is returned and callers treat the line
            // as very steep.
            if (xDelta == 0)
            {
                return 9999;
            }
            else
            {
                float k = yDelta / xDelta;
                return k;
            }
        }



        /// <summary>
        /// 一个点在直线上的投影
        /// </summary>
        /// <param name="pProject">返回一个点，点在直线上的投影点</param>
        public static void getProjectivePoint(POS pLine, double k, POS pOut, ref POS pProject)
        {
            pProject = new POS(0, 0, -1, -1, -10000000, 10000000);

            if (k == 0)
            {
                pProject.posX = pOut.X;
                pProject.posY = pLine.Y;
            }
            else
            {
                // x solves the line y = k(x - pLine.X) + pLine.Y against its perpendicular through
                // pOut, and both coordinates are truncated to int. For example, pLine (0,0), k=1
                // and pOut (4,0) give x=2, then y=2.
                pProject.posX = (int)((k * pLine.X + pOut.X / k + pOut.Y - pLine.Y) / (1 / k + k));
                pProject.posY = (int)(-1 / k * (pProject.X - pOut.X) + pOut.Y);
            }
        }







        public static Point getCrossPoint(Line line1, Line line2)
        {
            // Intersects the infinite lines through both lines' endpoints and converts the result
            // with toPoint.
            POS p11 = new POS(line1.p1.X, line1.p1.Y, -1, -1, -10000000, 10000000);
            POS p12 = new POS(line1.p2.X, line1.p2.Y, -1, -1, -10000000, 10000000);
            POS p21 = new POS(line2.p1.X, line2.p1.Y, -1, -1, -10000000, 10000000);
            POS p22 = new POS(line2.p2.X, line2.p2.Y, -1, -1, -10000000, 10000000);
            POS p = GetIntersection(p11, p12, p21, p22);
            return p.toPoint();
        }


        public static POS GetIntersection(POS lineFirstStar, POS lineFirstEnd, POS lineSecondStar, POS lineSecondEnd)
        {
            float lineFirstKB = 0;
            float lineSecondKB = 0;
            // Bit 1 marks a non-vertical first line and bit 2 a non-vertical second one. Only
            // those lines get a slope, and the switch picks the formula from these bits.
            int lineCmp = 0;
            if (lineFirstStar.X != lineFirstEnd.X)
            {
                lineFirstKB = (float)(lineFirstEnd.Y - lineFirstStar.Y) / (lineFirstEnd.X - lineFirstStar.X);
                lineCmp |= 1;
            }
            if (lineSecondStar.X != lineSecondEnd.X)
            {
                lineSecondKB = (float)(lineSecondEnd.Y - lineSecondStar.Y) / (lineSecondEnd.X - lineSecondStar.X);
                lineCmp |= 2;
            }
            switch (lineCmp)
            {
                case 0:
                    // Both lines are vertical, and (0,0) is returned whether they coincide or not.
                    if (lineFirstStar.X == lineSecondStar.X)
                    {
                        return new POS(0, 0, -1, -1, -10000000, 10000000);
                    }
                    else
                    {
                        return new POS(0, 0, -1, -1, -10000000, 10000000);
                    }
                case 1:
                    {
                        // The second line is vertical, so the crossing lies at its X, with Y taken
                        // from the first line's slope. Case 2 mirrors this.
                        float x = lineSecondStar.X;
                        float y = (lineFirstStar.X - x) * (-lineFirstKB) + lineFirstStar.Y;
                        return new POS(x, y, -1, -1, -10000000, 10000000);
                    }
                case 2:
                    {
                        float x = lineFirstStar.X;
                        float y = (lineSecondStar.X - x) * (-lineSecondKB) + lineSecondStar.Y;
                        return new POS(x, y, -1, -1, -10000000, 10000000);
                    }
                case 3:
                    {
                        // Parallel or coincident lines also yield (0,0).
                        if (lineFirstKB == lineSecondKB)
                        {
                            return new POS(0, 0, -1, -1, -10000000, 10000000);
                        }
                        else
                        {
                            // Equates k1(x - x1) + y1 with k2(x - x2) + y2 and solves for x. For
                            // example, (0,0)-(2,2) and (0,2)-(2,0), with slopes 1 and -1, give x=1
                            // and y=1.
                            float x = (lineFirstKB * lineFirstStar.X - lineSecondKB * lineSecondStar.X - lineFirstStar.Y + lineSecondStar.Y) / (lineFirstKB - lineSecondKB);
                            float y = lineFirstKB * x - lineFirstKB * lineFirstStar.X + lineFirstStar.Y;
                            return new POS(x, y, -1, -1, -10000000, 10000000);
                        }
                    }
                default:
                    {
                        return new POS(0, 0, -1, -1, -10000000, 10000000);
                    }

            }
        }

    }
}
