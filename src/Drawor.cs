using System;
using System.Drawing;

namespace PickPict
{
    class Drawor
    {
        /// <summary>
        /// The straight-line distance between two points.
        /// </summary>
        public static double Distance(Point a, Point b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }
    }
}
