/*
 * Checks value equality, hash codes and ordering for the geo model's countries and
 * state/provinces.
 */
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Mobile.GeoData.Model.Tests
{
    public class GeoModelTests
    {
        [Fact]
        public void CountriesAndStates_AreEqualByNameAndCodeIgnoringCase()
        {
            var us = new Country { CountryName = "United States", CountryCode = "US" };
            var usLower = new Country { CountryName = "united states", CountryCode = "us" };
            // Name and code match when case is ignored, and the hash codes agree, as equality
            // requires.
            Assert.True(us.Equals(usLower));
            Assert.Equal(us.GetHashCode(), usLower.GetHashCode());
            Assert.False(us.Equals(new Country { CountryName = "United States", CountryCode = "UM" }));
            // Ordering follows the name, so "United States" sorts after "Canada".
            Assert.True(us.CompareTo(new Country { CountryName = "Canada" }) > 0);
            var state = new StateProvince();
            // Two blank state/provinces are equal, and a country is not equal to one.
            Assert.True(state.Equals(new StateProvince()));
            Assert.False(state.Equals(us));
        }
    }
}
