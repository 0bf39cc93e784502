namespace Cylera.Geofence.Common.Model
{
    /// <summary>
    /// One geofence near the device, as the geofence service lists it.
    /// </summary>
    public class GeofenceDetails
    {
    }
}
