using System;
using System.Collections.Generic;

using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;

namespace CyleRa.Services.CountryStateDataService
{
    /// <summary>
    /// Receives country and state data, or errors, from the data service.
    /// </summary>
    public interface ICountryStateDataHandler
    {
        /// <summary>
        /// Called from a background thread. Implementations that touch UI must marshal back
        /// themselves.
        /// </summary>
        void OnCountryDataReceived(IList<Country> countryList, IDictionary<string, Country> countryMap);

        /// <summary>
        /// countryCode is the code that was requested, so replies can be matched to their country.
        /// </summary>
        void OnStateProvinceDataReceivedForCountry(string countryCode, IList<StateProvince> stateProvinceList);

        void OnCountryDataError(Exception error);

        void OnStateProvinceDataError(Exception error);
    }
}
