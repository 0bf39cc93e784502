/*
 * Refit route for one facility's detail. Refit fills the channel and facility placeholders from
 * the parameters of the same names, so renaming either parameter breaks the route.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Services.Facilities.Model;
using Refit;

namespace CyleRa.Compete.Services.Facilities.ProvidersRefit.Refit
{
    public interface ICompeteFacilityProviderRefit
    {
        [Get("/rest/channel/{channel}/facilities/{facility}")]
        Task<FacilityDetail> GetFacilityDetailAsync(
            int channel,
            long facility
        );
    }
}
