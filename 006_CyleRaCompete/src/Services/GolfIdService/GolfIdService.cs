using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Services.GolfIdService;

/// <summary>
/// Asks GolfID for the signed-in customer's privacy token.
/// </summary>
public class GolfIdService : IGolfIdService
{
    private readonly IGolfIdApi _api;
    private readonly IAuthenticationService _authenticationService;

    public GolfIdService(IGolfIdApi api, IAuthenticationService authenticationService)
    {
        _api = api;
        _authenticationService = authenticationService;
    }

    /// <summary>
    /// Null when nobody is signed in; a refused request throws the Refit ApiException.
    /// </summary>
    public async Task<GolfIdResponse> GetGolfIdPrivacyTokenAsync()
    {
        var profile = await _authenticationService.GetUserProfileAsync();
        if (string.IsNullOrWhiteSpace(profile?.EmailAddress))
        {
            return null;
        }

        return await _api.GetGolfIdPrivacyTokenAsync(new GolfIdRequest
        {
            ClientId = GolfIdConstant.ClientID,
            Email = profile.EmailAddress
        });
    }
}
