/*
 * Confirmation row for the competition dates; adds nothing to its base.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;
public class CompConfirmDatesItem : CompConfirmItem
{
}
