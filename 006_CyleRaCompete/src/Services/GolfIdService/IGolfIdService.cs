/*
 * Gets a GolfId privacy token; callers pass nothing, so the implementation supplies the request.
 */
namespace CyleRa.Compete.Services.GolfIdService;

public interface IGolfIdService
{
    Task<GolfIdResponse> GetGolfIdPrivacyTokenAsync();
}
