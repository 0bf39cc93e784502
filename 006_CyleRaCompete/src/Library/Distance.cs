using System;

namespace CyleRa.Compete.Library
{
    /// <summary>
    /// Simple distance of a single-value.
    /// </summary>
    public class EuclideanDistanceDouble : IDistance<double>, IDistance<double, double>
    {
        /// <summary>
        /// Absolute difference. It is symmetric and never negative.
        /// </summary>
        public double Distance(double x, double y)
        {
            return Math.Abs(x - y);
        }
    }
    
    /// <summary>
    /// Euclidean distance of a 2-D or greater vector.
    /// Characteristically, involves the square root (i.e., radical) term.
    /// </summary>
    public class EuclideanDistanceVector : IDistance<Vector>, IDistance<Vector, Vector>
    {
        /// <summary>
        /// Throws if the lengths differ. Two empty vectors give 0.
        /// </summary>
        public double Distance(Vector x, Vector y)
        {
            if (x.Dimensions != y.Dimensions)
            {
                throw new ArgumentException(
                    message: $"dimension of `{nameof(x)}` ({x.Dimensions}) is inconsistent " +
                             $"with the dimension of `{nameof(y.Dimensions)}` ({y.Dimensions})"
                );
            }

            double sum = 0;
            double item = 0;
            
            for (int i = 0; i < x.Dimensions; i++)
            {
                item = x[i] - y[i];
                sum += item * item;
            }

            return Math.Sqrt(sum);
        }
    }
    
    /// <summary>
    /// True geographic distance, using the Haversine formula, of a coordinate.
    /// </summary>
    public class GeodesicDistanceCoordinate : IDistance<Coordinate>, IDistance<Coordinate, Coordinate>
    {
        /// <summary>
        /// Returns -1 when either coordinate is invalid, so callers must not treat the result as a
        /// true distance without checking.
        /// </summary>
        public double Distance(Coordinate x, Coordinate y)
        {
            return Coordinate.GetDistance(coordinateStart: x, coordinateEnd: y);
        }
    }
}
