using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Services.MessageHandler.Refit;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Services.CyleRaAPI
{
    /// <summary>
    /// Puts the signed-in customer's token (or a guest's) on every request an API method marks
    /// with CustomerTokenHeader, through <see cref="IAuthenticationService"/>. The token is
    /// forgotten when the user signs in or out, so the next request fetches the new user's token.
    /// The API clients' calls pass here, so it keeps those of this run (the developer tools' network log).
    /// </summary>
    public class GnTokenMessageHandler : BaseGnTokenMessageHandler
    {
        private readonly List<string> _calls = new List<string>();
        private IAuthenticationService _authenticationService;

        public GnTokenMessageHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
        }

        /// <summary>
        /// The API calls answered in this run, oldest first: method, address and status.
        /// </summary>
        public string[] Calls
        {
            get
            {
                lock (_calls)
                {
                    return _calls.ToArray();
                }
            }
        }

        protected IAuthenticationService AuthenticationService =>
            _authenticationService ??= Locator.Get<IAuthenticationService>();

        /// <summary>
        /// Follows the authentication service's sign-in and sign-out; call once the service is
        /// registered.
        /// </summary>
        public void Initialize()
        {
            AuthenticationService.AuthenticationSuccess += (sender, args) => ForgetToken();
            AuthenticationService.LogOutSuccess += (sender, args) => ForgetToken();
        }

        private void ForgetToken()
        {
            ApiToken = null;
            LastTokenRefreshDateTime = DateTime.MinValue;
        }

        protected override Task<string> FetchUserApiTokenAsync() => AuthenticationService.GetCustomerTokenAsync();

        protected override Task<string> FetchGuestApiTokenAsync(string guestEmail) => AuthenticationService.GetGuestTokenAsync(guestEmail);

        protected override Task<bool> IsUserAuthenticatedAsync() => AuthenticationService.IsAuthenticated();

        protected override void OnHttpResponse(HttpResponseMessage response)
        {
            lock (_calls)
            {
                _calls.Add($"{response.RequestMessage.Method} {response.RequestMessage.RequestUri} {(int)response.StatusCode}");
            }
        }

        protected override void OnExceptionLog(Exception ex, string methodName, params (string, string)[] extras)
        {
            ReportingUtil.ReportException(ex, $"{nameof(GnTokenMessageHandler)}.{methodName} {string.Join(", ", extras ?? Array.Empty<(string, string)>())}");
        }
    }
}
