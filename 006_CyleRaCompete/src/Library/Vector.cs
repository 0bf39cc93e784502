/*
 * Vector wraps a double array. The constructor stores the array it receives, so an array passed in
 * is shared with the caller rather than copied. I, J and K read components 0 to 2 and throw on
 * shorter vectors. Create2D builds the displacement p1 - p0.
 */
using System.Collections;
using System.Collections.Generic;

namespace CyleRa.Compete.Library
{
    public class Vector : IEnumerable<double>
    {
        public double[] Data { get; }

        public int Dimensions => Data?.Length ?? 0;

        public double I => this[0];
        public double J => this[1];
        public double K => this[2];

        public Vector(params double[] values)
        {
            Data = values;
        }

        /// <summary>
        /// When Data is null, the copy gets a zero-length array instead of null.
        /// </summary>
        public Vector Copy()
        {
            double[] values = new double[Dimensions];
            Data?.CopyTo(values, 0);

            return new Vector(values: values);
        }
        
        public double this[int i]
        {
            get => Data[i];
            set => Data[i] = value;
        }

        public IEnumerator<double> GetEnumerator()
        {
            return (Data as IEnumerable<double>)?.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Data?.GetEnumerator();
        }

        public static class Builder
        {
            public static Vector Create2D(Point2D p0, Point2D p1)
            {
                // For p0 = (1,1) and p1 = (4,5) this gives (3,4).
                return new Vector(values: new[]
                {
                    p1.X - p0.X,
                    p1.Y - p0.Y
                });
            }
        }
    }
}
