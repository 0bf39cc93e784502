/*
 * Holds one signed-in session (credentials, an API token and the user's profile) and keeps it in
 * step with the account API and a cache provider. Sign-in fetches a token, stores credentials and
 * token through SetSessionAsync, then loads the profile. If any step after the token fails, the
 * session is cleared and the failure goes to AuthenticationError rather than being thrown. The
 * stored session is read lazily the first time IsAuthenticated runs, and SetSessionAsync and
 * ClearSessionAsync both mark the cache as loaded, so a later lazy read cannot overwrite them.
 * GetCustomerTokenAsync fetches a new token with the stored credentials once the old one is older
 * than TokenRefreshInterval, and a credentials rejection there signs the user out and raises the
 * sign-in-required events.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cylera.Mobile.Services.Authentication;
using Cylera.Mobile.Services.Authentication.Exceptions;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Authentication.Providers;
using Cylera.Mobile.Services.Common.Models;
using CyleRa.Mobile.ErrorCodeConvert.Refit.ErrorCodeConvert;
using CyleRa.Mobile.Models.WebFaults;

namespace Cylera.Mobile.Services.AuthenticationService
{
    /// <summary>
    /// Keeps the signed-in user's credentials and token in the secure cache (the profile only in memory)
    /// and talks to the account API through <see cref="IAuthenticationApiProvider"/>.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        /// <summary>
        /// Every cache read and write in this class uses these two keys, so renaming one leaves a
        /// value stored under the old key unread.
        /// </summary>
        protected const string LoginKey = "Cylera.Authentication.Login";
        protected const string TokenKey = "Cylera.Authentication.Token";

        /// <summary>
        /// A cached customer token older than this is fetched again.
        /// </summary>
        public static TimeSpan TokenRefreshInterval { get; set; } = TimeSpan.FromMinutes(20);

        protected readonly IAuthenticationApiProvider apiProvider;
        protected readonly IAuthenticationCacheProvider cacheProvider;
        /// <summary>
        /// Lets only one token fetch in RefreshCachedToken run at a time, and is held across
        /// awaits, which a lock statement cannot do.
        /// </summary>
        private readonly SemaphoreSlim tokenGate = new SemaphoreSlim(1, 1);

        /// <summary>
        /// True once the cache has been read or the session replaced in memory; while false,
        /// LoadCacheAsync still has to fill the three fields below.
        /// </summary>
        private bool cacheLoaded;
        /// <summary>
        /// Null means signed out, and IsUserLoggedIn checks only this field, so a token without
        /// credentials still counts as signed out.
        /// </summary>
        private AuthenticationCredentials login;
        private ApiToken token;
        /// <summary>
        /// Never written to the cache; set back to null whenever the session changes and filled
        /// again by sign-in or GetUserProfileAsync.
        /// </summary>
        private UserProfile userProfile;

        public event EventHandler<AuthenticationSuccessEventArgs> AuthenticationSuccess;
        public event EventHandler<AuthenticationErrorEventArgs> AuthenticationError;
        public event EventHandler<LogOutSuccessEventArgs> LogOutSuccess;
        public event EventHandler<CreateUserSuccessEventArgs> UserCreationSuccess;
        public event EventHandler<CreateUserErrorEventArgs> UserCreationFail;
        public event EventHandler OnAccountUpdatedEvent;
        /// <summary>
        /// RaiseAuthenticationRequired raises AuthenticationRequired and NeedAuthentication
        /// together, in that order.
        /// </summary>
        public event EventHandler AuthenticationRequired;
        public event EventHandler NeedAuthentication;

        public AuthenticationService(IAuthenticationApiProvider apiProvider, IAuthenticationCacheProvider cacheProvider)
        {
            this.apiProvider = apiProvider ?? throw new ArgumentNullException(nameof(apiProvider));
            this.cacheProvider = cacheProvider ?? throw new ArgumentNullException(nameof(cacheProvider));
        }

        /// <summary>
        /// Reads memory only: before IsAuthenticated or another loading call has run, a session
        /// stored from an earlier start still reads as false.
        /// </summary>
        public bool IsUserLoggedIn => login != null;

        public async Task<bool> IsAuthenticated()
        {
            await LoadCacheAsync();
            return IsUserLoggedIn;
        }

        /// <summary>
        /// Reports results through events, not through the returned task: bad input or a failed API
        /// call raises AuthenticationError and returns normally. AuthenticationSuccess is raised
        /// only after finalAuthenticationTask finishes, and an exception from that task propagates.
        /// </summary>
        public async Task AuthenticateUserAsync(string email, string password, Func<Task> finalAuthenticationTask)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                AuthenticationError?.Invoke(this, new AuthenticationErrorEventArgs(Resources.PleaseEnterValidEmailAddress));
                return;
            }
            // Unlike the e-mail, a password made only of spaces passes this check and is sent as
            // it is.
            if (string.IsNullOrEmpty(password))
            {
                AuthenticationError?.Invoke(this, new AuthenticationErrorEventArgs(Resources.InvalidLogin));
                return;
            }

            email = email.Trim();
            var tokenResponse = await apiProvider.GetNewUserTokenAsync(email, password);
            if (!tokenResponse.Success)
            {
                AuthenticationError?.Invoke(this, new AuthenticationErrorEventArgs(GetErrorMessage(tokenResponse.Error)));
                return;
            }

            // The profile is read with the new session's token.
            await SetSessionAsync(new AuthenticationCredentials(email, password), tokenResponse.Result);
            var profileResponse = await apiProvider.GetUserAsync(email);
            if (!profileResponse.Success)
            {
                // Undoes SetSessionAsync, so a half-finished sign-in leaves no credentials or
                // token in memory or in the cache.
                await ClearSessionAsync();
                AuthenticationError?.Invoke(this, new AuthenticationErrorEventArgs(GetErrorMessage(profileResponse.Error)));
                return;
            }

            // Set before the final task runs, so that task can already get the profile from
            // GetUserProfileAsync without another fetch.
            userProfile = profileResponse.Result;
            // A caller with no final step hands back no task (014's account creation).
            var finalTask = finalAuthenticationTask?.Invoke();
            if (finalTask != null)
            {
                await finalTask;
            }
            // If the final task threw, this line is never reached, but the session set above stays
            // signed in.
            AuthenticationSuccess?.Invoke(this, new AuthenticationSuccessEventArgs());
        }

        /// <summary>
        /// LogOutSuccess is raised every time, even when no one was signed in.
        /// </summary>
        public async Task InvalidateAuthenticationAsync()
        {
            await ClearSessionAsync();
            LogOutSuccess?.Invoke(this, new LogOutSuccessEventArgs(Resources.Success));
        }

        /// <summary>
        /// Returns null when signed out, the in-memory profile when there is one and no reload is
        /// forced, and otherwise fetches it by the stored username. A failed fetch throws the
        /// server's error and leaves any earlier profile in place.
        /// </summary>
        public async Task<UserProfile> GetUserProfileAsync(bool forceReload = false)
        {
            if (!await IsAuthenticated())
            {
                return null;
            }
            if (userProfile != null && !forceReload)
            {
                return userProfile;
            }

            var response = await apiProvider.GetUserAsync(login.Username);
            if (!response.Success)
            {
                throw response.Error;
            }
            userProfile = response.Result;
            return userProfile;
        }

        /// <summary>
        /// Does not check for a session first, so an update is sent even when signed out; in that
        /// case only the in-memory profile changes.
        /// </summary>
        public async Task<UserProfile> UpdateUserProfileAsync(UserProfile profile)
        {
            var response = await apiProvider.UpdateUserProfileAsync(profile);
            if (!response.Success)
            {
                throw response.Error;
            }

            userProfile = response.Result;
            // A changed e-mail is the new sign-in name.
            if (login != null && !string.IsNullOrEmpty(userProfile?.EmailAddress) && !string.Equals(login.Username, userProfile.EmailAddress, StringComparison.OrdinalIgnoreCase))
            {
                // The password is kept and only the username is swapped, so the next token refresh
                // signs in with the new e-mail. The comparison ignores case, so a change in letter
                // case alone keeps the old name.
                login = new AuthenticationCredentials(userProfile.EmailAddress, login.Password);
                // Only the login entry is rewritten; the cached token stays as it was.
                await cacheProvider.SaveLoginAsync(LoginKey, login);
            }
            // Raised after every successful update, whether or not the e-mail changed.
            OnAccountUpdatedEvent?.Invoke(this, EventArgs.Empty);
            return userProfile;
        }

        /// <summary>
        /// Creates the account, then signs in with the same e-mail and password.
        /// UserCreationSuccess is raised whether or not that sign-in worked, and it carries
        /// whatever profile is in memory afterwards.
        /// </summary>
        public async Task CreateUserAsync(string email, string password, UserProfile profile, Func<Task> finalAuthenticationTask)
        {
            var response = await apiProvider.CreateUserAsync(email, password, profile);
            if (!response.Success)
            {
                UserCreationFail?.Invoke(this, new CreateUserErrorEventArgs(response.Error));
                return;
            }

            await AuthenticateUserAsync(email, password, finalAuthenticationTask);
            // A failed sign-in shows up here only as a missing login, because
            // AuthenticateUserAsync reports its errors through events instead of throwing.
            if (!IsUserLoggedIn)
            {
                RaiseAuthenticationRequired();
            }
            UserCreationSuccess?.Invoke(this, new CreateUserSuccessEventArgs(userProfile));
        }

        /// <summary>
        /// Returns normally on success and throws the server's error otherwise; nothing is stored.
        /// </summary>
        public async Task SendForgotPasswordRequestAsync(string email, PasswordRecoverySettings settings)
        {
            var response = await apiProvider.SendForgotPasswordRequestAsync(email, settings);
            if (!response.Success)
            {
                throw response.Error;
            }
        }

        /// <summary>
        /// Passed straight through, so the caller gets the raw response and must check Success
        /// itself.
        /// </summary>
        public Task<HttpQueryResponse> SendCustomerOptInAsync(string email, string postalCode, string stateProvince) =>
            apiProvider.SendCustomerOptInAsync(email, postalCode, stateProvince);

        public Task<HttpQueryResponse<IEnumerable<PasswordPolicyRegex>>> GetPasswordPolicyRegexesAsync() =>
            apiProvider.GetPasswordPolicyRegexesAsync();

        public async Task<EmailStatus> CheckEmailStatusAsync(string email)
        {
            var response = await apiProvider.CheckEmailStatusAsync(email);
            if (!response.Success)
            {
                throw response.Error;
            }
            return response.Result;
        }

        public Task<HttpQueryResponse<bool>> CheckIfUsernameExistAsync(string username) =>
            apiProvider.CheckIfUsernameExistAsync(username);

        /// <summary>
        /// Returns null when signed out. A token with no value, or one created more than
        /// TokenRefreshInterval ago, is replaced first. With the default 20 minutes, a token
        /// created 15 minutes ago is reused and one created 21 minutes ago is fetched again.
        /// </summary>
        public async Task<string> GetCustomerTokenAsync()
        {
            if (!await IsAuthenticated())
            {
                return null;
            }
            if (token?.Value == null || DateTime.Now - token.CreationDate > TokenRefreshInterval)
            {
                await RefreshCachedToken();
            }
            return token?.Value;
        }

        /// <summary>
        /// Signs in again with the stored credentials and caches the new token. A rejection for
        /// invalid credentials signs the user out, raises the sign-in-required events and throws
        /// InvalidCredentialsException; any other failure throws the server's error and keeps the
        /// session.
        /// </summary>
        public async Task RefreshCachedToken()
        {
            await tokenGate.WaitAsync();
            try
            {
                if (!await IsAuthenticated())
                {
                    return;
                }

                var response = await apiProvider.GetNewUserTokenAsync(login.Username, login.Password);
                if (response.Success)
                {
                    token = response.Result;
                    await cacheProvider.SaveAsync(TokenKey, token);
                    return;
                }
                // Only the invalid-credentials code falls through to the sign-out below; any other
                // code, or an error that does not convert, is rethrown.
                if (FaultContractUtil.ConvertException(response.Error)?.ErrorCode != ErrorCode.UserInvalidCredentials)
                {
                    throw response.Error;
                }
            }
            finally
            {
                // The gate is released before the sign-out runs, because SemaphoreSlim is not
                // re-entrant: a LogOutSuccess or AuthenticationRequired handler that calls back
                // into this method would otherwise wait forever.
                tokenGate.Release();
            }

            // The stored password no longer works (changed elsewhere): sign out and ask for a new sign-in.
            await InvalidateAuthenticationAsync();
            RaiseAuthenticationRequired();
            throw new InvalidCredentialsException(Resources.InvalidLogin);
        }

        /// <summary>
        /// Needs no session and stores nothing; the guest token's value is returned directly.
        /// </summary>
        public async Task<string> GetGuestTokenAsync(string email)
        {
            var response = await apiProvider.GetGuestTokenAsync(email);
            if (!response.Success)
            {
                throw response.Error;
            }
            return response.Result.Value;
        }

        /// <summary>
        /// Turns an API error into display text: invalid credentials become the generic
        /// invalid-login text, otherwise the server's message is used, or the unknown-error text
        /// when the message is blank or the error does not convert.
        /// </summary>
        protected virtual string GetErrorMessage(Exception error)
        {
            var fault = FaultContractUtil.ConvertException(error);
            if (fault?.ErrorCode == ErrorCode.UserInvalidCredentials)
            {
                return Resources.InvalidLogin;
            }
            return string.IsNullOrWhiteSpace(fault?.Message) ? Resources.AnUnknownErrorOccurred : fault.Message;
        }

        private void RaiseAuthenticationRequired()
        {
            AuthenticationRequired?.Invoke(this, EventArgs.Empty);
            NeedAuthentication?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the whole session. The profile is dropped so it is fetched again for the new
        /// user, and cacheLoaded is set so a later LoadCacheAsync cannot bring back older cached
        /// values.
        /// </summary>
        private async Task SetSessionAsync(AuthenticationCredentials credentials, ApiToken apiToken)
        {
            login = credentials;
            token = apiToken;
            userProfile = null;
            cacheLoaded = true;
            await cacheProvider.SaveLoginAsync(LoginKey, credentials);
            await cacheProvider.SaveAsync(TokenKey, apiToken);
        }

        /// <summary>
        /// Memory is cleared before the cache, so even if an erase throws, the user already reads
        /// as signed out.
        /// </summary>
        private async Task ClearSessionAsync()
        {
            login = null;
            token = null;
            userProfile = null;
            cacheLoaded = true;
            await cacheProvider.EraseLoginAsync(LoginKey);
            await cacheProvider.EraseAsync(TokenKey);
        }

        /// <summary>
        /// Restores a session kept from an earlier start, once.
        /// </summary>
        private async Task LoadCacheAsync()
        {
            if (cacheLoaded)
            {
                return;
            }
            // Either entry may be missing; a null login means signed out even if a token was
            // found.
            login = await cacheProvider.GetLoginAsync(LoginKey);
            token = await cacheProvider.GetAsync<ApiToken>(TokenKey);
            // Set only after both reads succeed, so a read that throws is tried again on the next
            // call.
            cacheLoaded = true;
        }
    }
}
