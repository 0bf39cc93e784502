/*
 * Geo search row holding only a title and description text.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class GeoSearchEmptyItem : BaseGeoSearchItem
{
    public string Title { get; set; }
    public string Description { get; set; }
}
