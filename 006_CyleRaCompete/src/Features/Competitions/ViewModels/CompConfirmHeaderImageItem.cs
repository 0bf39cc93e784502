/*
 * Confirmation header row carrying a course image URL beside title and detail.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;
public class CompConfirmHeaderImageItem : BaseCompConfirmDetailItem
{
    public string CourseImageUrl { get; set; }
}
