/*
 * Common abstract base for the location and movement samples, adding nothing to DataItem's time
 * stamp.
 */
namespace CyleRa.Compete.Device.Data.Models
{
    public abstract class SensorData : DataItem
    {
        protected SensorData()
        {
        }
    }
}
