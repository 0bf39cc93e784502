/*
 * Declares helpers supplied by the host app: its name, a mapping from an avatar value to an image
 * URL, and a keyed string cache with optional expiry and invalidation.
 */
namespace Cylera.Mobile.Notification.Model.Service;

using System;
using System.Threading.Tasks;

public interface INotificationGeneralProvider
{
    public string AppName { get; }

    public string GetUserImageUrl(string avatar);

    public Task<string> GetCachedValueForKeyAsync(string key);

    public Task SetCachedValueForKeyAsync(string key, string content, TimeSpan? expirationTime = null);

    public Task InvalidateCachedValueForKeyAsync(string key);
}
