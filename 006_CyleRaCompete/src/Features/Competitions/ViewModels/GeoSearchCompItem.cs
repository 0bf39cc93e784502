/*
 * Search result row for one competition: image, names, address, start date and fee text, a
 * selection callback, and sponsorship flag with logo.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class GeoSearchCompItem : BaseGeoSearchItem
{
    public string CompetitionImageUrl { get; set; }
    public string CompetitionName { get; set; }
    public string CourseName { get; set; }
    public string Address { get; set; }
    public string StartDate { get; set; }
    public string EntryFee { get; set; }
    public Action SelectCompetitionAction { get; set; }
    public bool IsSponsorship { get; set; }
    public string SponsorshipLogoUrl { get; set; }
}
