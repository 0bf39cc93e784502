/*
 * Maps FilterSortingType values to a label shown to the user and to the sort key sent in a
 * competition search, and formats a radius label. It also defines the filter chip items, each with
 * a chip type and two callbacks: one run when the chip is tapped (it receives the item itself) and
 * one that applies the filter.
 */
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using System;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public static class FilterUtil
    {
        /// <summary>
        /// Any value not listed gives an empty label.
        /// </summary>
        public static string GetSortingTypeValue(this FilterSortingType sorting)
        {
            var returnValue = string.Empty;

            switch (sorting)
            {
                case FilterSortingType.Distance:
                    returnValue = "Distance";
                    break;
                case FilterSortingType.Price:
                    returnValue = "Price";
                    break;
                case FilterSortingType.Alpha:
                    returnValue = "A-Z";
                    break;
                case FilterSortingType.Soonest:
                    returnValue = "Soonest";
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Key sent as SortRule.SortBy in the competition search; any value not listed gives null.
        /// </summary>
        public static string GetSortingTypeSearchValue(this FilterSortingType sorting)
        {
            string returnValue = null;

            switch (sorting)
            {
                case FilterSortingType.Distance:
                    returnValue = "distance";
                    break;
                case FilterSortingType.Price:
                    returnValue = "entryFee";
                    break;
                case FilterSortingType.Alpha:
                    returnValue = "Title";
                    break;
                case FilterSortingType.Soonest:
                    returnValue = "StartTime";
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        public static string GetRadiusDistanceValue(double distance)
        {
            // The cast truncates toward zero, so 24.9 gives "24 mi".
            return $"{(int)distance} mi";
        }
    }
    public class BaseSearchFilterItem
    {
        public SearchFilterChipType FilterChipType { get; set; }

        /// <summary>
        /// Receives the tapped item itself, so one handler can serve every chip.
        /// </summary>
        public Action<BaseSearchFilterItem> SelectFilterAction { get; set; }

        public Action SetFilterAction { get; set; }
    }

    public class SearchDistanceFilterItem : BaseSearchFilterItem
    {
        /// <summary>
        /// A radius in miles; the search sends it with Unit set to Miles.
        /// </summary>
        public int Distance { get; set; }
    }

    public class SearchSortFilterItem : BaseSearchFilterItem
    {
        public FilterSortingType SortingType { get; set; }
    }
}
