/*
 * Holds the result of a state lookup: either the sorted states or the exception that stopped the
 * lookup.
 */
using System;
using System.Collections.Generic;
using CyleRa.Mobile.GeoData.Model;

namespace CyleRa.Mobile.GeoData.Service.Model
{
    public class StateProvincePassFail
    {
        public IList<StateProvince> Data { get; set; }
        public Exception Exception { get; set; }
    }
}
