using System.Threading.Tasks;

namespace Cylera.Mobile.Services.Common.Providers
{
    /// <summary>
    /// Encrypted key/value store for secrets (tokens, credentials, the signed-in profile).
    /// </summary>
    public interface ISecureCacheProvider
    {
        /// <summary>
        /// The stored value, or default when the key holds nothing.
        /// </summary>
        Task<T> GetAsync<T>(string key);
        Task SaveAsync<T>(string key, T value);
        Task EraseAsync(string key);
    }
}
