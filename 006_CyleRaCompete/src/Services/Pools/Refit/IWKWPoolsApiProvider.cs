using System.Threading.Tasks;

using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;

namespace CyleRa.Compete.Services.Pools.Refit
{
    /// <summary>
    /// Returns MELRONIXAccountInfo directly, where the Refit calls return ResponseWrapper; unlink
    /// returns a plain Task.
    /// </summary>
    public interface IWKWPoolsApiProvider
    {
        Task<MELRONIXAccountInfo> LinkMELRONIXAccountAsync(LinkMELRONIXAccountRequest request);

        Task<MELRONIXAccountInfo> GetMELRONIXAccountInfoAsync();

        Task UnlinkMELRONIXAccountAsync();
    }
}
