/*
 * Turns an HttpQueryResponse into its plain result and rethrows any stored error through
 * ThrowException first.
 */
using System;
using Cylera.Mobile.Services.Common.Models;

namespace CyleRa.Compete.Services.QueryResponse;

public static class QueryResponseExtensions
{
    public static T GetResult<T>(this HttpQueryResponse<T> response)
    {
        if (response == null)
        {
            throw new ArgumentNullException();
        }

        response.ThrowException();

        return response.Result;
    }
}
