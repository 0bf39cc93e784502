/*
 * Attaches a customer token to requests marked as needing one, and resends a request once when the
 * server reports a token problem. SendAsync sends through SendRequestAsync, which calls
 * AddTokenIfNeededAsync to choose a token: a cached user token, refreshed after
 * MinimumRefreshIntervalSeconds, or a guest token fetched for each request. EvaluateResponseAsync
 * turns the response into a FaultContract, whose code is matched against two lists: a credentials
 * failure is reported, and a renewal code causes one resend with a forced refresh. Callers that
 * ask for a token at the same time share one TaskCompletionSource, and the cached token, refresh
 * time and in-flight tasks are all read and written while locking the handler instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using CyleRa.Mobile.Models.DataContracts;
using CyleRa.Mobile.Models.WebFaults;
using Cylera.Mobile.Services.Authentication.Exceptions;

namespace CyleRa.Mobile.Services.MessageHandler.Refit
{
    public abstract class BaseGnTokenMessageHandler : DelegatingHandler
    {
        #region Props

        /// <summary>
        /// Backing field for ApiToken; AddTokenIfNeededAsync writes it only on the user path.
        /// </summary>
        protected string apiToken;
        public string ApiToken
        {
            get
            {
                // Locks on the handler instance, the same monitor that guards the token-refresh
                // task fields, so all threads see one consistent value.
                lock (this)
                {
                    return apiToken;
                }
            }
            protected set
            {
                lock(this)
                {
                    apiToken = value;
                }
            }
        }

        /// <summary>
        /// The default is DateTime.MinValue, so the first user request finds the interval long
        /// exceeded and fetches a token; setting it back to MinValue forces the next user request
        /// to refresh.
        /// </summary>
        protected DateTime lastTokenRefreshDateTime = default;
        protected DateTime LastTokenRefreshDateTime
        {
            get
            {
                lock (this)
                {
                    return lastTokenRefreshDateTime;
                }
            }
            set
            {
                lock (this)
                {
                    lastTokenRefreshDateTime = value;
                }
            }
        }
        /// <summary>
        /// 600 seconds; a cached user token older than this, measured from LastTokenRefreshDateTime
        /// with DateTime.Now, is fetched again before the request is sent.
        /// </summary>
        public virtual int MinimumRefreshIntervalSeconds { get => (10 * 60); }

        /// <summary>
        /// Non-null while a user token fetch is in flight, so later callers await its task instead
        /// of starting another fetch; it is cleared under the lock when that fetch ends.
        /// </summary>
        protected TaskCompletionSource<string> userTokenRefreshTcs = null;
        /// <summary>
        /// Does the same for guest fetches; guestTokenRefreshEmail records which e-mail the
        /// in-flight shared fetch serves.
        /// </summary>
        protected TaskCompletionSource<string> guestTokenRefreshTcs = null;
        private string guestTokenRefreshEmail = null;

        #endregion //Props
        #region Abstracts

        /// <summary>
        /// Called with the method name and key/value extras whenever a hook, a token fetch or the
        /// JSON parse throws; those exceptions are swallowed after this call.
        /// </summary>
        protected abstract void OnExceptionLog(Exception ex, string methodName, params (string, string)[] extras);

        /// <summary>
        /// The result may be wrapped in double quotes, which callers trim. An
        /// InvalidCredentialsException faults the shared task; any other exception is logged and
        /// waiters receive null.
        /// </summary>
        protected abstract Task<string> FetchUserApiTokenAsync();

        protected abstract Task<string> FetchGuestApiTokenAsync(string guestEmail);

        protected abstract Task<bool> IsUserAuthenticatedAsync();

        #endregion //Abstracts

        #region Send Into Pipeline

        protected BaseGnTokenMessageHandler() : base()
        {
        }

        protected BaseGnTokenMessageHandler(HttpMessageHandler innherHandler)
            : base(innherHandler)
        {
        }

        /// <summary>
        /// Sends once, then checks the response. A credentials failure is reported and the response
        /// returned as is. A renewal code causes exactly one resend of the same request with a
        /// forced token refresh. Example: a 401 maps to ApiClientTokenFailure, which is in the
        /// renewal list, so the request goes out a second time.
        /// </summary>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await SendRequestAsync(request, cancellationToken);

            var authFailed = await EvaluateAuthFailureAsync(response);
            if (authFailed)
            {
                OnInvalidUserCredentialsError(response);
            }
            else
            {
                var needRenewal = await EvaluateTokenRenewalAsync(response);
                if (needRenewal)
                {
                    response = await SendRequestAsync(request, cancellationToken, true);
                    // Checks the resent response against the same renewal list to decide whether
                    // the renewal failed; no further retry follows, and the resent response is
                    // returned either way.
                    var renewalFailed = await EvaluateTokenRenewalAsync(response);
                    if (renewalFailed)
                    {
                        OnRenewalTokenFailError(response);
                    }
                }
            }

            return response;
        }
        #endregion //Send Into Pipeline

        #region Responses Evaluation

        protected virtual async Task<bool> EvaluateAuthFailureAsync(HttpResponseMessage response)
        {
            // The list is rebuilt on every call from a virtual method, so a subclass can change
            // the codes.
            var codes = GetErrorCodesListForAuthFailure();
            return await EvaluateErrorCodesAsync(response, codes);
        }

        protected virtual async Task<bool> EvaluateTokenRenewalAsync(HttpResponseMessage response)
        {
            var codes = GetErrorCodeListForTokenRenewal();
            return await EvaluateErrorCodesAsync(response, codes);
        }

        /// <summary>
        /// A null response, or a status other than 401 or 403, gives a null reason, and a null
        /// reason never matches.
        /// </summary>
        protected virtual async Task<bool> EvaluateErrorCodesAsync(HttpResponseMessage response, IList<ErrorCode> errorCodes)
        {
            var reason = await EvaluateResponseAsync(response);
            return EvaluateErrorCodes(reason, errorCodes);
        }

        /// <summary>
        /// A null reason or a null list gives false.
        /// </summary>
        protected virtual bool EvaluateErrorCodes(FaultContract reason, IList<ErrorCode> errorCodes)
        {
            if (reason != null)
            {
                var res = errorCodes?.Any(x => x == reason.ErrorCode);
                return res ?? false;
            }

            return false;
        }

        /// <summary>
        /// Only 401 and 403 produce a reason. A 401 is always treated as ApiClientTokenFailure
        /// without reading the body; a 403 is parsed from its JSON body.
        /// </summary>
        protected virtual async Task<FaultContract> EvaluateResponseAsync(HttpResponseMessage response)
        {
            if (response == null)
            {
                return null;
            }

            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                var reason = new FaultContract
                {
                    ErrorCode = ErrorCode.ApiClientTokenFailure,
                    Message = GetErrorCodeDescription(ErrorCode.ApiClientTokenFailure)
                };

                return reason;
            }

            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                var content = await response.Content.ReadAsStringAsync();
                return GetForbiddenReason(content);
            }

            return null;
        }

        /// <summary>
        /// When the body cannot be deserialized, at most its first 200 characters are logged.
        /// Example: a 5,000-character HTML error page is logged as its first 200 characters, and
        /// null is returned.
        /// </summary>
        protected virtual FaultContract GetForbiddenReason(string content)
        {
            try
            {
                return JsonSerializer.Deserialize<FaultContract>(content);
            }
            catch (Exception ex)
            {
                var truncatedContent = content?.Length > 200 ? content.Substring(0, 200) : content;
                OnExceptionLog(ex, nameof(GetForbiddenReason), (nameof(content), truncatedContent));

                //will ignore and do not abort the request for this error. Cannot detect the reason
                return null;
            }
        }

        /// <summary>
        /// Codes that cause a forced-refresh resend; ApiClientTokenFailure covers every 401.
        /// </summary>
        protected virtual IList<ErrorCode> GetErrorCodeListForTokenRenewal() => new List<ErrorCode>
        {
            //user
            ErrorCode.CustomerTokenFailure,
            ErrorCode.ApiClientTokenFailure,
            ErrorCode.CustomerTokenInvalid,
            ErrorCode.UserUnauthorized,
            ErrorCode.AccessDenied,
            ErrorCode.CaptchaInvalid,
            ErrorCode.ApiResourceFailure
        };
        /// <summary>
        /// A 403 carrying this code is reported through OnInvalidUserCredentialsError and is not
        /// retried.
        /// </summary>
        protected virtual IList<ErrorCode> GetErrorCodesListForAuthFailure() => new List<ErrorCode>
        {
            //user
            ErrorCode.UserInvalidCredentials
        };

        #endregion //Responses Evaluation

        #region Do Process

        /// <summary>
        /// Attaches the token, sends through the inner handler, then runs the OnHttpResponse hook
        /// inside LogSafeEvent so that a throwing hook cannot lose the response. Returns null only
        /// when the request itself is null.
        /// </summary>
        protected virtual async Task<HttpResponseMessage> SendRequestAsync(
            HttpRequestMessage httpRequest,
            CancellationToken cancellationToken, bool refresh = false)
        {
            var request = await AddTokenIfNeededAsync(httpRequest, refresh);
            if (request == null)
            {
                Debug.WriteLine($"Request null in {nameof(SendRequestAsync)}");
                return null;
            }

            var response = await base.SendAsync(request, cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);

            LogSafeEvent(nameof(SendRequestAsync), () => OnHttpResponse(response), (nameof(refresh), $"{refresh}"));
            return response;
        }

        /// <summary>
        /// A null action does nothing; an exception is passed to OnExceptionLog instead of
        /// propagating.
        /// </summary>
        protected virtual void LogSafeEvent(string methodName, Action action, params (string, string)[] extras)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception e)
            {
                OnExceptionLog(e, methodName, extras);
            }
        }

        /// <summary>
        /// Only requests marked as needing a customer token are changed. On the user path the
        /// cached token is reused until it is older than MinimumRefreshIntervalSeconds. Example: a
        /// token fetched 540 s ago is reused, because 540 is not greater than 600; at 660 s it is
        /// fetched again.
        /// </summary>
        protected virtual async Task<HttpRequestMessage> AddTokenIfNeededAsync(HttpRequestMessage request, bool refresh)
        {
            if (request == null)
            {
                Debug.WriteLine($"Request null in {nameof(AddTokenIfNeededAsync)}");
                return request;
            }

            RefitTokenMarkers.AddMarkerHeaders(request);
            var headers = request.Headers;
            bool needToken = NeedsCustomerToken(headers);

            if (needToken)
            {
                var isGuest = TryToGetGuestEmail(headers, out string guestEmail);
                string token;
                if (!isGuest)
                {                
                    if (refresh)
                    {
                        // Resetting to MinValue makes the elapsed time huge, so the interval test
                        // below forces a fetch even when a token is cached.
                        LastTokenRefreshDateTime = DateTime.MinValue;
                    }
                    token = ApiToken;
                    // The time is taken before the fetch, so the next interval counts from when
                    // this fetch started.
                    var dateNow = DateTime.Now;
                    var lastRefreshTimeSpan = dateNow.Subtract(LastTokenRefreshDateTime);
                    var needToRefreshToken = 
                        string.IsNullOrWhiteSpace(token) ||
                        lastRefreshTimeSpan.TotalSeconds > MinimumRefreshIntervalSeconds;
                    if (needToRefreshToken)
                    {
                        // May join a fetch already in flight. A failed fetch yields null, and
                        // surrounding quotes are stripped before caching.
                        token = (await GetUserApiTokenAsync())?.Trim('"');
                        // Cached even when null or blank; the blank-token branch below resets the
                        // refresh time so the next request fetches again.
                        ApiToken = token;
                        LastTokenRefreshDateTime = dateNow;
                    }
                }
                else
                {
                    // Guest tokens are fetched on every request, are kept out of ApiToken, and the
                    // time is reset as well.
                    token = await GetGuestApiTokenAsync(guestEmail);
                    LastTokenRefreshDateTime = DateTime.MinValue;
                }

                if (!string.IsNullOrWhiteSpace(token))
                {
                    token = token.Trim('"');
                    AddTokenHeaderWithoutValidation(headers, token);
                }
                else
                {
                    // With a blank token no token header is added, and resetting the time makes
                    // the next user request fetch again.
                    LastTokenRefreshDateTime = DateTime.MinValue;
                }
            }

            return request;
        }

        /// <summary>
        /// True if either the marker header or an actual CustomerToken header is present. The
        /// latter matches a request that SendAsync resends, which already carries the token added
        /// on the first pass. Null headers give false.
        /// </summary>
        protected virtual bool NeedsCustomerToken(HttpRequestHeaders headers)
        {
            return
                (headers?.Contains("CustomerTokenHeader")  == true) ||
                (headers?.Contains("CustomerToken") ?? false);
        }

        /// <summary>
        /// A guest request carries a non-blank first GuestEmailHeader value; a blank value counts
        /// as no guest and leaves guestEmail null.
        /// </summary>
        protected virtual bool TryToGetGuestEmail(HttpRequestHeaders headers, out string guestEmail)
        {
            guestEmail = null;

            if (headers.TryGetValues("GuestEmailHeader", out IEnumerable<string> values))
            {
                guestEmail = values?.FirstOrDefault();
                var res = !string.IsNullOrWhiteSpace(guestEmail);
                if (!res)
                {
                    guestEmail = null;
                }

                return res;
            }

            return false;
        }

        protected virtual void AddTokenHeaderWithoutValidation(HttpRequestHeaders headers, string token)
        {
            // Removed first so a retried request carries one value, not the stale token plus the
            // new one. The marker headers (and the guest e-mail) are not sent to the server.
            headers.Remove("CustomerToken");
            headers.Remove("CustomerTokenHeader");
            headers.Remove("GuestEmailHeader");

            headers.TryAddWithoutValidation("CustomerToken", token);
        }

        #endregion //Do Process

        #region API API Token

        /// <summary>
        /// The first caller creates the TaskCompletionSource under the lock and starts the fetch on
        /// the thread pool. Callers arriving while the field is set get the same task. When the
        /// fetch ends, the field is cleared, so the next call starts a new fetch.
        /// </summary>
        protected virtual Task<string> GetUserApiTokenAsync()
        {
            //Task waiter logic
            TaskCompletionSource<string> waitTask = null;
            TaskCompletionSource<string> renewToken = null;
            lock (this)
            {
                waitTask = userTokenRefreshTcs;
                if (waitTask == null)
                {
                    renewToken = userTokenRefreshTcs = new TaskCompletionSource<string>();
                }
            }

            if (waitTask != null)
            {
                return waitTask.Task;
            }

            Task.Run(async () =>
            {
                string token = null;
                try
                {
                    token = await FetchUserApiTokenAsync();
                }
                catch (InvalidCredentialsException ex)
                {
                    // Faulting and clearing the field here turns the later TrySetResult into a
                    // no-op, because the field is then null.
                    lock(this)
                    {
                        userTokenRefreshTcs?.TrySetException(ex);
                        userTokenRefreshTcs = null;
                    }
                }
                catch (Exception ex)
                {
                    OnExceptionLog(ex, nameof(FetchUserApiTokenAsync));
                }

                // Runs even after a failure, with a null token; the logged token is replaced by
                // "[redacted]" unless it is null or empty.
                LogSafeEvent(nameof(FetchUserApiTokenAsync), () => OnUserApiTokenResponse(token), (nameof(token), string.IsNullOrEmpty(token) ? token : "[redacted]"));

                lock (this)
                {
                    userTokenRefreshTcs?.TrySetResult(token);
                    userTokenRefreshTcs = null;
                }

            });

            return renewToken.Task;
        }

        /// <summary>
        /// Same single-flight scheme as the user token, but one shared fetch serves only callers
        /// with the same guest email.
        /// </summary>
        protected virtual Task<string> GetGuestApiTokenAsync(string guestEmail)
        {
            //Task waiter logic
            TaskCompletionSource<string> waitTask = null;
            TaskCompletionSource<string> renewToken = null;
            lock (this)
            {
                waitTask = guestTokenRefreshTcs;
                // A fetch in flight for a different e-mail cannot be shared, so this caller starts
                // its own.
                if (waitTask != null && guestTokenRefreshEmail != guestEmail)
                {
                    waitTask = null;
                }
                if (waitTask == null)
                {
                    renewToken = new TaskCompletionSource<string>();
                    // Stored in the shared field only when no fetch is in flight. Example: while a
                    // fetch for e-mail A runs, a call for e-mail B gets a private
                    // TaskCompletionSource, and a second call for B in the meantime starts yet
                    // another fetch.
                    if (guestTokenRefreshTcs == null)
                    {
                        guestTokenRefreshTcs = renewToken;
                        guestTokenRefreshEmail = guestEmail;
                    }
                }
            }

            if(waitTask != null)
            {
                return waitTask.Task;
            }

            Task.Run(async () =>
            {
                string token = null;
                try
                {
                    token = await FetchGuestApiTokenAsync(guestEmail);
                }
                catch (InvalidCredentialsException ex)
                {
                    lock (this)
                    {
                        // Faults this call's own task, and clears the shared field only if it
                        // still refers to this task, so another e-mail's in-flight fetch stays
                        // shared.
                        renewToken.TrySetException(ex);
                        if (guestTokenRefreshTcs == renewToken)
                        {
                            guestTokenRefreshTcs = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnExceptionLog(ex, nameof(FetchGuestApiTokenAsync), (nameof(guestEmail), guestEmail));
                }

                LogSafeEvent(nameof(FetchGuestApiTokenAsync), () => OnGuestApiTokenResponse(token, guestEmail), (nameof(token), string.IsNullOrEmpty(token) ? token : "[redacted]"));

                lock (this)
                {
                    // After a fault, TrySetResult does nothing because the task has already
                    // completed.
                    renewToken.TrySetResult(token);
                    if (guestTokenRefreshTcs == renewToken)
                    {
                        guestTokenRefreshTcs = null;
                    }
                }
            });

            return renewToken.Task;
        }


        #endregion //API API Token

        #region Suppliant points

        /// <summary>
        /// Goes through LogSafeEvent, so an exception in an override is logged instead of failing
        /// the request.
        /// </summary>
        public virtual void OnInvalidUserCredentialsError(HttpResponseMessage response)
        {
            LogSafeEvent(nameof(OnInvalidUserCredentials), () => OnInvalidUserCredentials(response));
        }

        public virtual void OnRenewalTokenFailError(HttpResponseMessage response)
        {
            LogSafeEvent(nameof(OnRenewalTokenFail), () => OnRenewalTokenFail(response));
        }

        /// <summary>
        /// Returns the Description of the ErrorCodeAttribute on the enum member. No attribute, or
        /// any exception such as a value with no enum name, gives an empty string.
        /// </summary>
        public virtual string GetErrorCodeDescription(ErrorCode value)
        {
            try
            {
                var type = typeof(ErrorCode);
                string name = Enum.GetName(type, value);
                return type.GetRuntimeField(name)
                    ?.GetCustomAttributes()
                    .OfType<ErrorCodeAttribute>()
                    .FirstOrDefault()
                    ?.Description ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// These hooks do nothing by default; each is called through LogSafeEvent.
        /// </summary>
        public virtual void OnInvalidUserCredentials(HttpResponseMessage response)
        {
        }

        public virtual void OnRenewalTokenFail(HttpResponseMessage response)
        {

        }

        protected virtual void OnUserApiTokenResponse(string token)
        {
        }

        protected virtual void OnGuestApiTokenResponse(string token, string guestEmail)
        {
        }

        /// <summary>
        /// Called after every send, including the resend.
        /// </summary>
        protected virtual void OnHttpResponse(HttpResponseMessage response)
        {
        }
        #endregion //Suppliant points
    }
}
