/*
 * Shows a golfer's finished round in a bottom sheet and posts its score as a handicap score.
 * Initialize must run first: it stores the round, builds a summary for the view manager and starts
 * a check that may warn about a missing handicap. PostScore later reads the stored round to build
 * the request, and PostScoreAsync sends it. On success the sheet is dismissed and the view
 * manager's action runs. Every failure path reports the error, shows an alert and re-enables the
 * post button.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.GraphApi;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GPA.Golfer;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Common;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.HandicapLinking
{
    public class LinkHandicapPostScoreViewModel : BaseViewModel
    {
        /// <summary>
        /// Null propagation makes a missing round or competition list compare as null, and null
        /// &gt; 0 is false.
        /// </summary>
        public bool                       HasCompetition => RoundDetail?.LinkedCompetitions?.Count > 0;
        public PlayerRoundDetail          RoundDetail { get; set; }
        /// <summary>
        /// Defaults to a handicap score and is copied into each post request.
        /// </summary>
        public ScoreType                  ScoreType   { get; set; } = ScoreType.Handicap;

        protected ILinkHandicapPostScoreViewManager ViewManager { get; set; }

        public LinkHandicapPostScoreViewModel(ILinkHandicapPostScoreViewManager viewManager) : base(viewManager)
        {
            ViewManager = viewManager;
        }

        public virtual void Initialize(PlayerRoundDetail round)
        {
            // With no round, an error alert is shown and RoundDetail keeps its earlier value.
            if (round is null)
            {
                ShowGenericError();
                return;
            }

            RoundDetail = round;

            var profile = round.CustomerProfiles
                .FirstOrDefault(x => x.CustomerId == round.PlayerCustomerId);

            var fullName = profile.GetName();
            if (string.IsNullOrWhiteSpace(fullName))
            {
                // Falls back to the display name, and if that is null to first and last name
                // joined by a space.
                fullName = round.PlayerDisplayName ?? $"{round.FirstName} {round.LastName}";
            }

            var photoRepo       = Locator.Get<IBitmapPhotoRepository>();
            // Front nine is holes 1–9 and back nine is holes 10 and up. For example, eighteen
            // holes of 4 strokes give 36 and 36. A missing hole list gives 0.
            var frontScore      = round.Holes?.Where(x => x.HoleNumber <= 9).Sum(x => x?.GrossStrokes ?? 0) ?? 0;
            var backScore       = round.Holes?.Where(x => x.HoleNumber > 9).Sum(x => x?.GrossStrokes ?? 0) ?? 0;
            var tempInfo        = new PlayerRoundSubmissionInfo
            {
                Name            = fullName,
                ProfileImageUri = photoRepo.GetPhotoWebUrl(profile?.AvatarUri) ?? string.Empty,
                TotalScore      = round.TotalGrossStrokes ?? 0,
                FrontScore      = frontScore,
                BackScore       = backScore,
                Initials        = fullName?.Initials() ?? string.Empty,
                CourseName      = round.GolfCourse?.CourseName ?? string.Empty,
                TeeMarker       = round.TeeMarkerInfo?.TeeMarker ?? "-",
                CourseRating    = round.TeeMarkerInfo?.CourseTotalRating.ToString("F1") ?? "-",
                CourseSlope     = round.TeeMarkerInfo?.CourseTotalSlope.ToString() ?? "-"
            };

            // The summary is handed to the view on the UI thread.
            RunOnUiThread(() => ViewManager.UpdateUI(tempInfo));

            // Started without awaiting, so Initialize returns before the handicap check finishes.
            CheckForNullHandicapAsync();
        }

        public virtual async Task CheckForNullHandicapAsync()
        {
            // Counts holes with zero gross strokes.
            var grossScores = RoundDetail.Holes.Where(x => x.GrossStrokes == 0).Count();

            // Skips the check when no hole, or exactly nine holes, have zero strokes. For example,
            // 3 zero-stroke holes go on to the handicap check.
            if (grossScores is 0 or 9)
            {
                return;
            }

            // Counts as eligible only when a history comes back with no revisions. A null history
            // compares null to 0, which is false, so no alert is shown.
            var isGolferHandicapEligible = (await LinkedHandicapUtil.GetHandicapRevisionHistory())?.HandicapRevisions.Count == 0;
            if (isGolferHandicapEligible)
            {
                ShowNullHandicapAlert();
            }
        }

        public virtual void PostScore()
        {
            if (RoundDetail?.GolfOutingInfo == null)
            {
                // A new exception is created only to carry the diagnostic message to the reporter.
                var ex = new Exception();
                ReportingUtil.ReportException(ex, $"Missing data when posting score. RoundDetail null: {RoundDetail == null} OutingInfo null: {RoundDetail?.GolfOutingInfo == null}");
                ShowGenericError();
                AnalyticsFactory.ReportLinkedHandicapPostScoreFail();
                ViewManager.EnablePostButton();
                return;
            }

            // Cleared by PostScoreAsync on both success and failure.
            IsLoading = true;

            // The stats category picks the eighteen-hole or nine-hole value.
            var holes = RoundDetail.StatsCategory == PlayerRoundStatsCategory.EighteenHoles ? Holes.EighteenHoles : Holes.NineHoles;
            var postScoreModel = new GolferPostScoresRequest
            {
                ScoreType        = ScoreType,
                GolfOutingId     = RoundDetail.GolfOutingInfo.GolfOutingId,
                GolfOutingRoundId= RoundDetail.GolfOutingInfo.GolfOutingRoundId,
                PlayedAt         = RoundDetail.TeeTimeUtc.ToLocalTime().ToString("yyyy-MM-dd"),
                Holes            = holes
            };

            try
            {
                PostScoreAsync(postScoreModel);
            }
            catch(Exception e)
            {
                ReportingUtil.ReportException(e);
                IsLoading = false;
                ShowGenericError();
                AnalyticsFactory.ReportLinkedHandicapPostScoreFail();
                ViewManager.EnablePostButton();
            }
        }

        public virtual async Task PostScoreAsync(GolferPostScoresRequest request)
        {
            try
            {
                await LinkedHandicapUtil.PostScoresAsync(request);
                AnalyticsFactory.ReportLinkedHandicapPostScoreSuccess();
                IsLoading = false;
                RunOnUiThread(() => 
                {
                    // The sheet is dismissed before the view manager's action runs.
                    ViewManager.DismissBottomSheet();
                    ViewManager.InvokeAction();
                });
            }
            catch(Exception e)
            {
                ReportingUtil.ReportException(e);
                IsLoading = false;
                ShowGenericError();
                AnalyticsFactory.ReportLinkedHandicapPostScoreFail();
                // Re-enabling the button lets the user try to post again.
                ViewManager.EnablePostButton();
            }
        }

        public virtual void ShowGenericError()
        {
            var alert = new Alert.Builder()
                .SetTitle(TextResource.PostScoreGenericErrorTitle)
                .SetMessage(TextResource.PostScoreGenericErrorMessage)
                .AddAction("Close", AlertActionStyle.Destructive, (AlertAction a) =>
                {
                    // Closing the alert also dismisses the bottom sheet.
                    ViewManager?.DismissBottomSheet();
                })
                .Build();

            PresentAlert(alert);
        }

        public virtual void ShowNullHandicapAlert()
        {
            var alert = new Alert.Builder()
                .SetMessage(TextResource.NullHandicapAlertMessage)
                .AddAction("Close", AlertActionStyle.Destructive, (AlertAction a) =>
                {
                    ViewManager?.DismissBottomSheet();
                })
                .Build();

            PresentAlert(alert);
        }
    }
}
