/*
 * Shows the competition built up by the earlier wizard steps for a last review, and lets the user
 * create it. Start builds the view model with this screen as its view manager, wires the Create
 * button to its save, and then initializes and loads it. The view model answers through
 * UpdateCompetitionDetail, ShowErrorMessage and ShowCompetitionsDetails, and each of these moves
 * its work onto the UI thread through Ui.
 */
using System.Collections.Generic;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The wizard's last step (C1): the competition to review (006's
    /// CreateCompetitionConfirmDetailViewModel); Create makes it and shows its details in place of the wizard.
    /// </summary>
    public class CreateCompetitionConfirmScreen : CompetitionScreen, ICreateCompetitionConfirmDetailViewManager
    {
        private CreateCompetitionConfirmDetailViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_create_competition_confirm;

        protected override void Start()
        {
            viewModel = new CreateCompetitionConfirmDetailViewModel(this, Locator.Get<ICompetitionSetupService>(), Locator.Get<IAuthenticationService>(), Locator.Get<ISocialProfileService>());
            // The click is wired before Initialize and Load run, so the button targets the same
            // view model instance that loads the competition.
            OnClick(Resource.Id.comp_confirm_create, viewModel.SaveCompetition);
            viewModel.Initialize();
            viewModel.Load();
        }

        public void UpdateCompetitionDetail(List<BaseCompConfirmDetailItem> competitionItems) => Ui(() =>
        {
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.comp_confirm_items);
            list.RemoveAllViews();
            foreach (var item in competitionItems)
            {
                // Space items are skipped. Every other item becomes one row that joins its title
                // and detail text.
                if (item is not CompConfirmSpaceItem)
                {
                    Row(list, Resource.Id.comp_confirm_row, Line(item.TitleText, item.DetailText));
                }
            }
        });

        public void ShowErrorMessage(string message) => Ui(() => SetText(Resource.Id.comp_confirm_error, message));

        /// <summary>
        /// The wizard's screens go; the new competition's details open over the tab.
        /// </summary>
        public void ShowCompetitionsDetails(long competitionId) => Ui(() =>
        {
            var screens = MainActivity.Current.SupportFragmentManager;
            // Pops the back stack one entry at a time until it is empty. The loop also stops if a
            // pop reports that nothing was popped, so it cannot spin forever.
            while (screens.BackStackEntryCount > 0 && screens.PopBackStackImmediate())
            {
            }

            // The details open only after the stack is empty, so going back from them does not
            // lead into the wizard's steps.
            Open("competition_details", competitionId);
        });
    }
}
