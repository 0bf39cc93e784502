/*
 * Steps of the golfer-details editor: landing page, guest edit, tee selection and handicap.
 */
namespace CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard
{
    public enum EditGolferDetailsViewState
    {
        LandingPage = 0,
        EditGuest = 1,
        TeeSelection = 2,
        EditHandicap = 3
    }
}
