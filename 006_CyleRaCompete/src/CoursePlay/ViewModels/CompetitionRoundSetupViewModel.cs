/*
 * Prepares round setup for a competition, limiting the inherited setup flow to the courses the
 * competition lists. Both course lookups fall back to the inherited behaviour: the selected course
 * when there is no competition course list, and the nearest course when the competition is
 * inter-club. Otherwise they fetch course detail through CoursesService into CourseItem.Data.
 * Saving writes the competition and its handicap percentage to RoundSetupService after the
 * inherited save, and the setup items are trimmed so the round type cannot be changed.
 */
using System.Linq;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class CompetitionRoundSetupViewModel : RoundSetupViewModel
    {
        public CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail Competition { get; set; }

        public CompetitionRoundSetupViewModel(CyleRa.Compete.CoursePlay.ViewManagers.IRoundSetupViewManager viewManager, CyleRa.Compete.Services.CoursePlay.Interfaces.ICompeteRoundSetupService roundSetupService, CyleRa.Compete.Services.ScoringEngine.Interfaces.IRoundScoringService roundScoringService, CyleRa.Compete.CoursePlay.Interfaces.IRoundConfiguration roundSetupConfig, Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authService, CyleRa.Compete.Services.GraphApi.Interfaces.ICustomerProfileService profileService, CyleRa.Social.Media.IBitmapPhotoRepository bitmapPhotoRepository, CyleRa.Compete.Services.CoursePlay.Interfaces.IRoundSettingsService roundSettingsService, CyleRa.Compete.Services.GraphApi.Interfaces.IGolfCoursesService coursesService, CyleRa.Compete.Device.Services.Interfaces.IDeviceLocationManager locationManager)
            : base(viewManager, roundSetupService, roundScoringService, roundSetupConfig, authService, profileService, bitmapPhotoRepository, roundSettingsService, coursesService, locationManager)
        {
        }

        protected override async System.Threading.Tasks.Task GetSelectedCourse(bool forceFetch = false)
        {
            // A null Competition or Courses makes Count null, and null > 0 is false. The negation
            // therefore sends those cases and an empty list to the inherited lookup, so only one
            // or more courses take the competition path.
            if (!(this.Competition?.Courses?.Count > 0))
            {
                await base.GetSelectedCourse(forceFetch);
            }
            else
            {
                CyleRa.Compete.CoursePlay.Models.CourseItem selectedCourse = this.SelectedCourse;
                // An existing selection is kept. Only when nothing is selected is the first listed
                // course fetched, so with two courses and no selection the detail for Courses[0]
                // is loaded.
                if (selectedCourse == null)
                {
                    CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourseDetail result = await this.CoursesService.GetGolfCourseDetailAsync(this.Competition.Courses[0].CourseId, false);
                    if (result != null)
                        selectedCourse = new CyleRa.Compete.CoursePlay.Models.CourseItem(result);
                }
                // If the fetch returned null, the course data is cleared rather than left at its
                // earlier value, and supported round types are recomputed from what was set.
                this.CourseItem.Data = selectedCourse;
                this.UpdateSupportedRoundTypes();
            }
        }

        protected override async System.Threading.Tasks.Task GetNearestCourse(bool forceFetch = false)
        {
            if (this.Competition.CompetitionType == CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionType.Inter_Club)
            {
                await base.GetNearestCourse(forceFetch);
            }
            else
            {
                CyleRa.Compete.CoursePlay.Models.CourseItem courseItem = null;
                // A null or empty course list leaves the id without a value, so the course data
                // becomes null and no fetch is made.
                int? nullable = this.Competition.Courses?.FirstOrDefault<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionCourse>()?.CourseId;
                if (nullable.HasValue)
                {
                    CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourseDetail result = await this.CoursesService.GetGolfCourseDetailAsync(nullable.Value, false);
                    courseItem = result != null ? new CyleRa.Compete.CoursePlay.Models.CourseItem(result) : null;
                }
                else
                    courseItem = null;
                this.CourseItem.Data = courseItem;
            }
        }

        protected override async System.Threading.Tasks.Task SaveRoundSetupState()
        {
            // The competition values are written only after the inherited save completes.
            await base.SaveRoundSetupState();
            this.RoundSetupService.SelectedCompetition = this.Competition;
            // With no competition the handicap percentage is stored as 0.
            this.RoundSetupService.HandicapPercentage = this.Competition == null ? 0 : this.Competition.HandicapPercentage;
        }

        protected override System.Collections.Generic.IList<CyleRa.Compete.Base.Models.ViewItem> BuildRoundSetupItems()
        {
            System.Collections.Generic.IList<CyleRa.Compete.Base.Models.ViewItem> roundSetupItems = base.BuildRoundSetupItems();
            // The list comes back from the inherited builder as is; only the looking-for text is
            // blanked and the round type item disabled.
            this.LookingForItem.Header = string.Empty;
            this.LookingForItem.Body = string.Empty;
            this.RoundTypeItem.Enabled = false;
            return roundSetupItems;
        }

        public override void HandleError(System.Exception error)
        {
            // A failed location check gets its own round-start alert; every other error goes to
            // the inherited handler.
            if (error is CyleRa.Compete.Services.CoursePlay.Models.LocationVerifyException)
                this.PresentAlert(new CyleRa.Compete.Alerts.Models.Alert.Builder().SetTitle(CyleRa.Compete.Util.TextResource.ErrorTitleRoundStart).SetMessage(CyleRa.Compete.Util.TextResource.ErrorMessageLocationNotVerified).Build());
            else
                base.HandleError(error);
        }
    }
}
