using System;
using System.Collections.Generic;
using System.Drawing;

namespace PickPict
{
    /// <summary>
    /// One stroke, mouse-down to mouse-up, with the features ScorePointer compares.
    /// </summary>
    class HandLine
    {
        public Point BeginPoint, EndPoint;
        public double PixLong;
        public List<double> Angles = new List<double>();
        public List<int> Directions = new List<int>();

        public HandLine(List<Point> points)
        {
            BeginPoint = points[0];
            EndPoint = points[points.Count - 1];
            for (int i = 1; i < points.Count; i++)
            {
                PixLong += Drawor.Distance(points[i - 1], points[i]);
                double angle = Math.Atan2(points[i].Y - points[i - 1].Y, points[i].X - points[i - 1].X) * 180 / Math.PI;
                Angles.Add(angle);
                // Eight sectors of 45 degrees, each centred on a straight or diagonal direction.
                Directions.Add(((int)Math.Round(angle / 45) + 8) % 8);
            }
        }
    }
}
