using System;

namespace CyleRa.Compete.Library
{
    /// <summary>
    /// A point in the plane. Points order by X, then by Y, which is the order the convex hull needs.
    /// </summary>
    public readonly struct Point2D : IComparable<Point2D>, IEquatable<Point2D>
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }

        public int CompareTo(Point2D other)
        {
            int byX = X.CompareTo(other.X);
            return byX != 0 ? byX : Y.CompareTo(other.Y);
        }

        public bool Equals(Point2D other) => X.Equals(other.X) && Y.Equals(other.Y);

        public override bool Equals(object obj) => obj is Point2D other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(X, Y);

        public override string ToString() => $"({X}, {Y})";

        public static bool operator ==(Point2D left, Point2D right) => left.Equals(right);

        public static bool operator !=(Point2D left, Point2D right) => !left.Equals(right);
    }
}
