// Stands in for Microsoft.Maui.ApplicationModel.Permissions: the device's answer for a permission comes from the
// setting PERMISSION_<NAME> (e.g. CYLERA_DEVICE_PERMISSION_LOCATIONWHENINUSE=Denied). Without one, a permission is
// Unknown until requested, and a request is granted.
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    /// <summary>
    /// Reads each permission's answer from the PERMISSION_ setting for its upper-cased class name,
    /// else from the stored result of its last request.
    /// </summary>
    public static class Permissions
    {
        private static readonly ConcurrentDictionary<string, PermissionStatus> requested = new ConcurrentDictionary<string, PermissionStatus>();

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        /// <summary>
        /// One device permission, named by its class.
        /// </summary>
        public abstract class BasePermission
        {
            private string Name => GetType().Name.ToUpperInvariant();

            private PermissionStatus? Configured => DeviceSettings.Get("PERMISSION_" + Name) == null
                ? null
                : DeviceSettings.GetEnum("PERMISSION_" + Name, PermissionStatus.Unknown);

            public virtual Task<PermissionStatus> CheckStatusAsync()
            {
                var status = Configured ?? (requested.TryGetValue(Name, out var answer) ? answer : PermissionStatus.Unknown);
                return Task.FromResult(status);
            }

            public virtual Task<PermissionStatus> RequestAsync()
            {
                // No prompt is shown, unlike on a device; with no setting, every request is
                // granted.
                var status = Configured ?? PermissionStatus.Granted;
                requested[Name] = status;
                return Task.FromResult(status);
            }
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class ContactsRead : BasePermission
        {
        }

        public class PostNotifications : BasePermission
        {
        }
    }
}
