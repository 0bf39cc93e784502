/*
 * Confirmation row of display strings for a location card: user photo, name and initials, plus
 * competition, facility, type and dates text.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;
public class CompetitionDetailLocationItem : BaseCompConfirmDetailItem
{
    public string UserPhotoUrl { get; set; }
    public string UserFullName { get; set; }
    public string FullNameInitials { get; set; }
    public string CompetitionName { get; set; }
    public string FacilityName { get; set; }
    public string FacilityAddress { get; set; }
    public string CompettitonType { get; set; }
    public string CompetitionDates { get; set; }
}
