/*
 * Fetches one facility's detail for a channel, wrapped in an HttpQueryResponse; the facility id is
 * a long and the channel an int.
 */
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Compete.Services.Facilities.Model;

namespace CyleRa.Compete.Services.Facilities.ProvidersRefit.Providers
{
    public interface ICompeteFacilityProvider
    {
        Task<HttpQueryResponse<FacilityDetail>> GetFacilityAsync(int channel, long facilityId);
    }
}
