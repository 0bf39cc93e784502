/*
 * Icon-bearing confirmation row type used for titles and section headings.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;
public class CompConfirmTitleItem : CompConfirmItem
{

}
