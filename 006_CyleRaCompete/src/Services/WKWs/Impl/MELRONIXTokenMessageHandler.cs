/*
 * Supplies the MELRONIX access token to the BearerTokenHandler pipeline. The auth service is
 * looked up in Locator on every access, so it must be registered before the first request. A
 * refresh reads the token back from the cache instead of taking it from the refresh call.
 */
using System.Threading.Tasks;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Library.HttpClient;
using CyleRa.Compete.Services.WKWs.Interfaces;
using HttpMessageHandler = System.Net.Http.HttpMessageHandler;

namespace CyleRa.Compete.Services.WKWs.Impl
{
	/// <summary>
	/// This message handler attaches the user's access token obtained from OAuth to the request.
	/// </summary>
	public class MELRONIXTokenMessageHandler : BearerTokenHandler
	{
		public MELRONIXTokenMessageHandler() : base()
		{
		}

		public MELRONIXTokenMessageHandler(HttpMessageHandler innerHandler) : base(innerHandler)
		{
		}

		/// <summary>
		/// Resolved on every access, never held, so no reference is kept between requests.
		/// </summary>
		protected IWKWAuthenticationService MELRONIXAuthService => Locator.Get<IWKWAuthenticationService>();
		protected override Task<string> GetAccessTokenAsync() => MELRONIXAuthService.GetAccessTokenAsync();

		protected override async Task<string> RefreshAccessTokenAsync()
		{
			await MELRONIXAuthService.RefreshTokenAsync();
			// The token is read back from the cache after the refresh instead of being taken from
			// the refresh call.
			return await MELRONIXAuthService.GetAccessTokenAsync();
		}
	}
}
