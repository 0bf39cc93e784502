using System.Threading.Tasks;
using CyleRa.Mobile.Models.DataContracts.DataContracts.GNGeoPlaces;
using Refit;

namespace CyleRa.Compete.CyleRaGeoApi
{
    /// <summary>
    /// Place search used by the competition location search: places matching a name, optionally
    /// ranked around a point.
    /// </summary>
    public interface ICyleRaGeoApi
    {
        [Get("/api/v1/geo/places/lookup")]
        Task<GeoSearchResponse> GeoLookUp(string query, int take);

        [Get("/api/v1/geo/places/lookup")]
        Task<GeoSearchResponse> GeoLookUpLatLong(string query, int take, double latitude, double longitude);
    }
}
