/*
 * Describes a Refit HTTP client for looking up countries and their states or provinces as JSON
 * arrays.
 */
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Model;
using Refit;

namespace CyleRa.Mobile.GeoData.Service.Refit;


/// <summary>
/// Refit adds these headers to every request made through this interface.
/// </summary>
[Headers("Accept: application/json", "AdvancedErrorCodes: true")]
public interface ICyleRaLocationLookupApiRefit
{
    [Get("/rest/lookups/countries")]
    Task<Country[]> GetAllCountries();

    /// <summary>
    /// Refit fills {countrycode} from the parameter with the same name.
    /// </summary>
    [Get("/rest/lookups/countries/{countrycode}/state-provinces")]
    Task<StateProvince[]> GetStatesByCountryCode(string countrycode);
}
