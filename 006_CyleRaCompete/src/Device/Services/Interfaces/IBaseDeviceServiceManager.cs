using System.Threading.Tasks;
using CyleRa.Compete.Device.Services.DataTypes;

namespace CyleRa.Compete.Device.Services.Interfaces
{
    /// <summary>
    /// Shared permission and availability contract for each device capability manager.
    /// </summary>
    public interface IBaseDeviceServiceManager
    {
        /// <summary>
        ///  Indicates whether the capability is available on this device at this time.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// The preferred level of authorization for this capability
        /// </summary>
        AuthorizationType PreferredAuthorization{ get; }

        /// <summary>
        /// The status of whether the application is authorized to use this capability.
        /// </summary>
        AuthorizationStatus AuthorizationStatus { get; }

        /// <summary>
        /// Requests permission to use the capability. This will cause a system-provided dialog to appear
        /// with the message string you specify in the NSLocationAlwaysUsageDescription or
        /// NSLocationWhenInUseUsageDescription key of your app's Info.plist file
        /// </summary>
        Task<AuthorizationStatus> RequestAuthorization();
    }
}
