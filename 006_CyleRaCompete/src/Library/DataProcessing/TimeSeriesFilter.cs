/*
 * Time-series transforms sharing the ITimeSeriesFilter contract. The composite feeds each filter's
 * output into the next in array order. The low-pass applies exponential smoothing to each
 * dimension. The six-dimension transform rotates both three-axis halves of every sample into one
 * basis found by SVD.
 */
namespace CyleRa.Compete.Library.DataProcessing
{
    using CyleRa.Compete.Library.DataProcessing;
    using CyleRa.Compete.Library.Filters;
    using CyleRa.Compete.Util;
    using System;
    using System.Linq;
    using nms = MathNet.Numerics.LinearAlgebra;

    public class CompositeTimeSeriesFilter : ITimeSeriesFilter
    {
        public ITimeSeriesFilter[] Filters { get; }

        public CompositeTimeSeriesFilter(params ITimeSeriesFilter[] filters)
        {
            Filters = filters ?? throw new ArgumentNullException(nameof(filters));
            if (Filters.Length < 1) { throw new ArgumentException($"`{nameof(filters)}` must contain one or more {nameof(ITimeSeriesFilter)} elements"); }
        }

        public TimeSeries TransformData(TimeSeries timeSeries)
        {
            if (timeSeries == null) { throw new ArgumentNullException(nameof(timeSeries)); }

            foreach (var filter in Filters)
            {
                timeSeries = filter.TransformData(timeSeries);
            }

            return timeSeries;
        }
    }

    public class TimeSeriesLowpassFilter : ITimeSeriesFilter
    {
        private double alpha;

        public TimeSeriesLowpassFilter(double alpha)
        {
            // Alpha is the weight of the new input: 1 passes the input through and 0 holds the
            // first sample.
            this.alpha = alpha.ConstrainToRange(0, 1);
        }

        public TimeSeriesLowpassFilter(double samplingRate, double cutoffFrequency)
        {
            // alpha = dt / (dt + RC) with RC = 1 / (2π·cutoff); a period of 0.01 with cutoff 5
            // gives RC ≈ 0.0318 and alpha ≈ 0.239.
            var cutoffTimePeriod = 1 / (2 * Math.PI * cutoffFrequency);
            var samplingPeriod = Units.FrequencyToTimePeriod(samplingRate);
            alpha = (samplingPeriod / (samplingPeriod + cutoffTimePeriod)).ConstrainToRange(0, 1);
        }

        public TimeSeries TransformData(TimeSeries timeSeries)
        {
            if (timeSeries == null) { throw new ArgumentNullException(nameof(timeSeries)); }

            var n = timeSeries.Count;
            var d = timeSeries.Dimensions;
            var result = timeSeries.Copy();
            for (int j = 0; j < d; ++j)
            {
                // Each dimension starts from its first raw sample, and each output feeds the next
                // step; results go into a copy, leaving the input series as it was.
                result[0, j] = timeSeries[0, j];
                for (int i = 1; i < n; ++i)
                {
                    result[i, j] = Filters.LowPassFilter(result[i - 1, j], timeSeries[i, j], alpha);
                }
            }

            return result;
        }
    }

    public class TimeSeriesOITFilter : ITimeSeriesFilter
    {
        public TimeSeries TransformData(TimeSeries timeSeries)
        {
            // Any other dimension count returns the same instance, unfiltered.
            if (timeSeries.Dimensions != 6) { return timeSeries; }

            // Each sample becomes a column, giving a 6×N matrix that is split into rows 0–2 and
            // rows 3–5.
            var l = nms.Matrix<double>.Build.DenseOfColumns(timeSeries);
            var sl = l.SubMatrix(0, 3, 0, l.ColumnCount);
            var sh = l.SubMatrix(3, 3, 0, l.ColumnCount);
            // Append joins the halves side by side into a 3×2N matrix. Its transposed left
            // singular vectors form a 3×3 rotation onto the principal axes of the combined data,
            // and that rotation is applied to both halves alike.
            var u = sl.Append(sh).Svd(true).U.Transpose();
            sl = u * sl;
            sh = u * sh;
            // The new series keeps the input's Id and Label and holds only the rotated values.
            var result = new TimeSeries(timeSeries.Dimensions) { Id = timeSeries.Id, Label = timeSeries.Label };
            for (int i = 0; i < l.ColumnCount; ++i)
            {
                var slx = sl[0, i];
                var sly = sl[1, i];
                var slz = sl[2, i];
                var shx = sh[0, i];
                var shy = sh[1, i];
                var shz = sh[2, i];

                result.Add(new Vector(new[] { slx, sly, slz, shx, shy, shz }));
            }

            return result;
        }
    }
}
