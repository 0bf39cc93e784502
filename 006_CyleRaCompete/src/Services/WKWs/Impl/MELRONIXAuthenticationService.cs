/*
 * Signs in to Azure through the base AzureAuthenticationService using the MELRONIX client
 * configuration, and keeps each account's bearer token in an Akavache secure blob cache. The base
 * class calls OnAuthenticationResult after sign-in, which stores the token, and OnSignedOut after
 * sign-out, which removes it. GetAccessTokenAsync reads the token back for whichever account the
 * base reports as current. The service also listens to a separate IAuthenticationService: any
 * sign-in success, sign-in error or log-out reported there signs this session out, which clears
 * the cached token. Dispose detaches those listeners.
 */
using System;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Compete.Services.WKWs.Models;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.AuthenticationService;
using Microsoft.Identity.Client;
using Newtonsoft.Json;

namespace CyleRa.Compete.Services.WKWs.Impl
{
	/// <summary>
	/// Implements an Azure authentication service, adding in support for storage and
	/// retrievel of the access token separate from ADAL.NET which is Windows-only, as well
	/// as support for invalidation of access token cache alongside CyleRa OAuth services.
	/// </summary>
	public class MELRONIXAuthenticationService : AzureAuthenticationService, IWKWAuthenticationService
	{
		/// <summary>
		/// Used only to fetch the single sign-on token; all other token handling goes through the
		/// cache.
		/// </summary>
		protected readonly IWKWApiRefit melronixApiRefit;
		protected readonly ISecureBlobCache secureCache;
		protected readonly IAuthenticationService authService;

		/// <summary>
		/// Prefix of the per-account cache key, so tokens of different accounts never share an
		/// entry; account id "abc" gives "com.cylera.compete.melronix.accessToken.abc".
		/// </summary>
		const string AccessTokenCacheKey = "com.cylera.compete.melronix.accessToken";

		public MELRONIXAuthenticationService(
			IWKWApiRefit melronixApiRefit,
			ISecureBlobCache secureCache,
			IAuthenticationService authService,
			IAzureClientPlatformProvider platformProvider) : base(platformProvider, new MELRONIXAzureClientConfiguration())
		{
			// A missing dependency fails here at construction instead of on first use.
			this.melronixApiRefit = melronixApiRefit ?? throw new ArgumentNullException();
			this.secureCache = secureCache ?? throw new ArgumentNullException();
			this.authService = authService ?? throw new ArgumentNullException();

			// All three events lead to InvalidateSession, so any change in the other service's
			// session ends this one too.
			this.authService.AuthenticationSuccess += OnAuthServiceAuthenticationSuccess;
			this.authService.AuthenticationError += OnAuthServiceAuthenticationError;
			this.authService.LogOutSuccess += OnAuthServiceLogOutSuccess;
		}

		/// <summary>
		/// Unhooking matters because each subscription holds a reference to this instance, and a
		/// later event would otherwise start a sign-out on a disposed service.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				authService.AuthenticationSuccess -= OnAuthServiceAuthenticationSuccess;
				authService.AuthenticationError -= OnAuthServiceAuthenticationError;
				authService.LogOutSuccess -= OnAuthServiceLogOutSuccess;
			}
		}

		/// <summary>
		/// Asynchronously retrieves the currently cached access token, or null if no
		/// token is found. If a previous invocation of AcquireTokenAsync succeeded, then
		/// this method will return the same access token, but only while it is valid.
		/// </summary>
		/// <returns>The access token.</returns>
		public async Task<string> GetAccessTokenAsync()
		{
			// Any exception, including one from the cache lookup, is turned into null, so callers
			// only ever see a token or null.
			try
			{
				string cacheKey = await GetCacheKeyForCurrentUserAsync();
				// With no current account there is no key to look up, so the cache is never
				// touched.
				if (String.IsNullOrEmpty(cacheKey))
				{
					return null;
				}

				return await secureCache.GetObject<string>(cacheKey);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Asynchronously retrieves an auth token to sign into the
		/// MELRONIX native apps via webview.
		/// </summary>
		/// <returns>The sign-in token.</returns>
		public async Task<string> GetSingleSignOnTokenAsync()
		{
			try
			{
				// Failures are reported under a fixed label and swallowed, so the caller only sees
				// null.
				return await melronixApiRefit.GetUserSignInTokenAsync();
			}
			catch (Exception ex)
			{
				ex.ReportException("WKWs SSO Token Fetch Error");
			}

			return null;
		}

		/// <summary>
		/// Invalidates the session for the current user based on their cached account.
		/// </summary>
		public void InvalidateSession() => Task.Run(async () =>
		{
			try { await SignOutAsync(); }
			catch (Exception ex) { ex.ReportException(); }
		});

		/// <summary>
		/// Store our result positively, else remove them from cache.
		/// </summary>
		/// <remarks>
		/// See:
		/// https://blog.xamarin.com/ux-changes-and-net-standard-support-in-the-latest-azure-active-directory-client-library/
		/// </remarks>
		protected override async Task OnAuthenticationResult(AuthenticationResult result)
		{
			// The token and the account-based key are both required; a null result or an account
			// without an id throws AzureAuthCancelledException, so the sign-in counts as cancelled
			// and nothing is cached.
			string accessToken = result?.GetBearerToken();
			string cacheKey = GetCacheKeyWithAccount(result?.Account);

			if (String.IsNullOrEmpty(accessToken) || String.IsNullOrEmpty(cacheKey))
			{
				throw new AzureAuthCancelledException("Invalid authentication result; missing token or account info");
			}

			// Overwrites any earlier token stored for the same account.
			await secureCache.InsertObject(cacheKey, accessToken);
		}

		/// <summary>
		/// Handle the result of interactive user sign out, where LogoutInteractiveResult is
		/// null if successful, and exceptions if they happened.
		/// </summary>
		/// <remarks>
		/// See:
		/// https://blog.xamarin.com/ux-changes-and-net-standard-support-in-the-latest-azure-active-directory-client-library/
		/// </remarks>
		protected override async Task OnSignedOut(IAccount account)
		{
			// Without an account id there is no key to build, so nothing is removed.
			string cacheKey = GetCacheKeyWithAccount(account);
			if (!String.IsNullOrEmpty(cacheKey))
			{
				await secureCache.InvalidateObject<string>(cacheKey);
			}
		}

		protected async Task<string> GetCacheKeyForCurrentUserAsync()
		{
			// The account comes from the base class; when none is signed in, the key below is
			// null.
			var account = await GetAccountAsync();
			return GetCacheKeyWithAccount(account);
		}

		protected string GetCacheKeyWithAccount(IAccount account)
		{
			// A null account or an empty id gives a null key, which every caller treats as "no
			// cached token".
			string accountId = account?.GetAccountId();
			if (String.IsNullOrEmpty(accountId))
			{
				return null;
			}

			return $"{AccessTokenCacheKey}.{accountId}";
		}

		protected void OnAuthServiceAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e) => InvalidateSession();
		protected void OnAuthServiceAuthenticationError(object sender, AuthenticationErrorEventArgs e) => InvalidateSession();
		protected void OnAuthServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e) => InvalidateSession();
	}
}
