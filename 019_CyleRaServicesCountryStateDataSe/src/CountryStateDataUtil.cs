/*
 * Finds countries and states or provinces in lists by an exact, case-sensitive match on their
 * Code. The index methods return the position of the first matching item, and the getters use that
 * position to read the item back, returning null when the code or list is null or nothing matches.
 */
using System;
using System.Collections.Generic;
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Services.CountryStateDataService 
{
    /// <summary>
    /// Utilities for country state data and related lists
    /// </summary>
    public static class CountryStateDataUtil
    {
        #region Index Search Methods

        public static int? GetIndexOfCountry(string countryCode, IList<Country> countryList)
        {
            return GetIndexOfItem(countryCode, countryList, (item, val) => string.Equals(item.Code, val));
        }

        public static int? GetIndexOfState(string stateProvinceCode, IList<StateProvince> stateProvinceList)
        {
            return GetIndexOfItem(stateProvinceCode, stateProvinceList, (item, val) => string.Equals(item.Code, val));
        }

        /// <summary>
        /// Returns the first index of element with specified value if not found returns null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="val"></param>
        /// <param name="src"></param>
        /// <param name="comparator"></param>
        /// <returns>int</returns>
        private static int? GetIndexOfItem<T>(string val, IList<T> src, Func<T, string, bool> comparator)
        {
            // A null code, list or comparator gives null instead of throwing, and an empty list
            // also ends with null.
            if (val != null && src != null && comparator != null)
            {
                // cnt counts the items visited in enumeration order, so it equals the list index;
                // a match on the third item returns 2.
                int cnt = 0;

                foreach (var item in src)
                {
                    if (comparator(item, val))
                    {
                        // The first match wins, so any later item with the same code is never
                        // returned.
                        return cnt;
                    }

                    cnt++;
                }
            }

            return null;
        }

        #endregion

        #region Has Value Methods

        public static Country GetCountry(string countryCode, IList<Country> countryList)
        {
            Country retVal = null;

            int? indexOfCountry = GetIndexOfCountry(countryCode, countryList);

            if (indexOfCountry != null)
            {
                // The index came from enumerating this same list, so it is in range unless the
                // list changes in between.
                retVal = countryList[indexOfCountry.Value];
            }

            return retVal;
        }

        public static StateProvince GetState(string stateProvinceCode, IList<StateProvince> stateProvinceList)
        {
            StateProvince retVal = null;

            int? indexOfState = GetIndexOfState(stateProvinceCode, stateProvinceList);

            if (indexOfState != null)
            {
                retVal = stateProvinceList[indexOfState.Value];
            }

            return retVal;
        }

        #endregion
    }
}
