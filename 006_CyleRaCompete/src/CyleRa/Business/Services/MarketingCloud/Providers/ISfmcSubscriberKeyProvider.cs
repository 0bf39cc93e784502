/*
 * Resolves a marketing-cloud subscriber key for a profile GUID or the signed-in user; results may
 * be null.
 */
using System.Threading.Tasks;


namespace CyleRa.Business.Services.MarketingCloud.Providers
{
    public interface ISfmcSubscriberKeyProvider
    {
        Task<string?> GetSubscriberKeyByProfileIdAsync(string? profileGuid);

        Task<string?> GetSubscriberKeyForAuthenticatedUserAsync();
    }
}
