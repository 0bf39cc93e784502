/*
 * Lists the competition types offered at the start of the wizard and hands the user's choice to
 * the view model. The view model is created only once, and Initialize runs on each Start. Load
 * runs on every resume and answers through CompetitionTypeListResponse, which redraws the list.
 * The view model then drives navigation through the remaining calls: on to the course search,
 * back, to the LanreDor landing page in a browser, or to the log-in.
 */
using System.Collections.Generic;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Subscriptions.Services;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The wizard's first step (C1): the competition types to choose from (006's
    /// CreateCompetitionViewModel); a type leads on to the course.
    /// </summary>
    public class CreateCompetitionScreen : CompetitionScreen, ICreateCompetitionViewManager
    {
        private CreateCompetitionViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_create_competition;

        protected override void Start()
        {
            // ??= keeps an existing view model if Start runs again for the same screen, but
            // Initialize is still called each time.
            viewModel ??= new CreateCompetitionViewModel(this, Locator.Get<ICompetitionSetupService>(), Locator.Get<ICompeteLanreDorSubscriptionService>(), Locator.Get<IAuthenticationService>());
            viewModel.Initialize();
        }

        /// <summary>
        /// Loads whenever the screen comes back, as from the log-in it may ask for.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Load runs here rather than in Start, so it repeats on every resume.
            viewModel.Load();
        }

        public void CompetitionTypeListResponse(List<CompetitionItemBase> itemList) => Ui(() =>
        {
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.comp_types);
            list.RemoveAllViews();
            foreach (var item in itemList)
            {
                // Items of any other type are left out. A type row's click runs the item's own
                // Click.
                switch (item)
                {
                    case CreateCompetitionHeaderItem header:
                        Row(list, Resource.Id.comp_types_header, Line(header.Title, header.Subtitle, header.Description));
                        break;
                    case CreateCompetitionHeaderListItem title:
                        Row(list, Resource.Id.comp_section, title.Title);
                        break;
                    case CreateCompetitionTypeItem type:
                        Row(list, Resource.Id.comp_type, Line(type.VisibilityText, type.Description), type.Click);
                        break;
                }
            }
        });

        /// <summary>
        /// Opens the course search with no argument.
        /// </summary>
        public void ShowCompetitionSelectLocationView() => Ui(() => Open("competition_search_course", null));

        public void BackAction() => Ui(Back);

        /// <summary>
        /// v is the address opened in the browser.
        /// </summary>
        public void ShowLanreDorLandingPage(string v) => Ui(() => Browse(v));

        public void ShowLogin() => Ui(() => MainActivity.Current.ShowLoginView());

        /// <summary>
        /// Closing goes back a screen, the same as BackAction.
        /// </summary>
        public void CloseView() => Ui(Back);
    }
}
