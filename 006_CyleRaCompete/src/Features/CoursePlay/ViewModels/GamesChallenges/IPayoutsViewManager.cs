/*
 * View manager that redraws the payout rows and reports asynchronously whether notification
 * permission is granted.
 */
using CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public interface IPayoutsViewManager
    {
        void UpdateUi(IList<PayoutsViewItem> PayoutsList);
        Task<bool> HasNotificationPermissionAsync();
    }
}
