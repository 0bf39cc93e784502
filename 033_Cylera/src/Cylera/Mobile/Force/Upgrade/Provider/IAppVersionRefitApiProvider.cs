/*
 * Refit interface whose single call fetches the app version configuration as JSON.
 */
using Cylera.Mobile.Force.Upgrade.Model;
using Refit;

namespace Cylera.Mobile.Force.Upgrade.Provider;

[Headers("Accept: application/json")]
public interface IAppVersionRefitApiProvider
{
    /// <summary>
    /// The empty route sends the GET to the client's base address.
    /// </summary>
    [Get("")]
    public Task<AppVersion> GetAppVersionConfiguration();
}
