/*
 * Kinds of search filter chips: distance, sort, price range, date range and round type.
 */
namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public enum SearchFilterChipType
    {
        Distance,
        SortBy,
        PriceRange,
        DateRange,
        RoundType
    }
}
