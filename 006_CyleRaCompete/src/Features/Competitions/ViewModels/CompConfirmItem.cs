/*
 * Confirmation row that pairs title and detail text with an icon.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class CompConfirmItem : BaseCompConfirmDetailItem
{
    public CompDetailIcon CompDetailIcon { get; set; }
}
