/*
 * Collects the site addresses used by the pools feature and the local-storage key text for its
 * access token, all as static readonly strings.
 */
namespace CyleRa.Compete.Services.Pools;

public static class MELRONIXPoolsConstants
{
    public static readonly string MELRONIXMagicUrl = "https://gc.whoknowswins.com/magic";

    public static readonly string MELRONIXLoginUrl = "https://gc.whoknowswins.com/account/login";

    public static readonly string MELRONIXSignUpUrl = "https://gc.whoknowswins.com/account/register";

    public static readonly string MELRONIXHomePageUrl = "https://gc.whoknowswins.com";

    /// <summary>
    /// This text is matched as it stands; it is not built from the URLs above.
    /// </summary>
    public static readonly string MELRONIXAccesTokenLocalStorageKey = "-wkwlive.b2clogin.com-accesstoken-";
}
