/*
 * Vector arithmetic: dot product, Euclidean magnitude, and the 2D and 3D cross products. The dot
 * product requires equal dimensions. Magnitude accepts any length and returns 0 for an empty
 * vector.
 */
using System;

namespace CyleRa.Compete.Library
{
    public static class Vectors
    {
        public static double GetDotProduct(Vector v0, Vector v1)
        {
            if (v0.Dimensions != v1.Dimensions)
            {
                throw new ArgumentException(message: "dimensions of `v0` and `v1` must be the same");
            }

            double dotProduct = 0;
            for (int i = 0; i < v0.Dimensions; i++)
            {
                dotProduct += v0[i] * v1[i];
            }
            
            return dotProduct;
        }
        
        /// <summary>
        /// Square root of the sum of squares; (3,4) gives 5.
        /// </summary>
        public static double GetMagnitude(this Vector v0)
        {
            double magnitude = 0;
            for (int i = 0; i < v0.Dimensions; i++)
            {
                magnitude += v0[i] * v0[i];
            }
            
            return Math.Sqrt(magnitude);
        }
        
        /// <summary>
        /// Returns the z-component of the cross product, which is positive when v1 turns
        /// counter-clockwise from v0: (1,0) and (0,1) give 1, and in reverse order they give -1.
        /// </summary>
        public static double GetCrossProduct2D(Vector v0, Vector v1)
        {
            // 2D cross product is actually a scalar, but with a projection coefficient.
            
            if (v0.Dimensions != 2 && v1.Dimensions != 2)
            {
                throw new ArgumentException(message: $"`{nameof(v0)}` and `{nameof(v1)}` must be 2D vectors");
            }

            return (v0.I * v1.J - v0.J * v1.I);
        }
        
        /// <summary>
        /// Standard right-handed product: (1,0,0) and (0,1,0) give (0,0,1).
        /// </summary>
        public static Vector GetCrossProduct3D(Vector v0, Vector v1)
        {
            if (v0.Dimensions != 3 && v1.Dimensions != 3)
            {
                throw new ArgumentException(message: $"`{nameof(v0)}` and `{nameof(v1)}` must be 3D vectors");
            }

            double i = (v0.J * v1.K) - (v0.K * v1.J);
            double j = (v0.K * v1.I) - (v0.I * v1.K);
            double k = (v0.I * v1.J) - (v0.J * v1.I);

            return new Vector(values: new[] {i, j, k});
        }
    }
}
