/*
 * Builds TimeSeries values in two ways: from parallel coordinate arrays, one Vector per index, or
 * from a named resource read through TimeSeriesDataReader. The 1D, 2D and 3D builders pass 1, 2 or
 * 3 to the TimeSeries constructor and require arrays of equal length. Empty arrays give an empty
 * series.
 */
using System.Linq;

namespace CyleRa.Compete.Library;

public static class TimeSeriesFactory
{
    public static TimeSeries Create1DTimeSeries(double[] values)
    {
        if (values is null)
        {
            throw new ArgumentNullException(nameof(values));
        }

        var timeSeries = new TimeSeries(1);
        for (var i = 0; i < values.Length; i++)
        {
            timeSeries.Add(new Vector(values[i]));
        }

        return timeSeries;
    }

    public static TimeSeries Create2DTimeSeries(
        double[] valuesX,
        double[] valuesY
    )
    {
        if (valuesX is null)
        {
            throw new ArgumentNullException(nameof(valuesX));
        }

        if (valuesY is null)
        {
            throw new ArgumentNullException(nameof(valuesY));
        }

        if (valuesX.Length != valuesY.Length)
        {
            throw new ArgumentException(
                "`valuesX` and `valuesY` must be of the same length");
        }

        var timeSeries = new TimeSeries(2);
        for (var i = 0; i < valuesX.Length; i++)
        {
            // Example: valuesX {1, 2} and valuesY {5, 6} yield the vectors (1, 5) and (2, 6).
            timeSeries.Add(new Vector(valuesX[i], valuesY[i]));
        }

        return timeSeries;
    }

    public static TimeSeries Create3DTimeSeries(
        double[] valuesX,
        double[] valuesY,
        double[] valuesZ
    )
    {
        if (valuesX is null)
        {
            throw new ArgumentNullException(nameof(valuesX));
        }

        if (valuesY is null)
        {
            throw new ArgumentNullException(nameof(valuesY));
        }

        if (valuesZ is null)
        {
            throw new ArgumentNullException(nameof(valuesZ));
        }

        // Unequal lengths are rejected up front, so the loop below never reads past the end of a
        // shorter array.
        if (valuesX.Length != valuesY.Length || valuesX.Length != valuesZ.Length)
        {
            throw new ArgumentException(
                "`valuesX`, `valuesY`, and `valuesZ` must be of the same length");
        }

        var timeSeries = new TimeSeries(3);
        for (var i = 0; i < valuesX.Length; i++)
        {
            timeSeries.Add(new Vector(valuesX[i], valuesY[i], valuesZ[i]));
        }

        return timeSeries;
    }

    public static TimeSeries? CreateTimeSeriesFromDataFile(string? dataFilename)
    {
        TimeSeries? timeSeries = null;

        var resourceLoader = new ResourceLoader.ResourceLoader();

        // The reader is disposed before the stream. A null stream makes the TimeSeriesDataReader
        // constructor throw ArgumentNullException.
        using (var stream = resourceLoader.GetResourceStream(dataFilename))
        using (var dataReader = new TimeSeriesDataReader(stream))
        {
            // Only the first dimension block is returned. A file that declares zero dimensions
            // gives an empty array, and so a null result.
            timeSeries = dataReader.GetTimeSeriesData()?.FirstOrDefault();
        }

        return timeSeries;
    }
}
