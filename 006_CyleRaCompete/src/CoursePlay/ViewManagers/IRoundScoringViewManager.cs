/*
 * Main round scoring view: round game loaded or ended, selected hole changed, and GPS stats
 * updated. It opens settings, golfer management or the scorecard, and adds a settable
 * RedirectToScorecard flag, visibility and busy state.
 */
using CyleRa.Compete.Base.ViewManagers;
using CyleRa.Compete.Services.ScoringEngine.Models;

namespace CyleRa.Compete.CoursePlay.ViewManagers
{
    public interface IRoundScoringViewManager : IBaseViewManager, IProgressViewManager, ILifecycleViewManager
    {

        bool RedirectToScorecard { get; set; }

        void OnRoundGameLoaded(RoundGame roundGame);

        void OnRoundGameEnded();

        void OnSelectedHoleChanged(int holeNumber);

        void OnGpsStatsUpdated();

        void ShowRoundSettings();

        void ShowGolferManagement();

        void ShowRoundScorecard(bool showGames = false);
    }
}
