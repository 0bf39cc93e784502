/*
 * Accuracy levels for location data, stored as int. Unknown is -1, and the later members count up
 * from Best at 0.
 */
namespace CyleRa.Compete.Device.Services.Interfaces
{
    public enum DeviceLocationAccuracy : int
    {
        Unknown = -1,
        Best = 0,
        BestForNavigation,
        NearestTenMeters,
        HundredMeters,
        Kilometer,
        ThreeKilometers
    }
}
