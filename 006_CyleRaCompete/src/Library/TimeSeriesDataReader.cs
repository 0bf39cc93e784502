/*
 * Parses a plain-text time-series file from a seekable stream into an array of TimeSeries, one per
 * dimension block. The file starts with a keyframe count and a dimension count, each on its own
 * line. Each dimension then gives a frame count followed by that many lines of
 * whitespace-separated numbers, and each line becomes one Vector. Any failure is rethrown as
 * DataException.
 */
using System.Globalization;

namespace CyleRa.Compete.Library;

public class TimeSeriesDataReader : IDisposable
{
    private readonly Stream stream;
    private readonly StreamReader reader;

    public TimeSeriesDataReader(System.IO.Stream stream)
    {
        this.stream = stream ?? throw new ArgumentNullException(nameof(stream));
        this.reader = new StreamReader(stream);
    }

    public void Dispose()
    {
        // Closing the StreamReader also closes the stream passed to the constructor.
        reader.Close();
    }

    public class DataException(string? message, System.Exception? innerException) : System.Exception(message, innerException)
    {
        public DataException(System.Exception? innerException) : this(innerException?.Message, innerException)
        {
        }
    }

    public TimeSeries[] GetTimeSeriesData()
    {
        try
        {
            // Rewinding lets GetTimeSeriesData be called more than once, which needs a stream that
            // supports seeking.
            Reset();

            var keyframes = NextInt();
            var dimensions = NextInt();
            var timeseries = new TimeSeries[dimensions];

            for (var i = 0; i < dimensions; i++)
            {
                var frames = NextInt();

                timeseries[i] = new TimeSeries(keyframes);

                for (var j = 0; j < frames; j++)
                {
                    var line = NextLine();
                    var values = GetValues(line);

                    timeseries[i].Add(new Vector(values));
                }
            }

            return timeseries;
        }
        catch (System.Exception e)
        {
            throw new DataException(e);
        }
    }

    private void Reset()
    {
        stream.Seek(0, SeekOrigin.Begin);
        reader.DiscardBufferedData();
    }

    /// <summary>
    /// At the end of the stream this returns an empty string, which makes NextInt throw a
    /// FormatException.
    /// </summary>
    private string NextLine()
    {
        return reader.ReadLine()?.Trim() ?? string.Empty;
    }

    private int NextInt()
    {
        return int.Parse(NextLine(), CultureInfo.InvariantCulture);
    }

    private double[] GetValues(string s)
    {
        try
        {
            // A null separator array splits on any whitespace. Parsing uses the invariant culture,
            // so a dot is the decimal mark in every locale.
            string[]? values = s?.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);
            var doubles = new double[values?.Length ?? 0];
            for (var i = 0; i < doubles.Length; i++)
            {
                doubles[i] = double.Parse(values![i], CultureInfo.InvariantCulture);
            }

            return doubles;
        }
        catch (System.Exception e)
        {
            // A malformed row is logged and rethrown so the read aborts.
            Console.WriteLine(e.Source + "\n" + e.StackTrace);
            throw;
        }
    }
}
