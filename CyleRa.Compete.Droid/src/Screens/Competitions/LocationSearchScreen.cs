/*
 * Shows search results for a place or competition query. Every change to the query text goes to
 * the view model, which answers through SearchResponse with a flat list of header, competition,
 * place and empty items. Each answer rebuilds the rows from scratch. Competition and place rows
 * carry their own item's click. ShowCompetitionDetail and ShowCompetitionSearch open the next
 * screen by name.
 */
using System.Collections.Generic;
using Android.Widget;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CyleRaGeoApi;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// Search by place or by a competition's code (C5): a typed code finds its competition, a
    /// place leads to the competitions around it (006's LocationSearchViewModel).
    /// </summary>
    public class LocationSearchScreen : CompetitionScreen, ILocationSearchViewManager
    {
        private LocationSearchViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_location_search;

        protected override void Start()
        {
            // A new view model is made on each Start. The handler below reads the field, so it
            // always searches through the current view model.
            viewModel = new LocationSearchViewModel(this, Locator.Get<ICompetitionDetailsService>(), Locator.Get<ICyleRaGeoApi>());
            var query = Find<EditText>(Resource.Id.comp_place_query);
            // Every change sends the field's whole current text, not just the changed part.
            query.TextChanged += (s, e) => viewModel.Search(query.Text);
            viewModel.Initialize();
        }

        public void SearchResponse(List<BaseSearchItem> result) => Ui(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.comp_places);
            // Clearing first makes each answer replace the earlier rows; an empty result leaves no
            // rows.
            list.RemoveAllViews();
            foreach (var item in result)
            {
                // Items of any other type are skipped. Header and empty rows get no click.
                switch (item)
                {
                    case SearchHeaderItem header:
                        Row(list, Resource.Id.comp_section, header.Title);
                        break;
                    case SearchCompetitionItem competition:
                        Row(list, Resource.Id.comp_place_competition, Line(competition.CompetitionName, competition.CourseName, competition.Address), competition.Click);
                        break;
                    case SearchLocationItem place:
                        Row(list, Resource.Id.comp_place_row, Line(place.Title, place.SubTitle), place.Click);
                        break;
                    case SearchEmptyItem empty:
                        Row(list, Resource.Id.comp_empty, empty.Message);
                        break;
                }
            }
        });

        public void ShowCompetitionDetail(long id) => Ui(() => Open("competition_details", id));

        /// <summary>
        /// The place's name and coordinates go to the competition search screen as one tuple
        /// argument.
        /// </summary>
        public void ShowCompetitionSearch(string displayName, double lat, double lon) => Ui(() => Open("competition_search", (displayName, lat, lon)));
    }
}
