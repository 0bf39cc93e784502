using System;
using System.Linq;

namespace CyleRa.Compete.Library
{
    public static class Statistics
    {
        /// <summary>
        /// Transform a time series to a continuous range of 0 to 1 (inclusive).
        /// </summary>
        /// <param name="timeSeries">The time series to be normalized.</param>
        /// <returns>A normalized time series.</returns>
        public static TimeSeries Normalize(TimeSeries timeSeries)
        {
            /*
             * NOTE: The process of normalizing data distributions uses the following algorithm:
             * f(x) = (x - x_min) / (x_max - x_min)
             *
             * ::See::
             * https://en.wikipedia.org/wiki/Feature_scaling#Rescaling
             */
            
            if (timeSeries == null)
            {
                throw new ArgumentNullException(nameof(timeSeries));
            }
            
            int totalSamples = timeSeries.Count;
            int totalDimensions = timeSeries.Dimensions;

            TimeSeries normalized = timeSeries.Copy();

            for (int j = 0; j < totalDimensions; j++)
            {
                double min = double.MaxValue;
                double max = double.MinValue;

                // Find minimum and maximum values for this time series.
                for (int i = 0; i < totalSamples; i++)
                {
                    var sample = timeSeries[i, j];
                    
                    if (sample < min)
                    {
                        min = sample;
                    }

                    if (sample > max)
                    {
                        max = sample;
                    }
                }

                // # Algorithm - Time complexity: O(n)
                for (int i = 0; i < totalSamples; i++)
                {
                    // A flat dimension (max == min) maps to 0 rather than 0/0 = NaN.
                    normalized[i, j] = max > min ? (timeSeries[i, j] - min) / (max - min) : 0;
                }
            }

            return normalized;
        }

        /// <summary>
        /// Transform a time series to all have mean 0 (zero) and variance of 1 (one).
        /// </summary>
        /// <param name="timeSeries">The time series to be standardized.</param>
        /// <returns>A standardized time series.</returns>
        public static TimeSeries Standardize(TimeSeries timeSeries)
        {
            /*
             * NOTE: The process of standardizing data distributions uses the following algorithm:
             * z = \frac{x - mu}{sigma}
             *
             * Where mu is the mean of the population, or data, and sigma is the standard deviation of the population.
             * Note that the sigma itself is calculated by the following operation:
             *
             * sigma = \sqrt{\frac{1}{N} \sum^{N}_{i = 1} (x_{i} - mu)^{2}}
             *
             * ::See::
             * https://en.wikipedia.org/wiki/Feature_scaling#Standardization_(Z-score_Normalization)
             */

            if (timeSeries == null)
            {
                throw new ArgumentNullException(nameof(timeSeries));
            }
            
            int totalSamples = timeSeries.Count;
            int totalDimensions = timeSeries.Dimensions;

            TimeSeries standardized = timeSeries.Copy();

            for (int j = 0; j < totalDimensions; j++)
            {
                // Calculate the mean for this time series.
                
                double sum = 0;

                for (int i = 0; i < totalSamples; i++)
                {
                    sum += timeSeries[i, j];
                }

                double mean = sum / totalSamples;
                
                // Calculate the standard deviation for this time series.

                double summation = 0;
                
                for (int i = 0; i < totalSamples; i++)
                {
                    double difference = timeSeries[i, j] - mean;
                    summation += difference * difference;
                }
                
                double stdev = Math.Sqrt(summation / (totalSamples - 1.0d));

                // For a near-constant dimension, the divisor is set to 1 so the result is only
                // centred, not scaled up.
                if (stdev < /* wiggle room: */ 0.001)
                {
                    stdev = 1;
                }
            
                // # Algorithm - Time complexity: O(n)
                for (int i = 0; i < totalSamples; i++)
                {
                    standardized[i, j] = (timeSeries[i, j] - mean) / stdev;
                }
            }
            
            return standardized;
        }

        /// <summary>
        /// Removes the total mean (i.e., the first-order moment) from a time series.
        /// </summary>
        /// <param name="timeSeries">The time series to be standardized.</param>
        /// <returns>A standardized time series.</returns>
        public static TimeSeries Demean(TimeSeries timeSeries)
        {
            /*
             * NOTE: The process of demeaning the first-order moment of the time series uses
             * the following algorithm:
             * z = x - mu
             *
             * ::See::
             * https://en.wikipedia.org/wiki/Central_moment#Mean
             */
            
            if (timeSeries == null)
            {
                throw new ArgumentNullException(nameof(timeSeries));
            }
            
            int totalSamples = timeSeries.Count;
            int totalDimensions = timeSeries.Dimensions;

            TimeSeries demeaned = timeSeries.Copy();
            
            for (int j = 0; j < totalDimensions; j++)
            {
                // Calculate the mean for this time series.
                
                double sum = 0;

                for (int i = 0; i < totalSamples; i++)
                {
                    sum += timeSeries[i, j];
                }

                double mean = sum / totalSamples;

                // # Algorithm - Time complexity: O(n)
                for (int i = 0; i < totalSamples; i++)
                {
                    demeaned[i, j] = timeSeries[i, j] - mean;
                }
            }
            
            return demeaned;
        }
    }
}
