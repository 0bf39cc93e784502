/*
 * Kind of recording device, phone or watch; Unknown is zero and the default.
 */
namespace CyleRa.Compete.Device.Data.Interfaces
{
    public enum DeviceType
    {
        Unknown = 0,
        Phone,
        Watch
    }
}
