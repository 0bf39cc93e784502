/*
 * Holds the result of a country lookup: the ordered list, a map from country code to country, or
 * the exception if the lookup failed.
 */
using System;
using System.Collections.Generic;
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Mobile.GeoData.Service.Model
{
    public class CountryPassFail
    {
        public IList<Country> Data { get; set; }
        public IDictionary<string, Country> Map { get; set; }
        public Exception Exception { get; set; }
    }
}
