/*
 * Flags that say which competition setup fields may be edited: course, start date, end date and
 * tee marker.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public interface ICompetitionConfiguration
    {
        bool SelectedCourseEditable { get; set; }
        bool StartDateEditable { get; set; }
        bool EndDateEditable { get; set; }
        bool TeeMarkerEditable { get; set; }
    }
}
