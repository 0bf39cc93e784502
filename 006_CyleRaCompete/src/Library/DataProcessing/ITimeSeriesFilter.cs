namespace CyleRa.Compete.Library.DataProcessing
{
    /// <summary>
    /// Transforms a time series into a filtered one, leaving the input as it was.
    /// </summary>
    public interface ITimeSeriesFilter
    {
        TimeSeries TransformData(TimeSeries timeSeries);
    }
}
