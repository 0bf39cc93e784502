/*
 * Sort orders for competition filters: distance, price, alphabetical or soonest.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public enum FilterSortingType
    {
        Distance,
        Price,
        Alpha,
        Soonest
    }
}
