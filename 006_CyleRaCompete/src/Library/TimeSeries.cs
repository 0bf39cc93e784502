/*
 * Sequence of Vector samples that all share a fixed Dimensions, indexed by sample and by (sample,
 * dimension). Add enforces the dimension for each new sample, and the enumerable constructor
 * checks through TryGetDimensions that all samples agree. Copy makes a deep copy with independent
 * vectors, while the constructors and Add keep the caller's vector instances. GetMatrix lays
 * samples out as matrix columns and dimensions as rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CyleRa.Compete.Library
{
    public class TimeSeries : ICollection<Vector>
    {
        /// <summary>
        /// (Optional) The User ID.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// (Optional) A label for this time series.
        /// </summary>
        public string Label { get; set; }
        
        protected IList<Vector> Samples { get; set; }
        
        public int Dimensions { get; protected set; }

        public TimeSeries(int dimensions)
        {
            if (dimensions < 1)
            {
                throw new ArgumentException("`dimensions` must be one or greater");
            }
            
            Samples = new List<Vector>();
            Dimensions = dimensions;
        }

        /// <summary>
        /// The sequence is enumerated up to three times (Any, TryGetDimensions, ToList). The list
        /// holds the caller's Vector objects, so writes through this[i, j] reach them.
        /// </summary>
        public TimeSeries(IEnumerable<Vector> samples)
        {
            if (samples == null || !samples.Any())
            {
                throw new ArgumentException("`samples` cannot be null or empty");
            }
            
            if (!TryGetDimensions(samples: samples, out int actualDimensions))
            {
                throw new ArgumentException("dimensions in `samples` is inconsistent");
            }

            Samples = samples.ToList();
            Dimensions = actualDimensions;
        }

        /// <summary>
        /// Copies Id and Label, and copies each vector's array, so writes to the copy never reach
        /// the original's samples.
        /// </summary>
        public TimeSeries Copy()
        {
            TimeSeries copy = new TimeSeries(dimensions: Dimensions)
            {
                Id = Id,
                Label = Label
            };
            
            if (Samples != null)
            {
                foreach (var sample in Samples)
                {
                    copy.Add(sample: sample.Copy());
                }
            }

            return copy;
        }

        public Vector this[int i] => Samples[i];

        /// <summary>
        /// i selects the sample and j the dimension, and the value is written straight into that
        /// sample's Vector.
        /// </summary>
        public double this[int i, int j]
        {
            get { return Samples[i][j]; }

            set { Samples[i][j] = value; }
        }

        /// <summary>
        /// Prints one line per sample, with each value right-aligned in 10 characters and 4
        /// decimals.
        /// </summary>
        public void Describe(string label)
        {
            Console.WriteLine($"TimeSeries.Describe(`{label}`) = {{");
            
            int rows = Count;
            int columns = Dimensions;

            for (int i = 0; i < rows; i++)
            {
                Console.Write("    ");
                
                for (int j = 0; j < columns; j++)
                {
                    Console.Write("{0,10:0.0000}", this[i, j]);
                }
                
                Console.WriteLine();
            }
            
            Console.WriteLine("}");
        }

        /// <summary>
        /// The first sample sets the expected size, and any mismatch resets it to -1 and stops, so
        /// sizes [3,3,2] fail. An empty sequence, or vectors of size 0, also fail the final &gt;= 1
        /// check.
        /// </summary>
        private bool TryGetDimensions(IEnumerable<Vector> samples, out int dimensions)
        {
            dimensions = -1;

            foreach (var sample in samples ?? new Vector[] { })
            {
                if (dimensions == -1)
                {
                    dimensions = sample.Dimensions;
                }

                if (dimensions != sample.Dimensions)
                {
                    dimensions = -1;
                    break;
                }
            }

            return (dimensions >= 1);
        }
        
        public int Count => Samples?.Count ?? 0;

        public bool IsReadOnly => Samples?.IsReadOnly ?? false;

        /// <summary>
        /// Checked before adding, so a sample of the wrong size never enters the list.
        /// </summary>
        public void Add(Vector sample)
        {
            if (sample.Dimensions != Dimensions)
            {
                throw new ArgumentException(
                    message: $"dimensions of `{nameof(sample)}` ({sample.Dimensions}) is " +
                             $"inconsistent with the dimensions of this time series ({Dimensions})");
            }
            
            Samples?.Add(sample);
        }

        /// <summary>
        /// Vector has no Equals override, so Remove and Contains match only the same instance, not
        /// equal values.
        /// </summary>
        public bool Remove(Vector sample)
        {
            return (Samples?.Remove(sample) ?? false);
        }

        public void Clear()
        {
            Samples?.Clear();
        }

        public bool Contains(Vector sample)
        {
            return (Samples?.Contains(sample) ?? false);
        }

        public void CopyTo(Vector[] array, int arrayIndex)
        {
            // DO NOT IMPLEMENT
        }

        public IEnumerator<Vector> GetEnumerator()
        {
            return Samples?.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Samples?.GetEnumerator();
        }
    }
    
    public static class TimeSeriesExtensions
    {
        /// <summary>
        /// Builds a Dimensions x Count matrix whose column c is sample c; 3 samples of 2 dimensions
        /// give a 2x3 matrix. SetCol copies the values, so the matrix is independent of the
        /// vectors.
        /// </summary>
        public static Matrix GetMatrix(this TimeSeries timeSeries)
        {
            Matrix matrix = new Matrix(
                rows: timeSeries.Dimensions,
                columns: timeSeries.Count
            );

            for (int col = 0; col < matrix.M; col++)
            {
                matrix.SetCol(
                    col: col,
                    colVector: timeSeries[col].Data
                );
            }

            return matrix;
        }
    }
}
