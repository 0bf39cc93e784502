/*
 * Hands out a TimeSeries through one read-only property.
 */
using CyleRa.Compete.Library;

namespace CyleRa.Compete.DataProcessing.Interfaces
{
    public interface ITimeSeriesProvider
    {
        TimeSeries TimeSeries { get; }
    }
}
