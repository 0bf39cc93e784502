/*
 * Card group that adds a background image link to the grouped rows.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompSetupCardGroupWithImageItem : CompSetupCardGroupItem
    {
        public string BackgroundImageUrl { get; set; }
    }
}
