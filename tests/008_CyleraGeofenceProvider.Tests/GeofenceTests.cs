using System.Threading.Tasks;
using Cylera.Geofence.Common.Model;
using Cylera.Geofence.Common.Providers;
using Cylera.Geofence.Provider;

public class GeofenceTests
{
    // L11: the provider lists no geofences near any point (a fresh list each call) and accepts a position update.
    [Fact]
    public async Task NearbyGeofencesAreAFreshEmptyList()
    {
        IGeofenceApiServiceProvider provider = new GeofenceApiServiceProvider();
        var here = new GeoCoordinate { Latitude = 28.54, Longitude = -81.38 };

        var first = await provider.GetNearbyGeofencesAsync(here, 5, 3);
        var second = await provider.GetNearbyGeofencesAsync(here);
        await provider.UpdateCurrentPositionAsync(here, 42);

        Assert.Empty(first);
        Assert.NotSame(first, second);
    }
}
