/*
 * Confirmation row holding only a height, used as vertical spacing.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class CompConfirmSpaceItem : BaseCompConfirmDetailItem
{
    public int Height { get; set; }
}
