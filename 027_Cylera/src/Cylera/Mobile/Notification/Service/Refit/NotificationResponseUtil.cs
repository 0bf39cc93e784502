/*
 * Turns the outcome of a Refit call into an HttpQueryResponse, so callers check a result object
 * instead of catching exceptions.
 */
#nullable disable

using System;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace Cylera.Mobile.Notification.Service.Refit
{
    public static class NotificationResponseUtil
    {
        /// <summary>
        /// ApiException is caught first so its HTTP status code is kept. Any other exception,
        /// including cancellation or a synchronous throw from fun itself, is wrapped without a
        /// status.
        /// </summary>
        public static async Task<HttpQueryResponse<T>> WrapItUpAsync<T>(Func<Task<T>> fun)
        {
            try
            {
                var response = await fun.Invoke();
                return new HttpQueryResponse<T>(response);
            }
            catch (ApiException ex)
            {
                return new HttpQueryResponse<T>(ex, ex.StatusCode);
            }
            catch (Exception ex)
            {
                return new HttpQueryResponse<T>(ex);
            }
        }


        /// <summary>
        /// Same pattern for calls with no payload; success yields an empty response.
        /// </summary>
        public static async Task<HttpQueryResponse> WrapItUpAsync(Func<Task> fun)
        {
            try
            {
                await fun.Invoke();
                return new HttpQueryResponse();
            }
            catch (ApiException ex)
            {
                return new HttpQueryResponse(ex, ex.StatusCode);
            }
            catch (Exception ex)
            {
                return new HttpQueryResponse(ex);
            }
        }
    }
}
