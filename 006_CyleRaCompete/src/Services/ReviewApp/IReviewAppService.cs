/*
 * Contract for app review prompts, checking whether the app was reviewed, and sending feedback
 * email. ReviewAppAction lists three in-app moments a prompt can be tied to.
 */
using System.Threading.Tasks;

namespace CyleRa.Compete.Services.ReviewApp
{
    public interface IReviewAppService
    {
        Task<bool> CanShowReviewAppAsync(ReviewAppAction reviewApp);
        Task<bool> IsAppReviewed();
        Task<bool> SendFeedbackEmailAsync(string body);
        Task TryToShowReviewAppAsync(ReviewAppAction reviewAppPlace);
    }

    public enum ReviewAppAction
    {
        GPSScoreTrackingRound,
        CompetitionScoreSubmission,
        CompetitionAward
    }
}
