/*
 * Lets the host change an existing competition, shown as view items drawn by the
 * CompetitionItemsScreen base. The constructor fixes the competition id. Start builds the view
 * model, wires Save to it, and then initializes and loads. The view model answers with
 * CompetitionItemsResponse, which replaces Items and redraws. The format and visibility pickers
 * and the base's date editor change items through their own callbacks, and
 * CloseEditCompetitionView goes back a screen.
 */
using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The host's edit of a competition (C10): name, type, dates, golfers, format and rules as far
    /// as the competition still allows (006's EditCompetitionViewModel); Save checks and keeps them.
    /// </summary>
    public class EditCompetitionScreen : CompetitionItemsScreen, IEditCompetitionViewManager
    {
        private EditCompetitionViewModel viewModel;

        public EditCompetitionScreen(long competitionId)
        {
            CompetitionId = competitionId;
        }

        protected override int Layout => Resource.Layout.screen_edit_competition;

        /// <summary>
        /// The type is nullable, but the only constructor always sets it, so it is never null here.
        /// </summary>
        public long? CompetitionId { get; }

        public Action<GameFormat, List<ViewItem>> UpdateCompFormatListAction { get; set; }

        protected override void Start()
        {
            // A new view model is made on every Start and loaded again, unlike the screens that
            // keep theirs with ??=.
            viewModel = new EditCompetitionViewModel(this, Locator.Get<ICompetitionsService>(), Locator.Get<ICompetitionSetupService>(), Locator.Get<ICompetitionEntriesService>(),
                Locator.Get<IObscenityFilterService>(), Locator.Get<IAuthenticationService>(), Locator.Get<IGolfCoursesService>());
            // Save is wired to this Start's view model, so the click always reaches the instance
            // that holds the loaded items.
            OnClick(Resource.Id.comp_edit_save, viewModel.SaveCompetition);
            viewModel.Initialize();
            viewModel.Load();
        }

        public void CompetitionItemsResponse(List<ViewItem> items)
        {
            // The list passed in becomes Items as it is, and the whole list is redrawn.
            Items = items;
            Render();
        }

        /// <summary>
        /// The position is ignored, and the whole list is redrawn.
        /// </summary>
        public void UpdateRowData(int itemPos) => Render();

        public void CloseEditCompetitionView() => Ui(Back);

        /// <summary>
        /// gameFormat is not used to preselect. After the chosen item's Click, UpdateRoundType
        /// tells the view model about the new format.
        /// </summary>
        public void ShowRoundTypeSelectView(GameFormat gameFormat) => Ui(() =>
            Pick(GetString(Resource.String.comp_format), viewModel.RoundTypeList, f => f.Label, f =>
            {
                f.Click();
                viewModel.UpdateRoundType();
            }));

        /// <summary>
        /// Only the chosen item's Click runs, and no redraw follows here.
        /// </summary>
        public void ShowVisibilitySelectView(CompetitionVisibility visibility) => Ui(() =>
            Pick(GetString(Resource.String.comp_type_title), viewModel.VisibilityTypeList, v => v.Label, v => v.Click()));

        public void DateTimeItemSelected(CompetitionSelectDateTimeItem item) => Ui(() => EditDate(item.DateTime, item.DateTimeChangedAction));

        /// <summary>
        /// Whether or not it was the start time, the one open date editor is closed.
        /// </summary>
        public void RemoveSelectDateTimeItem(bool startTime) => Ui(CloseDate);

        public void ShowSelectTime(CompetitionSelectDateTimeItem item) => DateTimeItemSelected(item);

        public void ShowSelectDate(CompetitionSelectDateTimeItem item) => DateTimeItemSelected(item);
    }
}
