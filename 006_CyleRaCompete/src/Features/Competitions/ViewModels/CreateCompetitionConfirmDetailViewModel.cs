/*
 * Builds the confirmation screen for a competition being set up, then creates it. Load reads the
 * pending request and the first selected course from the setup service, assembles an ordered list
 * of rows and hands it to the view manager on the UI thread. SaveCompetition creates the
 * competition on a background task, resets the setup state, navigates to the new competition and
 * reports analytics. Failures go to HandleError, which turns setup exceptions into alerts and
 * passes anything else to the base class. The setup service holds the shared state, so Load shows
 * whatever was configured before it is called.
 */
using CyleRa.Compete.Alerts.Models;

using CyleRa.Compete.Base.ViewModels;

using CyleRa.Compete.Competitions.Util;

using CyleRa.Compete.Services.Analytics.Util;

using CyleRa.Compete.Services.Competitions.Interfaces;

using CyleRa.Compete.Services.CoursePlay.Util;

using CyleRa.Compete.Services.GraphApi.Util;

using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;

using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;

using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

using CyleRa.Social.Services;

using Cylera.Mobile.Services.AuthenticationService;

namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class CreateCompetitionConfirmDetailViewModel : BaseViewModel
{
    protected ICreateCompetitionConfirmDetailViewManager ViewManager { get; set; }
    protected ICompetitionSetupService CompetitionSetupService { get; set; }
    protected IAuthenticationService AuthenticationService { get; set; }
    protected ISocialProfileService SocialProfileService { get; set; }


    public CreateCompetitionConfirmDetailViewModel(ICreateCompetitionConfirmDetailViewManager viewManager, ICompetitionSetupService competitionSetupService, IAuthenticationService authenticationService, ISocialProfileService socialProfileService) :
        base(viewManager)
    {
        // Each dependency is required and a null argument throws here; the methods below use these
        // properties without null checks.
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        CompetitionSetupService = competitionSetupService ?? throw new ArgumentNullException(nameof(CompetitionSetupService));
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(AuthenticationService));
        SocialProfileService = socialProfileService ?? throw new ArgumentNullException(nameof(SocialProfileService));
    }

    public void Initialize()
    {
    }

    /// <summary>
    /// Reads the setup service, builds every row before touching the view, then passes the whole
    /// list in one UpdateCompetitionDetail call.
    /// </summary>
    public void Load()
    {
        IsBusy(true);
        CreateSimpleCompetitionRequest competitionRequest = CompetitionSetupService.Configuration;
        // Only the first selected course is shown. A null or empty selection gives null, which
        // puts the default image in the header and drops the location row.
        GolfCourse golfCourse = CompetitionSetupService.SelectedGolfCourses?.FirstOrDefault();

        // Rows go in display order: header, dates, name, optional location, type, spacer, details
        // heading, players, fee, format, optional rules. The dates row shows start and end in
        // local time, with weekday, month and day in the title and 12-hour times in the detail.
        var competitionItems = new List<BaseCompConfirmDetailItem>();

        // Course Image
        competitionItems.Add(new CompConfirmHeaderImageItem
        {
            CourseImageUrl = string.IsNullOrWhiteSpace(golfCourse?.GolfFacilityImageMedium) ? CompetitionUtil.DefaulCourseImage : golfCourse?.GolfFacilityImageMedium,
            TitleText = "Almost Finished",
            DetailText = "Please review the competition details below before creating."
        });

        // Date
        competitionItems.Add(new CompConfirmDatesItem
        {
            TitleText = $"{competitionRequest.StartDateTimeUtc.ToLocalTime():ddd, MMM d} - {competitionRequest.EndDateTimeUtc.ToLocalTime():ddd, MMM d}",
            DetailText = $"{competitionRequest.StartDateTimeUtc.ToLocalTime():h:mm tt} - {competitionRequest.EndDateTimeUtc.ToLocalTime():h:mm tt}"
        });

        // Name
        competitionItems.Add(new CompConfirmTitleItem
        {
            TitleText = competitionRequest.Title
        });

        // Location
        if (golfCourse != null)
        {
            // The detail is the course's formatted address, shown with the position icon.
            competitionItems.Add(new CompConfirmItem
            {
                TitleText = golfCourse.CourseName,
                DetailText = golfCourse.GetFormattedAddress(),
                CompDetailIcon = CompDetailIcon.Position
            });
        }

        // The fee text is built from these fixed symbols, so a fee of 25 reads "$25 USD" and a fee
        // of zero or less reads "Not needed".
        const string currency = "$";
        const string currencyIso = "USD";

        // Details
        var competitionDetailsItems = new List<BaseCompConfirmDetailItem>
        {
            // Competition Type
             new CompConfirmItem
             {
                // Only Public visibility gets the public icon; every other value falls back to the
                // private icon.
                TitleText = "Competition Type",
                DetailText = CompetitionSetupService.SelectedVisibility.GetLongName(),
                CompDetailIcon = CompetitionSetupService.SelectedVisibility == CompetitionVisibility.Public ? CompDetailIcon.Public : CompDetailIcon.Private
            },
            new CompConfirmSpaceItem
            {
                Height = 20
            },
            new CompConfirmTitleItem
            {
                TitleText = "Competition Details"
            },

            // Amount of players
            new CompConfirmItem
            {
                TitleText = "Players",
                DetailText = $"{competitionRequest.Capacity} Golfers",
                CompDetailIcon = CompDetailIcon.Players
            },

            // Entry Fee
            new CompConfirmItem
            {
                TitleText = "Entry Fee",
                DetailText = competitionRequest.EntryFee > 0 ? $"{currency}{competitionRequest.EntryFee} {currencyIso}" : "Not needed",
                CompDetailIcon = CompDetailIcon.Money
            },
            new CompConfirmItem
            {
                TitleText = "Competition Format",
                DetailText = CompetitionSetupService.SelectedGameFormat.GetNameFormatted(competitionRequest.HandicapPercentage),
                CompDetailIcon = CompDetailIcon.Format
            }
        };
        // Detail rows follow the optional location row, so their relative order is the same
        // whether or not a course was chosen.
        competitionItems.AddRange(competitionDetailsItems);

        // Rules
        if (!string.IsNullOrWhiteSpace(competitionRequest.Notes))
        {
            // Added only when notes contain non-whitespace text, so when present it is the last
            // row.
            competitionItems.Add(new CompConfirmItem
            {
                TitleText = "Rules & Information",
                DetailText = competitionRequest.Notes,
                CompDetailIcon = CompDetailIcon.Info
            });
        }

        // The view update is marshalled to the UI thread wherever Load itself runs.
        RunOnUiThread(() => { ViewManager.UpdateCompetitionDetail(competitionItems); });
        IsBusy(false);
    }

    /// <summary>
    /// Returns at once, because the work runs on a thread-pool task. Callers see the outcome only
    /// through the busy state, navigation or an alert.
    /// </summary>
    public void SaveCompetition()
    {
        Task.Run(async () =>
        {
            IsBusy(true);
            try
            {
                // The reset runs only after creation succeeds, so a failed attempt keeps the
                // configured setup for a retry.
                CompetitionDetail competition = await CompetitionSetupService.CreateCompetition();
                CompetitionSetupService.ResetCompetitionSetup();
                // Navigation is dispatched to the UI thread because this code runs inside
                // Task.Run.
                RunOnUiThread(() =>
                {
                    ViewManager.ShowCompetitionsDetails(competition.CompetitionId);
                });
                AnalyticsFactory.ReportCompetitionCreated(competition);
            }
            catch(Exception error)
            {
                // Exceptions from creation, reset, navigation dispatch or analytics all land here,
                // and HandleError is called on the background thread.
                HandleError(error);
            }
            // Busy is cleared after both success and a handled failure.
            IsBusy(false);
        });
    }

    /// <summary>
    /// A setup exception becomes a titled alert and stops here; any other exception goes to the
    /// base handling.
    /// </summary>
    public override void HandleError(Exception error)
    {
        if (error is CompetitionSetupException setupException)
        {
            var alertBuilder = new Alert.Builder()
                    .SetTitle("Unable to Create Competition");

            // Only InvalidCompetitionSetup gets the specific message; every other setup error gets
            // the generic retry message.
            if (setupException.Error == CompetitionSetupError.InvalidCompetitionSetup)
            {
                alertBuilder.SetMessage("The configured competition is not valid.");
            }
            else
            {
                alertBuilder.SetMessage("An error occurred while creating your competition. Please try again.");
            }

            PresentAlert(alertBuilder.Build());
            return;
        }
        base.HandleError(error);
    }
}
