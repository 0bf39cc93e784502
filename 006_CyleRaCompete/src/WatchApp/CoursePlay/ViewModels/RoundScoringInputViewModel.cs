/*
 * Score input for a single hole on the watch, driven by the score-change context that the
 * scorecard stored in the shared course-play data container under a fixed key. The constructor
 * fails unless that context exists. Submitting hands it to the round game manager in the
 * background and dismisses the view only when the update succeeds.
 */
using System;

using CyleRa.Compete.CoursePlay.Services;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.WatchApp.Core.Models;
using CyleRa.Compete.WatchApp.CoursePlay.ViewManagers;
using System.Threading.Tasks;
using CyleRa.Compete.Services.ScoringEngine.Models;

namespace CyleRa.Compete.WatchApp.CoursePlay.ViewModels
{
    public class RoundScoringInputViewModel : Compete.CoursePlay.ViewModels.RoundScoringInputViewModel
    {
        #region Properties

        protected new IRoundScoringInputViewManager InputViewManager =>
            ViewManager as IRoundScoringInputViewManager;

        protected ICoursePlayDataContainer CoursePlayData { get; }

        protected IRoundGameManager RoundGameManager { get; }

        protected override HoleScoreChange ScoreChangeContext { get; }

        /// <summary>
        /// For hole 7, par 4, handicap 11 this reads "HOLE 7 PAR 4 HCP 11".
        /// </summary>
        public override string HoleInfoText => 
            $"HOLE {HoleNumber} PAR {HolePar} HCP {HoleHandicap}";

        #endregion

        #region Constructors

        public RoundScoringInputViewModel(
            IRoundScoringInputViewManager viewManager,
            ICoursePlayDataContainer coursePlayData,
            IRoundGameManager roundGameManager)
            : base(viewManager)
        {
            CoursePlayData = coursePlayData ?? throw new ArgumentNullException(nameof(coursePlayData));
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));

            // The key must match the one the scorecard view model uses when it puts the context.
            CoursePlayData.TryGet<HoleScoreChange>(
                "ScoreChangeContextKey",
                out var holeScoreChange);

            // A missing or wrongly typed entry leaves the out value null, so construction throws
            // and no input view model exists without a context.
            ScoreChangeContext = holeScoreChange 
                ?? throw new ArgumentNullException("scoreChangeContext");
        }

        #endregion

        #region Lifecycle

        public override void HandleError(Exception error)
        {
            // Course-play errors are handled first; only unhandled ones reach the core handler.
            if (Compete.CoursePlay.Util.ErrorUtil.TryHandleError(error))
            {
                return;
            }

            Core.Errors.ErrorUtil.HandleError(error);
        }

        #endregion

        #region Behavior

        public void UpdateScore()
        {
            // The update runs in the background; dismissal is marshalled to the UI thread and
            // skipped on error, so the user can retry.
            Task.Run(async () =>
            {
                // Indicate busy
                IsBusy(true);

                try
                {
                    await RoundGameManager.UpdateScoresAsync(ScoreChangeContext);
                    RunOnUiThread(InputViewManager.DismissView);
                }
                catch (Exception error)
                {
                    HandleError(error);
                }

                // Indicate done
                IsBusy(false);
            });
        }

        #endregion
    }
}
