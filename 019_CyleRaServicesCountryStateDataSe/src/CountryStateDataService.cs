using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using CyleRa.Mobile.GeoData.Service.Model;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;

namespace CyleRa.Services.CountryStateDataService
{
    /// <summary>
    /// Retrieves country and state data and passes it to a data handler.
    /// </summary>
    public class CountryStateDataService
    {
        #region Properties

        /// <summary>
        /// Country codes are passed to the lookup service along with FilterCountries, and both
        /// lists also feed the country cache key.
        /// </summary>
        public IList<string> FirstCountries { get; set; }

        /// <summary>
        /// When null, GetStateData accepts any non-empty country code. When set, only codes in this
        /// list are accepted.
        /// </summary>
        public IList<string> FilterCountries { get; set; }

        #endregion

        #region Fields

        protected readonly ICountryStateDataHandler dataHandler;

        protected readonly ILocationLookupService lookupService;

        /// <summary>
        /// Volatile so that the background task's reset is seen by the next caller on another
        /// thread.
        /// </summary>
        protected volatile bool isFetchingCountryData;

        protected volatile bool isFetchingStateData;

        #endregion

        #region Constructors

        public CountryStateDataService(ICountryStateDataHandler dataHandler, ILocationLookupService lookupService)
        {
            this.dataHandler = dataHandler ?? throw new ArgumentNullException("dataHandler");
            this.lookupService = lookupService ?? throw new ArgumentNullException("lookupService");
        }

        #endregion

        #region Service Methods

        /// <summary>
        /// Asynchronously fetches the list of <see cref="Country"/> from the lookup service and passes it to the data handler. 
        /// </summary>
        public virtual void GetCountryData()
        {
            // We don't need to run this multiple times if it's already running.
            if (isFetchingCountryData)
            {
                return;
            }

            // Set before the task starts, so a second call made while this one runs returns
            // without starting another fetch.
            isFetchingCountryData = true;

            // Run the request on a new thread - any exceptions are passed to the data handler. 
            Task.Run(async () =>
            {
                // Handler callbacks run on a thread-pool thread, not on the caller's thread.
                try
                {
                    string cacheKey = GetCountryDataCacheKey();
                    var countryPassFail = await lookupService.GetCountriesAsync(cacheKey, FirstCountries, FilterCountries);

                    if (countryPassFail.Exception != null)
                    {
                        // A failure reported in the result is rethrown so that it goes through the
                        // same error callback as thrown exceptions.
                        throw countryPassFail.Exception;
                    }

                    dataHandler.OnCountryDataReceived(countryPassFail.Data, countryPassFail.Map);
                }
                catch (Exception e)
                {
                    dataHandler.OnCountryDataError(e);
                }

                // Once done, we're free to fetch data again. 
                isFetchingCountryData = false;
            });
        }

        /// <summary>
        /// Asynchronously fetches the list of <see cref="StateProvince"/> for a country from the lookup service and passes it to the data handler. 
        /// </summary>
        public virtual void GetStateData(string countryCode)
        {
            // We don't need to run this multiple times if it's already running.
            if (isFetchingStateData)
            {
                return;
            }

            // Only one state request runs at a time. A call for a different country during a fetch
            // is dropped, not queued.
            isFetchingStateData = true;

            //Run the request on a new thread - any exceptions are passed to the data handler. 
            Task.Run(async () =>
            {
                try
                {
                    // An empty or null code is always rejected. A null FilterCountries lets any
                    // other code through.
                    bool isValidCountryCode = (!string.IsNullOrEmpty(countryCode)) && (FilterCountries?.Contains(countryCode) ?? true);

                    if (!isValidCountryCode)
                    {
                        // Rejection is reported through OnStateProvinceDataError, not thrown to
                        // the caller.
                        throw new ArgumentException("countryCode");
                    }

                    var stateProvincePassFail = await lookupService.GetStateProvinceByCountryCodeAsync(countryCode);

                    if (stateProvincePassFail.Exception != null)
                    {
                        throw stateProvincePassFail.Exception;
                    }

                    dataHandler.OnStateProvinceDataReceivedForCountry(countryCode, stateProvincePassFail.Data);
                }
                catch (Exception e)
                {
                    dataHandler.OnStateProvinceDataError(e);
                }

                // Once done, we're free to fetch data again. 
                isFetchingStateData = false;
            });
        }

        /// <summary>
        /// Creates a key used to cache country state data list
        /// </summary>
        /// <returns><see cref="System.String"/></returns>
        protected virtual string GetCountryDataCacheKey()
        {
            const int HashMagicVal = 31;
            // Hashes FirstCountries first, then FilterCountries, so list order and element order
            // change the key. Null and empty lists add nothing, so with both null the key is
            // "CountryDataCache.19".
            int hash = 19;

            if (FirstCountries != null)
            {
                foreach (var country in FirstCountries)
                {
                    // Multiplication wraps on overflow in the default unchecked context.
                    // string.GetHashCode is randomized per process in .NET, so the key stays the
                    // same only within one run.
                    hash = (hash * HashMagicVal) + country.GetHashCode();
                }
            }

            if (FilterCountries != null)
            {
                foreach (var country in FilterCountries)
                {
                    hash = (hash * HashMagicVal) + country.GetHashCode();
                }
            }

            return $"{"CountryDataCache"}.{hash}";
        }

        #endregion

    }
}
