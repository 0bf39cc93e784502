using System.Threading.Tasks;

namespace Cylera.Social.Services
{
    /// <summary>
    /// The host app's signed-in customer.
    /// </summary>
    public interface IGnUserProfileProvider
    {
        /// <summary>
        /// The signed-in customer's id, or null when nobody is signed in.
        /// </summary>
        Task<string> GetGnUserIdAsync();
    }
}
