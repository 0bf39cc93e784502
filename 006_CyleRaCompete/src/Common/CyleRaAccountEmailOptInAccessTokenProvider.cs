/*
 * Holds an email opt-in access token that starts at a fixed default string and can be replaced at
 * runtime.
 */
using Cylera.Mobile.Services.Common.Providers;

namespace CyleRa.Compete.Common
{
	public class CyleRaAccountEmailOptInAccessTokenProvider : ICyleRaEmailOptInAccessTokenProvider
	{
		public string AccessToken { get; set; } = "YOUR_EMAIL_OPT_IN_ACCESS_TOKEN";
	}
}
