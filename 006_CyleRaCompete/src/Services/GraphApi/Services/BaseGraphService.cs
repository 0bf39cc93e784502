/*
 * Runs a caller-supplied Refit request delegate and turns every outcome, including thrown
 * exceptions, into an HttpQueryResponse. ExecuteHttpRequest does the capturing.
 * GetHttpRequestResult then unwraps that response through GetResult or ThrowException, for callers
 * who want a plain value or nothing. Derived services pass a lambda that wraps their API call, so
 * the request only starts inside the try block.
 */
using Golf.Abstractions;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.QueryResponse;
using Cylera.Mobile.Services.Common.Models;
using Refit;

namespace CyleRa.Compete.Services.GraphApi.Services
{
    public abstract class BaseGraphService
    {
        protected async Task<T> GetHttpRequestResult<T>(Func<Task<ResponseWrapper<T>>> httpRequestFunc)
        {
            return (await ExecuteHttpRequest(httpRequestFunc)).GetResult();
        }

        protected async Task GetHttpRequestResult(Func<Task<EmptyResponse>> httpRequestFunc)
        {
            (await ExecuteHttpRequest(httpRequestFunc)).ThrowException();
        }

        /// <summary>
        /// A response whose metadata is not Success becomes an error response built from its
        /// user-friendly message. Thrown exceptions are caught, and an ApiException keeps its HTTP
        /// status code.
        /// </summary>
        protected async Task<HttpQueryResponse<T>> ExecuteHttpRequest<T>(Func<Task<ResponseWrapper<T>>> httpRequestFunc)
        {
            try
            {
                var graphResult = await httpRequestFunc();
                
                if(graphResult.IsSuccess())
                {
                    return new HttpQueryResponse<T>(graphResult.Data);
                }
                else
                {
                    return new HttpQueryResponse<T>(graphResult.TryGetResponseError());
                }
            }
            catch (ApiException ex)
            {
                return new HttpQueryResponse<T>(ex, ex.StatusCode);
            }
            catch(TaskCanceledException tce)
            {
                // Any TaskCanceledException, whether from an HttpClient timeout or a cancelled
                // token, is reported as a TimeoutException that keeps the original message and the
                // inner exception.
                return new HttpQueryResponse<T>(new TimeoutException(tce.Message, tce));
            }
            catch (Exception ex)
            {
                return new HttpQueryResponse<T>(ex);
            }
        }

        /// <summary>
        /// Mirrors the generic overload for calls with no payload; success yields a response with
        /// neither data nor error.
        /// </summary>
        protected async Task<HttpQueryResponse> ExecuteHttpRequest(Func<Task<EmptyResponse>> httpRequestFunc)
        {
            try
            {
                var graphResult = await httpRequestFunc();

                if (graphResult.IsSuccess())
                {
                    return new HttpQueryResponse();
                }
                else
                {
                    return new HttpQueryResponse(graphResult.TryGetResponseError());
                }
            }
            catch (ApiException ex)
            {
                return new HttpQueryResponse(ex, ex.StatusCode);
            }
            catch (TaskCanceledException tce)
            {
                return new HttpQueryResponse(new TimeoutException(tce.Message, tce));
            }
            catch (Exception ex)
            {
                return new HttpQueryResponse(ex);
            }
        }
    }
}
