using System.Threading.Tasks;

namespace CyleRa.Compete.Services.Subscriptions.Services
{
    /// <summary>
    /// Checks only the authenticated user; no customer argument is taken.
    /// </summary>
    public interface ICompeteLanreDorSubscriptionService
    {
        /// <summary>
        /// Authenticated user has lanredor subscription or not.
        /// </summary>
        /// <returns>Task<bool></returns>
        Task<bool> AuthenticatedUserHasLanreDorSubscriptionAsync();
    }
}
