/*
 * Base address and client identifier used for GolfId API calls.
 */
namespace CyleRa.Compete.Services.GolfIdService;

public static class GolfIdConstant
{
    public const string BaseUrl = "https://api.golfid.io";
    public const string ClientID = "YOUR_GOLFID_CLIENT_ID";
}
