// Stands in for Microsoft.Maui.Networking.NetworkAccess: how far the network reaches.
namespace Microsoft.Maui.Networking
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }
}
