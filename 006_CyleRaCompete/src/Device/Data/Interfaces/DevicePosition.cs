/*
 * Where the recording device was worn or carried; Unknown is zero.
 */
namespace CyleRa.Compete.Device.Data.Interfaces
{
    public enum DevicePosition
    {
        Unknown = 0,
        Wrist,
        FrontLeftPocket,
        FrontRightPocket,
        RearLeftPocket,
        RearRightPocket
    }
}
