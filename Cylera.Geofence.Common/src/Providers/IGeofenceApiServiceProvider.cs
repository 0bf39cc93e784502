using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Geofence.Common.Model;

namespace Cylera.Geofence.Common.Providers
{
    /// <summary>
    /// Reaches the geofence service: the geofences around a point and the device's reported position.
    /// </summary>
    public interface IGeofenceApiServiceProvider
    {
        Task<IList<GeofenceDetails>> GetNearbyGeofencesAsync(GeoCoordinate geoCoordinate, double radiusInMiles = 100, int maxResultCount = 15, int? channelId = null);

        Task UpdateCurrentPositionAsync(GeoCoordinate geoCoordinate, long facilityId);
    }
}
