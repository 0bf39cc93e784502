/*
 * Tracks whether the signed-in user has a linked account and caches that account's info in memory.
 * Reads go through GetMELRONIXAccountInfoAsync, which fetches only when nothing is cached or a
 * refetch is forced. Linking stores the server's reply, while unlinking and app logout both clear
 * the cache. Network failures become false or null results, never exceptions.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CyleRa.Compete.Services.Pools.Refit;
using CyleRa.Compete.Services.WKWs.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;
using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Services.Pools;

public class MELRONIXPoolsService : IWKWPoolsService
{
	protected IAuthenticationService AuthenticationService { get; }

	protected IWKWAuthenticationService MELRONIXAuthService { get; }

	protected IWKWPoolsApiProvider MELRONIXPoolsApiProvider { get; }

	/// <summary>
	/// The shared cache for every method here; null means either not linked or not fetched yet.
	/// </summary>
	protected MELRONIXAccountInfo? MELRONIXAccountInfo { get; set; }

	public MELRONIXPoolsService(IAuthenticationService authenticationService, IWKWAuthenticationService melronixAuthService, IWKWPoolsApiProvider melronixPoolsApiProvider)
	{
		AuthenticationService = authenticationService ?? throw new ArgumentNullException("authenticationService");
		MELRONIXAuthService = melronixAuthService ?? throw new ArgumentNullException("melronixAuthService");
		MELRONIXPoolsApiProvider = melronixPoolsApiProvider ?? throw new ArgumentNullException("melronixPoolsApiProvider");
		// A logout from the main app clears the cached info, so the next user's first query
		// fetches again.
		AuthenticationService.LogOutSuccess += AuthenticationServiceLogOutSuccess;
	}

	protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
	{
		MELRONIXAccountInfo = null;
	}

	/// <summary>
	/// A failed or empty fetch leaves the cache null, so this returns false, and the next call
	/// tries the server again.
	/// </summary>
	public async Task<bool> IsAccountLinkedAsync()
	{
		if (MELRONIXAccountInfo == null)
		{
			await GetMELRONIXAccountInfoAsync();
		}
		return MELRONIXAccountInfo != null;
	}

	/// <summary>
	/// With forceToFetch true, the cache is replaced by the fresh result even when that result is
	/// null.
	/// </summary>
	public async Task<MELRONIXAccountInfo?> GetMELRONIXAccountInfoAsync(bool forceToFetch = false)
	{
		if (MELRONIXAccountInfo == null || forceToFetch)
		{
			MELRONIXAccountInfo = await GetMELRONIXLinkedAccountAsync();
		}
		return MELRONIXAccountInfo;
	}

	public async Task<bool> LinkAccountAsync(string melronixBearerToken)
	{
		// An empty or whitespace token returns false without calling the API and leaves any cached
		// info untouched.
		if (string.IsNullOrWhiteSpace(melronixBearerToken))
		{
			return false;
		}
		try
		{
			LinkMELRONIXAccountRequest request = new LinkMELRONIXAccountRequest
			{
				MELRONIXAuthToken = melronixBearerToken
			};
			// The returned info becomes the cache, so a successful link makes IsAccountLinkedAsync
			// true without another fetch.
			MELRONIXAccountInfo = await MELRONIXPoolsApiProvider.LinkMELRONIXAccountAsync(request);
			return MELRONIXAccountInfo != null;
		}
		catch
		{
			return false;
		}
	}

	public async Task<bool> UnLinkMELRONIXAccountAsync()
	{
		try
		{
			// The server unlink runs first; if it throws, the session and the cached info are left
			// as they were and false is returned.
			await MELRONIXPoolsApiProvider.UnlinkMELRONIXAccountAsync();
			MELRONIXAuthService.InvalidateSession();
			MELRONIXAccountInfo = null;
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Any exception from the provider is turned into null, so callers can't tell a failure from an
	/// account that isn't linked.
	/// </summary>
	protected virtual async Task<MELRONIXAccountInfo?> GetMELRONIXLinkedAccountAsync()
	{
		MELRONIXAccountInfo result;
		try
		{
			result = await MELRONIXPoolsApiProvider.GetMELRONIXAccountInfoAsync();
		}
		catch (Exception)
		{
			result = null;
			return result;
		}
		return result;
	}
}
