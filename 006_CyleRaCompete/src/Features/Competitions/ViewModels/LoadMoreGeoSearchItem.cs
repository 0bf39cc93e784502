/*
 * Geo search row type with no data, distinguished only by its type.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class LoadMoreGeoSearchItem : BaseGeoSearchItem
{
}
