using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Service.Model;

namespace CyleRa.Mobile.GeoData.Service.Interfaces;

public interface ILocationLookupService
{
    /// <summary>
    /// True while any country or state query is in flight on this instance.
    /// </summary>
    bool IsLoading();

    /// <summary>
    ///     Gets the list of Countries
    /// </summary>
    /// <param name="cacheKey">optional unique key to cache the data against</param>
    /// <param name="firstCountries">optional list of Countries to be displayed first in the order of the list provided</param>
    /// <param name="filterCountries">optional list of Countries to restrict the Countries queried to</param>
    Task<CountryPassFail> GetCountriesAsync(string cacheKey = "", IList<string> firstCountries = null,
        IList<string> filterCountries = null);

    /// <summary>
    ///     Gets the list of States for the countryCode provided
    /// </summary>
    /// <param name="countryCode">code of the country</param>
    Task<StateProvincePassFail> GetStateProvinceByCountryCodeAsync(string countryCode);
}
