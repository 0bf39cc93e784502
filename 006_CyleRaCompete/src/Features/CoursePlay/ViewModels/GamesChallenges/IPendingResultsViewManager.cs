/*
 * View manager for the pending results of a golf-outing round. It holds the round detail, redraws,
 * and checks notification permission asynchronously.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using System.Threading.Tasks;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels.GamesChallenges
{
    public interface IPendingResultsViewManager : IBaseViewManager
    {
        GolfOutingRoundDetail OutingRoundDetail { get; set; }

        void UpdateUI();
        Task<bool> HasNotificationPermissionAsync();
    }
}
