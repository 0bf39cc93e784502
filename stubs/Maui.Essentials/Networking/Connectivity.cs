// Stands in for Microsoft.Maui.Networking.Connectivity: the network state from the setting NETWORK_ACCESS (default
// Internet, e.g. CYLERA_DEVICE_NETWORK_ACCESS=None for offline).
namespace Microsoft.Maui.Networking
{
    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => DeviceSettings.GetEnum("NETWORK_ACCESS", NetworkAccess.Internet);
    }
}
