// Stand-in for the CyleRa backend's lookup service (called by 023's ICyleRaLocationLookupApiRefit): the countries
// and each country's states or provinces, read once from Data/countries.json next to the stand-in. A country
// without states answers the CountryStateNotFound fault that 022 takes as "no states".
using System.Text.Json;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Models.WebFaults;

namespace CyleRaApi
{
    public static class LookupEndpoints
    {
        /// <summary>
        /// One entry of Data/countries.json: code, name and [code, name] pairs of its states.
        /// </summary>
        private sealed class CountryEntry
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string[][] States { get; set; }
        }

        public static void MapLookups(this WebApplication app)
        {
            var countries = new Lazy<CountryEntry[]>(() => JsonSerializer.Deserialize<CountryEntry[]>(
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "countries.json")), CustomerEndpoints.Json));

            app.MapGet("/rest/lookups/countries", () =>
                Results.Json(countries.Value.Select(c => new Country { CountryCode = c.Code, CountryName = c.Name }), CustomerEndpoints.Json));

            app.MapGet("/rest/lookups/countries/{countrycode}/state-provinces", (string countrycode) =>
            {
                var country = countries.Value.FirstOrDefault(c => string.Equals(c.Code, countrycode, StringComparison.OrdinalIgnoreCase));
                if (country == null)
                {
                    return CustomerEndpoints.Fault(StatusCodes.Status404NotFound, ErrorCode.RequestDataInvalid, "The country is unknown.");
                }
                if (!(country.States?.Length > 0))
                {
                    return CustomerEndpoints.Fault(StatusCodes.Status404NotFound, ErrorCode.CountryStateNotFound, "The country has no states or provinces.");
                }
                return Results.Json(country.States.Select(s => new StateProvince { CountryCode = country.Code, StateProvinceCode = s[0], StateProvinceName = s[1] }), CustomerEndpoints.Json);
            });
        }
    }
}
