/*
 * Scores and games view with a settable provider, asynchronous UI refresh, view mode change
 * handling, and a reset to the play tab.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using System.Threading.Tasks;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IScoresGamesViewManager : IBaseViewManager, IProgressViewManager
    {
        IScoresGamesProvider ScoresGamesProvider { get; set; }

        Task UpdateUiAsync();

        void OnViewModeChanged();

        void ResetNavigationToPlayTab();
    }
}
