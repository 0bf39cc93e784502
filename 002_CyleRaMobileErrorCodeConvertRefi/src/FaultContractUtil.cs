/*
 * Turns an exception from a Refit call into a FaultContract read from the response body as JSON,
 * or null when it is not an ApiException or the body is blank or unparsable.
 */
using System;
using System.Text.Json;
using Refit;
using CyleRa.Mobile.Models.DataContracts;

namespace CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;

public static class FaultContractUtil
{
    public static FaultContract? ConvertException(Exception e)
    {
        if (e is ApiException apiException)
        {
            return ConvertApiException(apiException);
        }

        return null;
    }

    public static FaultContract? ConvertApiException(ApiException e)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(e?.Content))
            {
                return null;
            }

            var content = JsonSerializer.Deserialize<FaultContract>(e.Content!);

            return content;
        }
        catch
        {
            // Any parse failure is swallowed, so callers only ever see null.
            return null;
        }
    }
}
