/*
 * Searches competitions near the device or near a given place, and lets the golfer narrow the
 * results with filters. Start builds the view model, wires More and the panel's Apply button, and
 * draws the filter chips. A chip runs its SelectFilterAction. The view model then calls
 * ShowFilterBottomView or ShowDateRangeFilterSelector, which fill the panel and store the apply
 * step in applyFilter. Apply hides the panel and runs that step, which writes the typed values
 * into the filter and calls its SetFilterAction. A new result set clears the rows and redraws the
 * chips; later pages only append rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// Competitions around the device, or around a place picked on the place search (C4), with
    /// the distance, sort, price, date and format filters (006's CompetitionSearchViewModel).
    /// </summary>
    public class CompetitionSearchScreen : CompetitionScreen, ICompetitionSearchViewManager
    {
        private CompetitionSearchViewModel viewModel;
        /// <summary>
        /// Replaced by AskFilter each time the panel opens, so Apply runs the step for the filter
        /// opened last. Before any filter is opened it is null, and Apply only hides the panel.
        /// </summary>
        private Action applyFilter;

        /// <summary>
        /// Opens the search around a place (its name and position), or around the device.
        /// </summary>
        public CompetitionSearchScreen((string Name, double Latitude, double Longitude)? place)
        {
            // With no place, the name and both coordinates stay null.
            SearchText = place?.Name;
            Latitude = place?.Latitude;
            Longitude = place?.Longitude;
        }

        protected override int Layout => Resource.Layout.screen_competition_search;

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public string SearchText { get; set; }

        protected override void Start()
        {
            viewModel = new CompetitionSearchViewModel(this, Locator.Get<ICompetitionLookupService>(), Locator.Get<IDeviceLocationManager>(), Locator.Get<IAuthenticationService>());
            SetText(Resource.Id.comp_search_place, SearchText);
            OnClick(Resource.Id.comp_result_more, viewModel.LoadMore);
            OnClick(Resource.Id.comp_filter_apply, () =>
            {
                Show(Resource.Id.comp_filter_panel, false);
                applyFilter?.Invoke();
            });
            viewModel.Initialize();
            // The chips are drawn before the first load, so they are visible before any results
            // arrive.
            ShowFilters();
            viewModel.Load();
        }

        public void CompetitionsResponse(List<BaseGeoSearchItem> result) => Ui(() =>
        {
            // A new result set replaces the rows and redraws the chips with the filters' current
            // values. It then uses the same append path as paging.
            Find<LinearLayout>(Resource.Id.comp_results).RemoveAllViews();
            ShowFilters();
            LoadMoreCompetitionResponse(result);
        });

        public void LoadMoreCompetitionResponse(List<BaseGeoSearchItem> result) => Ui(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.comp_results);
            // Only competition items become rows; other item types in the page are skipped.
            foreach (var found in result.OfType<GeoSearchCompItem>())
            {
                Row(list, Resource.Id.comp_result, Line(found.CompetitionName, found.CourseName, found.Address, found.StartDate, found.EntryFee), found.SelectCompetitionAction);
            }

            // The none message shows only when the list has no rows at all after appending. An
            // empty later page does not show it over earlier results.
            Show(Resource.Id.comp_search_none, list.ChildCount == 0);
            // More stays visible while a page brings any items, counting non-competition items
            // too.
            Show(Resource.Id.comp_result_more, result.Count > 0);
        });

        /// <summary>
        /// No page is left: the More row under the results goes.
        /// </summary>
        public void RemoveLoadMoreItem() => Ui(() => Show(Resource.Id.comp_result_more, false));

        public void ShowCompetitionDetail(long competitionId) => Ui(() => Open("competition_details", competitionId));

        public void ShowFilterBottomView(BaseSearchFilterItem filter) => Ui(() =>
        {
            switch (filter)
            {
                case SearchDistanceFilterItem distance:
                    AskFilter(Resource.String.comp_filter_miles, distance.Distance.ToString(CultureInfo.InvariantCulture), 0, null, (from, until) =>
                    {
                        // Text that is not a whole number keeps the old distance: "25" sets 25,
                        // and "ten" leaves it unchanged. The second value is ignored, because its
                        // field is hidden.
                        distance.Distance = int.TryParse(from, out var miles) ? miles : distance.Distance;
                        filter.SetFilterAction();
                    });
                    break;
                case SearchPriceRangeFilterItem price:
                    AskFilter(Resource.String.comp_filter_price_from, price.From?.ToString(CultureInfo.InvariantCulture), Resource.String.comp_filter_price_until, price.Until?.ToString(CultureInfo.InvariantCulture), (from, until) =>
                    {
                        // An empty or non-numeric bound is cleared to null, which leaves the range
                        // open on that side.
                        price.From = int.TryParse(from, out var low) ? low : null;
                        price.Until = int.TryParse(until, out var high) ? high : null;
                        filter.SetFilterAction();
                    });
                    break;
                case SearchSortFilterItem sort:
                    // Every FilterSortingType is offered, each labelled by GetSortingTypeValue.
                    Pick(GetString(Resource.String.comp_sort_by), Enum.GetValues<FilterSortingType>(), s => s.GetSortingTypeValue(), s =>
                    {
                        sort.SortingType = s;
                        filter.SetFilterAction();
                    });
                    break;
                case SearchRoundTypeFilterItem format:
                    Pick(GetString(Resource.String.comp_format), format.RoundTypes, r => r.Title, r =>
                    {
                        // Only the picked round type stays active; every other one is switched
                        // off.
                        format.RoundTypes.ForEach(t => t.IsActive = t == r);
                        format.RoundTypeFilterSelected = r;
                        filter.SetFilterAction();
                    });
                    break;
            }
        });

        public void ShowDateRangeFilterSelector() => Ui(() =>
        {
            // Single throws unless the filters hold exactly one date range filter.
            var dates = viewModel.Filters.OfType<SearchDateRangeFilterItem>().Single();
            AskFilter(Resource.String.comp_filter_date_from, dates.From?.ToString(DayFormat), Resource.String.comp_filter_date_until, dates.Until?.ToString(DayFormat), (from, until) =>
            {
                // A date must match DayFormat exactly. Anything else, including empty text, clears
                // that end of the range. AssumeLocal reads the date as a local day.
                dates.From = DateTime.TryParseExact(from, DayFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var first) ? first : null;
                dates.Until = DateTime.TryParseExact(until, DayFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var last) ? last : null;
                dates.SetFilterAction();
            });
        });

        private const string DayFormat = "yyyy-MM-dd";

        /// <summary>
        /// The filter chips, each with what it is set to.
        /// </summary>
        private void ShowFilters()
        {
            var chips = Find<LinearLayout>(Resource.Id.comp_filters);
            chips.RemoveAllViews();
            foreach (var filter in viewModel.Filters)
            {
                // Distance and sort have their own labels. Any other filter shows what its
                // ToString returns.
                var label = filter switch
                {
                    SearchDistanceFilterItem distance => FilterUtil.GetRadiusDistanceValue(distance.Distance),
                    SearchSortFilterItem sort => sort.SortingType.GetSortingTypeValue(),
                    _ => filter.ToString(),
                };
                // Each chip's lambda captures its own loop variable, so every chip opens its own
                // filter.
                Row(chips, Resource.Id.comp_filter, label, () => filter.SelectFilterAction(filter));
            }
        }

        /// <summary>
        /// The filter panel with one or two values to type; Apply hands them on.
        /// </summary>
        private void AskFilter(int fromHint, string from, int untilHint, string until, Action<string, string> apply)
        {
            var first = Find<EditText>(Resource.Id.comp_filter_from);
            first.Hint = GetString(fromHint);
            first.Text = from ?? string.Empty;
            var second = Find<EditText>(Resource.Id.comp_filter_until);
            // An untilHint of zero means there is only one value. The second field is then hidden
            // and gets no hint.
            second.Hint = untilHint == 0 ? null : GetString(untilHint);
            second.Text = until ?? string.Empty;
            Show(Resource.Id.comp_filter_until, untilHint != 0);
            // The fields are read when Apply is tapped, not when the panel opens. The text is
            // trimmed first, and null stays null.
            applyFilter = () => apply(first.Text?.Trim(), second.Text?.Trim());
            Show(Resource.Id.comp_filter_panel, true);
        }
    }
}
