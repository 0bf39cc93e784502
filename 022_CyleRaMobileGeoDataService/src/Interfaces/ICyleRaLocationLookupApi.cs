/*
 * Lists the two remote lookups, for all countries and for the states of one country.
 */
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Mobile.GeoData.Service.Interfaces;

public interface ICyleRaLocationLookupApi
{
    Task<Country[]> GetAllCountries();
    Task<StateProvince[]> GetStatesByCountryCode(string countrycode);
}
