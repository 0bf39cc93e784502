/*
 * Common base type grouping the kinds of geo search result rows.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class BaseGeoSearchItem
{
}
