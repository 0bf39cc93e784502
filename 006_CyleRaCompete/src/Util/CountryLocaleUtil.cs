using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Mobile.GeoData.Model;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Util
{
    public static class CountryLocaleUtil
    {
        /// <summary>
        /// Moves the primary market countries (the registered <see cref="IDefaultCountryService"/>'s first
        /// countries) to the top in that order; the others keep their order after them.
        /// </summary>
        public static void SortPrimaryMarketCountries(ref IEnumerable<Country> countries)
        {
            if (countries == null)
            {
                return;
            }

            var primary = Locator.Get<IDefaultCountryService>().FirstCountries ?? Array.Empty<string>();
            var rank = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < primary.Length; i++)
            {
                rank.TryAdd(primary[i], i);
            }

            // OrderBy is stable, so countries outside the primary markets stay as they came.
            countries = countries
                .OrderBy(x => x?.CountryCode != null && rank.TryGetValue(x.CountryCode, out var r) ? r : primary.Length)
                .ToList();
        }
    }
}
