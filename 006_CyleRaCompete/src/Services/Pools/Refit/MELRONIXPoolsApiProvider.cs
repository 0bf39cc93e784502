/*
 * Serves the account link, fetch and unlink endpoints of the Refit client. Each method wraps its
 * call in a lambda and hands it to the inherited GetHttpRequestResult, so every request takes the
 * same path.
 */
using System;
using System.Threading.Tasks;
using CyleRa.Compete.Services.GraphApi.Services;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.MELRONIX;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.MELRONIX;

namespace CyleRa.Compete.Services.Pools.Refit;

public class MELRONIXPoolsApiProvider : BaseGraphService, IWKWPoolsApiProvider
{
	protected IWKWPoolsApiRefit api;

	public MELRONIXPoolsApiProvider(IWKWPoolsApiRefit api)
	{
		// The Refit client is required, and a missing one fails at construction.
		this.api = api ?? throw new ArgumentNullException("api");
	}

	public async Task<MELRONIXAccountInfo?> LinkMELRONIXAccountAsync(LinkMELRONIXAccountRequest request)
	{
		return await GetHttpRequestResult(async () => await api.LinkMELRONIXAccountAsync(request));
	}

	public async Task<MELRONIXAccountInfo?> GetMELRONIXAccountInfoAsync()
	{
		return await GetHttpRequestResult(async () => await api.GetMELRONIXAccountInfoAsync());
	}

	public async Task UnlinkMELRONIXAccountAsync()
	{
		// Only completion matters here; whatever GetHttpRequestResult yields is discarded.
		await GetHttpRequestResult(async () => await api.UnlinkMELRONIXAccountAsync());
	}
}
