/*
 * Refit call that posts a GolfIdRequest as the request body and returns the privacy token
 * response.
 */
using Refit;

namespace CyleRa.Compete.Services.GolfIdService;

public interface IGolfIdApi
{
    [Post("/api/v1/sso/oauth/application/user/privacy/token/cylera")]
    Task<GolfIdResponse> GetGolfIdPrivacyTokenAsync([Body] GolfIdRequest request);
}
