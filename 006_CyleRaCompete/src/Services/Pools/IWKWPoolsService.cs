/*
 * Contract for checking, linking and unlinking an MELRONIX account and for fetching its info, with
 * a forceToFetch flag that defaults to false.
 */
using System.Threading.Tasks;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;

namespace CyleRa.Compete.Services.Pools
{
    public interface IWKWPoolsService
    {
        Task<bool> IsAccountLinkedAsync();
        Task<MELRONIXAccountInfo> GetMELRONIXAccountInfoAsync(bool forceToFetch = false);

        Task<bool> LinkAccountAsync(string melronixBearerToken);
        Task<bool> UnLinkMELRONIXAccountAsync();
    }
}
