/*
 * Shows the signed-in golfer's competitions in sections and opens the other competition screens.
 * OnResume checks sign-in every time. A signed-out golfer sees only the log-in button. A signed-in
 * golfer sees the list, and the view model is asked to load. Items holds the whole model: the
 * current section pages inside its own Competitions list, while past competitions page as
 * top-level items. Each page removes the old More marker before appending, and then Render redraws
 * everything.
 */
using System.Collections.Generic;
using System.Linq;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.ViewManagers;
using CyleRa.Compete.Competitions.ViewModels;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The Competitions tab and the more menu's My Competitions (C3): the golfer's current and past
    /// competitions (006's MyCompetitionsViewModel), each section paged, with the ways to create
    /// one, search, search by area and the settings.
    /// </summary>
    public class CompetitionsScreen : CompetitionScreen, ICompetitionsViewManager, IMyCompetitionsViewManager
    {
        /// <summary>
        /// Replaced as a whole by a full response and extended in place when paging.
        /// </summary>
        private List<BaseCompetitionHomeItem> items = new List<BaseCompetitionHomeItem>();
        private MyCompetitionsViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_competitions;

        protected override void Start()
        {
            // Start only builds the view model and binds the buttons; loading waits for OnResume.
            viewModel = new MyCompetitionsViewModel(this, Locator.Get<ICompetitionLookupService>(), Locator.Get<IAuthenticationService>());
            OnClick(Resource.Id.comp_log_in, ShowLogin);
            OnClick(Resource.Id.comp_new, ShowCreateCompetition);
            OnClick(Resource.Id.comp_search_open, ShowSearchCompetitions);
            OnClick(Resource.Id.comp_area_open, ShowSearchByArea);
            OnClick(Resource.Id.comp_settings, ShowAppSettings);
            viewModel.Initialize();
        }

        /// <summary>
        /// Shows the list whenever the screen comes back (signed in since, or back from a competition).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Sign-in is checked on every resume, so a log-in made on another screen shows the
            // list when the golfer returns.
            var signedIn = Locator.Get<IAuthenticationService>().IsUserLoggedIn;
            UpdateUi(signedIn);
            if (signedIn)
            {
                viewModel.Load();
            }
        }

        public void UpdateUi(bool isAuthenticated) => Ui(() =>
        {
            Show(Resource.Id.comp_log_in, !isAuthenticated);
            Show(Resource.Id.comp_list, isAuthenticated);
        });

        public void CompetitionsResponse(List<BaseCompetitionHomeItem> result) => Ui(() =>
        {
            // The list from the view model is held as it is, with no copy. Later paging changes
            // that same list.
            items = result;
            Render();
        });

        public void LoadDataResponse(List<BaseCompetitionHomeItem> listItems) => CompetitionsResponse(listItems);

        public void LoadMoreMyCompetitionResponse(List<BaseCompetitionItem> result) => Ui(() =>
        {
            // First throws if no section has IsMyComp set. RemoveLoadMoreMyCompetition, by
            // contrast, uses FirstOrDefault and lets a missing section pass.
            var current = items.OfType<CompetitionHomeItem>().First(i => i.IsMyComp).Competitions;
            // The old More marker goes before the new page is added, so the page's own marker, if
            // it has one, ends up last.
            current.RemoveAll(c => c is BaseCompetitionLoadMoreItem);
            current.AddRange(result);
            Render();
        });

        public void RemoveLoadMoreMyCompetition() => Ui(() =>
        {
            items.OfType<CompetitionHomeItem>().FirstOrDefault(i => i.IsMyComp)?.Competitions.RemoveAll(c => c is BaseCompetitionLoadMoreItem);
            Render();
        });

        public void LoadMorePastCompetitionResponse(List<BaseCompetitionHomeItem> result) => Ui(() =>
        {
            // Past competitions are top-level items, so their More marker is removed from items
            // itself.
            items.RemoveAll(i => i is CompetitionLoadMoreItem);
            items.AddRange(result);
            Render();
        });

        public void RemoveLoadMorePastCompetition() => Ui(() =>
        {
            items.RemoveAll(i => i is CompetitionLoadMoreItem);
            Render();
        });

        public void ShowCompetitionDetail(long id) => Ui(() => Open("competition_details", id));

        public void ShowCloseCompetition(long id) => Ui(() => Open("close_competition", id));

        public void ShowLeaderboard(long id) => Ui(() => Open("live_leaderboard", id));

        public void ShowCreateCompetition() => Open("create_competition", null);

        public void ShowMyCompetitions() => Open("feature_mycompetitions", null);

        public void ShowLogin() => MainActivity.Current?.ShowLoginView();

        public void ShowSearchCompetitions() => Open("competition_search", null);

        public void ShowSearchByArea() => Open("location_search", null);

        public void ShowAppSettings() => Open(Settings.GeneralSettingsScreen.Name, null);

        /// <summary>
        /// When hideCount is set, 0 is reported instead of the count.
        /// </summary>
        public void SetNotificationCount(int count, bool hideCount) => MainActivity.Current?.OnInvitationCountRefreshed(hideCount ? 0 : count);

        /// <summary>
        /// Only the url is passed on; the title is not used.
        /// </summary>
        public void OpenUrl(string actionUrl, string title) => Open(Settings.WebViewScreen.Name, actionUrl);

        public void ShowLinkedHandicapHome() => Open("feature_myhandicapindex", null);

        private void Render()
        {
            var list = Find<Android.Widget.LinearLayout>(Resource.Id.comp_list);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                switch (item)
                {
                    case CompetitionHomeItem section:
                        Row(list, Resource.Id.comp_section, section.Title);
                        foreach (var competition in section.Competitions)
                        {
                            if (competition is OwnCompetitionItem own)
                            {
                                // An ActiveEntries of exactly 1 picks the singular string; any
                                // other number, 0 included, picks the plural. The hosting tag is
                                // null, and so left out, when the golfer is not hosting.
                                Row(list, Resource.Id.comp_row, Line(own.CompetitionName, own.Hosting ? GetString(Resource.String.comp_hosting) : null, own.CourseName, own.Dates, string.Format(GetString(own.ActiveEntries == 1 ? Resource.String.comp_golfer : Resource.String.comp_golfers), own.ActiveEntries)), own.Action);
                                // Each own competition gets a second row for its button action.
                                Row(list, Resource.Id.comp_row_action, own.ButtonActionText, own.ButtonAction);
                            }
                            else if (competition is BaseCompetitionLoadMoreItem)
                            {
                                // More in the current section asks the view model for that
                                // section's next page.
                                Row(list, Resource.Id.comp_more_current, GetString(Resource.String.comp_more), viewModel.LoadMoreMyCompetition);
                            }
                        }

                        break;
                    case CompetitionTitleItem title:
                        Row(list, Resource.Id.comp_section, title.Title);
                        break;
                    case PastCompetitionItem past:
                        Row(list, Resource.Id.comp_past_row, Line(past.CompetitionName, past.CourseName, past.Address, past.Status), past.ShowCompetitionAction);
                        break;
                    case CompetitionLoadMoreItem:
                        Row(list, Resource.Id.comp_more_past, GetString(Resource.String.comp_more), viewModel.LoadMorePastCompetition);
                        break;
                    case CompetitionEmptyListItem empty:
                        Row(list, Resource.Id.comp_empty, empty.Message);
                        break;
                }
            }
        }
    }
}
