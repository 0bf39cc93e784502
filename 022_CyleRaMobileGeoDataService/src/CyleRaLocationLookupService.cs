/*
 * Extends the caching lookup service so that a state-list failure carrying the
 * CountryStateNotFound error code is treated as a country with no states.
 */
using System;
using CyleRa.Mobile.ErrorCodeConvert.Refit;
using CyleRa.Mobile.GeoData.Service.Interfaces;
using CyleRa.Mobile.Models.WebFaults;

namespace CyleRa.Mobile.GeoData.Service;

public class CyleRaLocationLookupService : LocationLookupService
{
    public CyleRaLocationLookupService(ICyleRaLocationLookupApi api) : base(api)
    {
    }

    protected override bool IsCountryStatelessException(string countryCode, Exception e)
    {
        // Turns the exception into a fault contract; if that gives null, or a fault with any other
        // code, the result is false and the base service reports the exception.
        var faultContract = global::CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert.FaultContractUtil.ConvertException(e);
        return faultContract is { ErrorCode: ErrorCode.CountryStateNotFound };
    }
}
