/*
 * Implements the geofence service interface with virtual methods that subclasses can override; the
 * nearby-geofence lookup yields an empty list, and the position update completes with no effect.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Cylera.Geofence.Common;
using Cylera.Geofence.Common.Model;
using Cylera.Geofence.Common.Providers;

namespace Cylera.Geofence.Provider
{
    public class GeofenceApiServiceProvider : IGeofenceApiServiceProvider
    {
        public virtual async Task<IList<GeofenceDetails>> GetNearbyGeofencesAsync(
            GeoCoordinate geoCoordinate,
            double radiusInMiles = 100,
            int maxResultCount = 15,
            int? channelId = null)
        {
            try
            {
                // A new empty list is returned for every coordinate, radius, count and channel.
                return new List<GeofenceDetails>();
            }
            catch (System.Threading.Tasks.TaskCanceledException ex)
            {
                // Cancellation is rethrown as a timeout, keeping the message and the original
                // exception as inner exception.
                throw new TimeoutException(ex.Message, ex);
            }
        }

        public virtual async Task UpdateCurrentPositionAsync(
            GeoCoordinate geoCoordinate,
            long facilityId)
        {
        }
    }
}
