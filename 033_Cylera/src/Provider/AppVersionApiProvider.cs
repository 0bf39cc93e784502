/*
 * Exposes the app version configuration through IAppVersionApiProvider by delegating to the
 * injected Refit client.
 */
using Cylera.Mobile.Force.Upgrade.Model;
using Cylera.Mobile.Force.Upgrade.Provider;

namespace Provider;

public class AppVersionApiProvider : IAppVersionApiProvider
{
    readonly IAppVersionRefitApiProvider _appVersionRefitApiProvider;

    /// <summary>
    /// Rejects a null client at construction, so later calls cannot fail on a missing dependency.
    /// </summary>
    public AppVersionApiProvider(IAppVersionRefitApiProvider appVersionRefitApiProvider)
        => _appVersionRefitApiProvider = appVersionRefitApiProvider
                                         ?? throw new ArgumentNullException(nameof(appVersionRefitApiProvider));

    /// <summary>
    /// Returns the Refit task unawaited, so HTTP and deserialization errors surface where the
    /// caller awaits it.
    /// </summary>
    public Task<AppVersion> GetAppVersionConfiguration()
    {
        return _appVersionRefitApiProvider.GetAppVersionConfiguration();
    }
}
