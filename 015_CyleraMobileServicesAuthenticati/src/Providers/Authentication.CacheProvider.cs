/*
 * Extends the secure cache contract with asynchronous get, save and erase operations for login
 * credentials stored under a caller-chosen key. The get may yield null.
 */
namespace Cylera.Mobile.Services.Authentication.Providers;

using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.Common.Providers;

public interface IAuthenticationCacheProvider : ISecureCacheProvider
{
    Task<AuthenticationCredentials?> GetLoginAsync(string cacheKey);
    Task SaveLoginAsync(string cacheKey, AuthenticationCredentials credentials);
    Task EraseLoginAsync(string cacheKey);
}
