/*
 * Four settable flags telling whether the selected course, start date, end date and tee marker can
 * be edited.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class CompetitionConfiguration: ICompetitionConfiguration
{
    public bool SelectedCourseEditable { get; set; }

    public bool StartDateEditable { get; set; }

    public bool EndDateEditable { get; set; }

    public bool TeeMarkerEditable { get; set; }
}
