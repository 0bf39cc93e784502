/*
 * Hosts the details step of the competition wizard as a list of view items drawn by the
 * CompetitionItemsScreen base. The view model pushes whole sections through
 * UpdateCompetitionDetail, which replaces Items and redraws. Smaller updates, such as a row, a
 * cell or the format's handicap, also redraw the whole list. Tees, format and payout are chosen in
 * pickers whose callbacks change the chosen item, and for the format they also tell the view
 * model. Dates go through the base's date editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The wizard's details step (C1): name, dates, golfers, tees, format, handicap, fee and rules
    /// (006's CreateCompetitionDetailViewModel); Next checks them and leads on to the confirmation.
    /// </summary>
    public class CreateCompetitionDetailScreen : CompetitionItemsScreen, ICreateCompetitionDetailViewManager
    {
        private CreateCompetitionDetailViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_create_competition_detail;

        public Action<long, List<ViewItem>> UpdateCompFormatListAction { get; set; }

        protected override void Start()
        {
            viewModel = new CreateCompetitionDetailViewModel(this, Locator.Get<ICompetitionSetupService>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IObscenityFilterService>());
            OnClick(Resource.Id.comp_detail_next, viewModel.SaveCompetition);
            viewModel.Initialize();
            viewModel.Load();
        }

        public void UpdateScreenTitle(string visibility) => Ui(() => SetText(Resource.Id.comp_detail_type, visibility));

        public void UpdateCompetitionDetail(List<ViewItem> sections)
        {
            Items = sections;
            Render();
        }

        public void ShowCompetitionConfirmDetail() => Ui(() => Open("create_competition_confirm", null));

        /// <summary>
        /// Both this method and UpdateCellItem ignore their arguments and redraw all of Items, so
        /// any change already made to an item shows up.
        /// </summary>
        public void UpdateRowData(int itemPos) => Render();

        public void UpdateCellItem(int itemPos, bool added) => Render();

        public void UpdateCompetitionFormat(float? handicapPercentage)
        {
            foreach (var format in Items.OfType<CompetitionRoundTypeItem>())
            {
                // A null percentage becomes 0, and a fraction is cut toward zero: 87.5 gives 87 on
                // every round-type item.
                format.HandicapValue = (int)(handicapPercentage ?? 0);
            }

            Render();
        }

        /// <summary>
        /// Female gets the women's tees title. Any other gender gets the men's title.
        /// </summary>
        public void ShowMarkerSelectionView(IList<TeeMarker> markers, string selected, Gender gender, Action<TeeMarker> handler) => Ui(() =>
            Pick(GetString(gender == Gender.Female ? Resource.String.comp_womens_tees : Resource.String.comp_mens_tees), markers, m => m.Name, m =>
            {
                // The handler runs before the redraw, so the list shows the newly chosen marker.
                handler(m);
                Render();
            }));

        public void ShowRoundTypeSelectView(int selected) => Ui(() =>
            Pick(GetString(Resource.String.comp_format), viewModel.GameFormats, f => f.Label, f =>
            {
                // The item's Click runs before UpdateRoundType, so the view model is told only
                // after the new format is chosen.
                f.Click();
                viewModel.UpdateRoundType();
            }));

        /// <summary>
        /// The value v is not used to preselect anything. Only the chosen payment type's Click
        /// runs, and no redraw follows here.
        /// </summary>
        public void ShowPayoutSelectView(int v) => Ui(() => Pick(GetString(Resource.String.comp_payout), viewModel.PaymentTypes, p => p.Label, p => p.Click()));

        /// <summary>
        /// Closes whichever date editor is open.
        /// </summary>
        public void ResetCompetitionSelectDateTime() => Ui(CloseDate);

        /// <summary>
        /// Opens the base's date editor on the item's DateTime and hands it the item's change
        /// action.
        /// </summary>
        public void DateTimeItemSelected(CompetitionSelectDateTimeItem item) => Ui(() => EditDate(item.DateTime, item.DateTimeChangedAction));

        /// <summary>
        /// Time and date selection both open the same date editor.
        /// </summary>
        public void ShowSelectTime(CompetitionSelectDateTimeItem item) => DateTimeItemSelected(item);

        public void ShowSelectDate(CompetitionSelectDateTimeItem item) => DateTimeItemSelected(item);
    }
}
