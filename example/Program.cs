/*
 * Builds a diagonal line, a horizontal line and an off-line point, then prints the QtMath crossing
 * point, angle, distance and projection for them.
 */
using System;

using DllBasicStruct;
using DllMath;

Line diagonal = new Line(0, 0, 10, 10);
Line level = new Line(0, 4, 8, 4);
POS pos = new POS(0, 10, -1, -1, -10000000, 10000000);

Console.WriteLine("crossing point: " + QtMath.getCrossPoint(diagonal, level));
Console.WriteLine("angle between: " + QtMath.getAngle(diagonal, level));
Console.WriteLine("distance to diagonal: " + QtMath.getDistance(diagonal, pos));
Console.WriteLine("projection on diagonal: " + QtMath.getProjectivePoint(diagonal.p1, diagonal.p2, pos).toPoint());
