/*
 * Serves country and state/province lists from the lookup API and keeps them in memory.
 * GetCountriesAsync looks in both country caches under cacheKey. On a miss it queries, filters,
 * sorts and reorders the countries, then stores a read-only list together with a code-to-country
 * map. GetStateProvinceByCountryCodeAsync does the same per country code. Failures come back in
 * the result's Exception instead of being thrown. Subclasses can react to cache hits, or mark an
 * exception as meaning that a country has no states.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Mobile.GeoData.Model;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.GeoData.Service.Model;

namespace CyleRa.Mobile.GeoData.Service;

public class LocationLookupService : ILocationLookupService
{
    /// <summary>
    /// Keyed only by cacheKey, so a hit returns whatever filter and order produced the stored list;
    /// calls with different filters need different keys.
    /// </summary>
    internal IDictionary<string, IList<Country>> countryCache = new ConcurrentDictionary<string, IList<Country>>();

    internal IDictionary<string, IDictionary<string, Country>> countryCodeMapCache =
        new ConcurrentDictionary<string, IDictionary<string, Country>>();

    private readonly ICyleRaLocationLookupApi _locationLookupApi;
    /// <summary>
    /// Set true only while a query runs after a cache miss; IsLoading reads both flags.
    /// </summary>
    private bool isLoadingCountry;
    private bool isLoadingStateProvince;

    internal IDictionary<string, IList<StateProvince>> stateProvinceCache =
        new ConcurrentDictionary<string, IList<StateProvince>>();

    public LocationLookupService(ICyleRaLocationLookupApi locationLookupApi)
    {
        _locationLookupApi = locationLookupApi;
    }

    /// <summary>
    /// Replaces the list and map dictionaries together, so the next GetCountriesAsync call queries
    /// again.
    /// </summary>
    public virtual void ClearCountryCache()
    {
        countryCache = new ConcurrentDictionary<string, IList<Country>>();
        countryCodeMapCache = new ConcurrentDictionary<string, IDictionary<string, Country>>();
    }

    public virtual void ClearStateProvinceCache()
    {
        stateProvinceCache = new ConcurrentDictionary<string, IList<StateProvince>>();
    }

    public bool IsLoading()
    {
        return isLoadingCountry || isLoadingStateProvince;
    }

    public virtual async Task<CountryPassFail> GetCountriesAsync(string cacheKey = "", IList<string> firstCountries = null,
        IList<string> filterCountries = null)
    {
        var passFail = new CountryPassFail();

        var countries = GetCacheCountries(cacheKey);
        var countryCodeMap = GetCacheCountryCodeMap(cacheKey);
        // A miss in either cache counts as a miss, so the list and the map are always rebuilt as a
        // pair.
        if (countries == null || countryCodeMap == null)
        {
            isLoadingCountry = true;
            try
            {
                countries = await QueryFilterSortCountriesAsync(filterCountries, firstCountries);

                // A null or empty result is not cached, so the next call queries again; this call
                // returns empty Data and Map.
                if (countries?.Count > 0)
                {
                    countries = new ReadOnlyCollection<Country>(countries);
                    countryCodeMap = new Dictionary<string, Country>();
                    foreach (var country in countries)
                    {
                        // Add throws on a duplicate Code; the catch below records it, and nothing
                        // is cached.
                        countryCodeMap.Add(country.Code, country);
                    }

                    countryCodeMap = new ReadOnlyDictionary<string, Country>(countryCodeMap);
                    CacheCountry(cacheKey, countries, countryCodeMap);
                }
            }
            catch (Exception e)
            {
                passFail.Exception = e;
            }

            // Reached on both success and failure, because every exception is caught above.
            isLoadingCountry = false;
        }
        else
        {
            OnCountryCacheHit(cacheKey);
        }

        // On failure Data and Map stay null, and the caller must check Exception.
        if (passFail.Exception == null)
        {
            passFail.Data = countries?.Count > 0 ? countries : new List<Country>();
            passFail.Map = countryCodeMap?.Count > 0 ? countryCodeMap : new Dictionary<string, Country>();
        }

        return passFail;
    }

    public virtual async Task<StateProvincePassFail> GetStateProvinceByCountryCodeAsync(string countryCode)
    {
        var passFail = new StateProvincePassFail();

        var states = GetCacheStates(countryCode);
        if (states == null)
        {
            isLoadingStateProvince = true;
            try
            {
                states = await QuerySortStatesAsync(countryCode);
                if (states?.Count > 0)
                {
                    states = new ReadOnlyCollection<StateProvince>(states);
                    CacheStateProvince(countryCode, states);
                }
            }
            catch (Exception e)
            {
                // For example, if a subclass reports true for a country with no states, an empty
                // list is cached under that code, and later calls hit the cache instead of failing
                // again.
                if (IsCountryStatelessException(countryCode, e))
                {
                    states = new ReadOnlyCollection<StateProvince>(new List<StateProvince>());
                    CacheStateProvince(countryCode, states);
                }
                else
                {
                    passFail.Exception = e;
                }
            }

            isLoadingStateProvince = false;
        }
        else
        {
            OnStateProvinceCacheHit(countryCode);
        }

        // An empty result from the API is not cached, but it is still returned as an empty list
        // here.
        if (passFail.Exception == null)
        {
            passFail.Data = states?.Count > 0 ? states : new List<StateProvince>();
        }

        return passFail;
    }

    protected virtual IList<Country> GetCacheCountries(string key)
    {
        countryCache.TryGetValue(key, out var data);
        return data;
    }

    protected virtual IDictionary<string, Country> GetCacheCountryCodeMap(string key)
    {
        countryCodeMapCache.TryGetValue(key, out var data);
        return data;
    }

    /// <summary>
    /// Pipeline: fetch every country, keep only codes in filter (case-insensitive), sort with
    /// List.Sort's default comparer, then move codes listed in order to the front in that order.
    /// Returns null when the API returns null or nothing.
    /// </summary>
    protected virtual async Task<IList<Country>> QueryFilterSortCountriesAsync(IList<string> filter,
        IList<string> order)
    {
        var countries = await _locationLookupApi.GetAllCountries();
        if (countries is { Length: > 0 })
        {
            var data = new List<Country>(countries);


            var hasFilter = filter?.Count > 0;
            if (hasFilter)
            {
                filter = filter.Select(s => s.ToLower()).ToList();
                data = data.Where(c => filter.Contains(c.Code.ToLower())).ToList();
            }

            data.Sort();

            // Only an empty, non-null order list is replaced by the filter; a null order keeps the
            // sorted result.
            if (hasFilter && order?.Count == 0)
            {
                order = filter;
            }

            // For example, with order ["US","GB"] and a sorted list CA, GB, US, ZA: front is US,
            // GB, back stays CA, ZA, and the result is US, GB, CA, ZA.
            if (order?.Count > 0)
            {
                order = order.Select(s => s.ToLower()).ToList();
                var comparer = new SourceOrderComparer<string>(order);
                var front = data.Where(a => order.Contains(a.Code.ToLower()))
                    .OrderBy(c => c.Code.ToLower(), comparer)
                    .ToList();
                var back = data.Where(a => !order.Contains(a.Code.ToLower())).ToList();
                front.AddRange(back);
                data = front;
            }

            return data;
        }

        return null;
    }

    protected virtual void CacheCountry(string key, IList<Country> data, IDictionary<string, Country> map)
    {
        countryCache[key] = data;
        countryCodeMapCache[key] = map;
    }

    protected virtual IList<StateProvince> GetCacheStates(string countryCode)
    {
        stateProvinceCache.TryGetValue(countryCode, out var data);

        return data ?? null;
    }

    protected virtual async Task<IList<StateProvince>> QuerySortStatesAsync(string countryCode)
    {
        var states = await _locationLookupApi.GetStatesByCountryCode(countryCode);
        // Returning null for an empty response makes the caller skip caching it.
        if (states is { Length: > 0 })
        {
            var data = new List<StateProvince>(states);
            data.Sort();
            return data;
        }

        return null;
    }

    protected virtual void CacheStateProvince(string countryCode, IList<StateProvince> data)
    {
        stateProvinceCache[countryCode] = data;
    }

    /// <summary>
    /// The default is false, so every exception reaches the caller.
    /// </summary>
    protected virtual bool IsCountryStatelessException(string countryCode, Exception e)
    {
        return false;
    }

    protected virtual void OnCountryCacheHit(string cacheKey)
    {
    }

    protected virtual void OnStateProvinceCacheHit(string countryCode)
    {
    }
}

/// <summary>
/// Ranks items by their index in the source list; an item missing from the list gets index -1 and
/// would sort first.
/// </summary>
internal class SourceOrderComparer<T> : IComparer<T>
{
    private readonly IList<T> source;

    public SourceOrderComparer(IList<T> source)
    {
        this.source = source;
    }

    public int Compare(T a, T b)
    {
        return source.IndexOf(a) - source.IndexOf(b);
    }
}
