using System;
using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    /// <summary>
    /// A closed polygon given by its vertices in order; the last vertex joins the first.
    /// </summary>
    public readonly struct Polygon2D
    {
        private readonly Point2D[] points;

        public Polygon2D(params Point2D[] points)
        {
            this.points = (Point2D[])(points ?? throw new ArgumentNullException(nameof(points))).Clone();
        }

        public IReadOnlyList<Point2D> Points => points ?? Array.Empty<Point2D>();

        public int Vertices => points?.Length ?? 0;

        /// <summary>
        /// A polygon needs at least three vertices to enclose an area.
        /// </summary>
        public bool IsValid => Vertices >= 3;

        public Point2D this[int index] => points[index];
    }
}
