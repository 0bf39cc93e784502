// Stands in for Microsoft.Maui.ApplicationModel.PermissionStatus: the answers a permission check can give.
namespace Microsoft.Maui.ApplicationModel
{
    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4,
        Limited = 5
    }
}
