/*
 * Adapts the Refit-generated client to ICyleRaLocationLookupApi by passing each call straight
 * through, without caching or error handling.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.GeoData.Service.Refit;

namespace CyleRa.Mobile.GeoData.Service;

public class CyleRaLocationLookupApi : ICyleRaLocationLookupApi
{
    private readonly ICyleRaLocationLookupApiRefit _locationLookupApi;

    public CyleRaLocationLookupApi(ICyleRaLocationLookupApiRefit locationLookupApi)
    {
        // A null client is rejected here, so both lookup methods can call it without checking.
        _locationLookupApi = locationLookupApi ?? throw new ArgumentNullException(nameof(locationLookupApi));
    }

    public Task<Country[]> GetAllCountries()
    {
        return _locationLookupApi.GetAllCountries();
    }

    public Task<StateProvince[]> GetStatesByCountryCode(string countrycode)
    {
        return _locationLookupApi.GetStatesByCountryCode(countrycode);
    }
}
