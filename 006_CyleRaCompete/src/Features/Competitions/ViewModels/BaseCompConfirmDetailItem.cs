/*
 * Shared title and detail text for every competition confirmation row type.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class BaseCompConfirmDetailItem
{
    public string TitleText { get; set; }
    public string DetailText { get; set; }
}
