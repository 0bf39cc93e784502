using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    public static class ConvexHull
    {
        /// <summary>
        /// Monotone chain over points sorted by Point2D's own comparison, which should be by X then
        /// Y. Inputs with fewer than 4 points are returned as is: the same list, unsorted.
        /// </summary>
        public static IList<Point2D> CreateConvexHull(IList<Point2D> points)
        {
            // Inspired from: https://www.geeksforgeeks.org/convex-hull-set-2-graham-scan

            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            if (points.Count < 4)
            {
                return points;
            }
            
            List<Point2D> sorted = new List<Point2D>(collection: points);
            
            sorted.Sort();

            return CreateConvexHullPresorted(points: sorted);
        }

        private static IList<Point2D> CreateConvexHullPresorted(IList<Point2D> points)
        {
            bool IsCounterClockwise(Point2D p, Point2D q, Point2D r)
            {
                // To find sequence of points p, q, r.
                
                int orientation = Points.GetOrientation(
                    p0 : p,
                    p1 : q,
                    p2 : r
                ); 

                return (orientation == Points.CounterClockwise);
            }
            
            int count = points.Count;

            IList<Point2D> hull = new List<Point2D>(capacity: count);
            
            // Build lower hull.
            for (int i = 0; i < count; i++)
            {
                Point2D current = points[i];
                
                // Pops every point that does not make a strict left turn, which also drops
                // collinear points.
                while ((hull.Count >= 2) && !IsCounterClockwise(
                           p: hull[index: hull.Count - 2],
                           q: hull[index: hull.Count - 1],
                           r: current
                       ))
                {
                    hull.RemoveAt(index: hull.Count - 1);
                }
                
                hull.Add(item: current);
            }

            // The upper hull must never pop into the finished lower hull. Allowing pops only while
            // Count ≥ lower count + 1 protects the lower hull's last point.
            int hullUpperBias = hull.Count + 1; // Magic number

            // Build upper hull.
            for (int i = count - 1; i >= 0; i--)
            {
                Point2D current = points[i];

                while ((hull.Count >= hullUpperBias) && !IsCounterClockwise(
                           p: hull[index: hull.Count - 2],
                           q: hull[index: hull.Count - 1],
                           r: current
                       ))
                {
                    hull.RemoveAt(index: hull.Count - 1);
                }

                hull.Add(item: current);
            }

            // Last point is the same as the first, so we remove it.
            hull.RemoveAt(index: hull.Count - 1);
            
            return hull;
        }
    }

    public static class Points
    {
        public const int Colinear = 0;
        public const int Clockwise = -1;
        public const int CounterClockwise = 1;

        /// <summary>
        /// The sign of the cross product of (p1 - p0) and (p2 - p0) gives the orientation: positive
        /// is counter-clockwise. Only an exact zero counts as colinear.
        /// </summary>
        public static int GetOrientation(Point2D p0, Point2D p1, Point2D p2)
        {
            Vector v10 = Vector.Builder.Create2D(p0: p0, p1: p1);
            Vector v20 = Vector.Builder.Create2D(p0: p0, p1: p2);

            double vCross = Vectors.GetCrossProduct2D(v0: v10, v1: v20);

            if (Math.Abs(vCross) < double.Epsilon)
            {
                return Colinear;
            }

            if (vCross < 0)
            {
                return Clockwise;
            }

            return CounterClockwise;
        }
    }
    
    public static class Polygons
    {
        /// <summary>
        /// Ray casting: a horizontal ray is cast to +∞, and an odd number of crossings means
        /// inside. A point lying on an edge returns that edge check directly.
        /// </summary>
        public static bool ContainsPoint(Polygon2D polygon, Point2D point)
        {
            // Inspired from: https://www.geeksforgeeks.org/how-to-check-if-a-given-point-lies-inside-a-polygon

            if (!polygon.IsValid)
            {
                return false;
            }

            // Create a point for line segment from `point` to infinity.
            Point2D extreme = new Point2D(x: double.MaxValue, y: point.Y);

            int count = 0;

            int p = 0;
            do
            {
                int q = (p + 1) % polygon.Vertices;

                if (Intersects(p1: polygon[index: p], q1: polygon[index: q], p2: point, q2: extreme))
                {
                    // If `point` is colinear with line segment `p`-`q`, then check if it lies on segment.
                    if (Points.GetOrientation(p0: polygon[index: p], p1: point, p2: polygon[index: q]) == 0)
                    {
                        return CheckSegment(p: polygon[index: p], q: point, r: polygon[index: q]);
                    }

                    if ((polygon[index: p].Y > point.Y) != (polygon[index: q].Y > point.Y))
                    {
                        count++;
                    }
                }

                p = q;
            } 
            while (p != 0); // `p` is not yet back at the first vertex, so check if the polygon is not complete.

            // Return `true` if count is odd, false otherwise.
            // In other words, the polygon contains the point.
            return ((count % 2) == 1);
        }

        private static bool CheckSegment(Point2D p, Point2D q, Point2D r)
        {
            // Check if point `q` is inside the segment created by` p` and `r` with all three are colinear.
            return ((q.X <= Math.Max(val1: p.X, val2: r.X)) &&
                    (q.X >= Math.Min(val1: p.X, val2: r.X)) &&
                    (q.Y <= Math.Max(val1: p.Y, val2: r.Y)) &&
                    (q.Y >= Math.Min(val1: p.Y, val2: r.Y)));
        }

        /// <summary>
        /// General case: each segment's endpoints lie on opposite sides of the other segment. The
        /// colinear checks that follow cover the touching cases.
        /// </summary>
        private static bool Intersects(Point2D p1, Point2D q1, Point2D p2, Point2D q2)
        {
            int o1 = Points.GetOrientation(p0: p1, p1: q1, p2: p2);
            int o2 = Points.GetOrientation(p0: p1, p1: q1, p2: q2);
            int o3 = Points.GetOrientation(p0: p2, p1: q2, p2: p1);
            int o4 = Points.GetOrientation(p0: p2, p1: q2, p2: q1);

            // If the line segments intersect, return `true`.
            if (o1 != o2 && o3 != o4)
                return true;

            // Special cases:
            // Check if `p2` lies on segment `p1`-`q1`.
            if ((o1 == Points.Colinear) && CheckSegment(p: p1, q: p2, r: q1))
            {
                return true;
            }

            // Check if `q2` lies on segment `p1`-`q1`.
            if ((o2 == Points.Colinear) && CheckSegment(p: p1, q: q2, r: q1))
            {
                return true;
            }

            // Check if `p1` lies on segment `p2`-`q2`.
            if ((o3 == Points.Colinear) && CheckSegment(p: p2, q: p1, r: q2))
            {
                return true;
            }

            // Check if `q1` lies on segment `p2`-`q2`.
            if ((o4 == Points.Colinear) && CheckSegment(p: p2, q: q1, r: q2))
            {
                return true;
            }

            return false;
        }
    }
}
