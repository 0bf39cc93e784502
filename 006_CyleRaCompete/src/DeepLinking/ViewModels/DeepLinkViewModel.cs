/*
 * Turns deep links raised by the deep-link service into navigation. It subscribes in the
 * constructor and unsubscribes in Dispose. Each link type selects a feature tab, asks the view
 * manager to show a screen, or both, and all of this runs on the UI thread. Types that carry ids
 * act only when the link's query has the expected type; some then fall back to the Play tab and
 * others do nothing. Outing-update links ask the round scoring service, found through the locator,
 * to schedule a refresh.
 */
using System;

using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Features.Pools;
using CyleRa.Compete.DeepLinking.Models;
using CyleRa.Compete.Navigation.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;

namespace CyleRa.Compete.DeepLinking.ViewModels
{
    public class DeepLinkViewModel : BaseViewModel
    {
        protected IDeepLinkViewManager ViewManager { get; }

        protected DeepLinking.Interfaces.IDeepLinkService DeepLinkService { get; }

        protected Navigation.ViewManagers.IMainNavigationViewManager NavigationViewManager { get; }

        public DeepLinkViewModel(
            IDeepLinkViewManager viewManager,
            DeepLinking.Interfaces.IDeepLinkService deepLinkService,
            Navigation.ViewManagers.IMainNavigationViewManager navigationViewManager
        ) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            DeepLinkService = deepLinkService ?? throw new ArgumentNullException(nameof(deepLinkService));
            NavigationViewManager = navigationViewManager ?? throw new ArgumentNullException(nameof(navigationViewManager));

            // Subscribing here means links are handled for the view model's whole lifetime, not
            // just while a view is active; Dispose removes both handlers.
            DeepLinkService.OpenDeepLink += OnOpenDeepLink;
            DeepLinkService.DeepLinkError += OnDeepLinkError;
        }

        public override void Dispose()
        {
            base.Dispose();

            DeepLinkService.OpenDeepLink -= OnOpenDeepLink;
            DeepLinkService.DeepLinkError -= OnDeepLinkError;
        }

        protected void OnOpenDeepLink(object sender, DeepLink deepLink)
        {
            // The whole switch is marshalled to the UI thread, so tab and view calls work
            // whichever thread raised the event.
            RunOnUiThread(() => {
                // A type with no case here is ignored.
                switch (deepLink.Type) {
                    case DeepLinkType.CompetitionsNearby: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Competitions);
                        break;
                    }
                    case DeepLinkType.CompetitionsSearch: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Competitions);
                        ViewManager.ShowCompetitionsSearch();
                        break;
                    }
                    case DeepLinkType.CompetitionsCreate: {
                        // Creating a competition opens under the Play tab, not the Competitions
                        // tab used by search and nearby.
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Play);
                        ViewManager.ShowCompetitionsCreate();
                        break;
                    }
                    case DeepLinkType.CompetitionDetails: {
                        // Without a CompetitionQuery there is nothing to show, and no fallback
                        // navigation happens.
                        if (deepLink.Query is CompetitionQuery competitionQueryParams) {
                            ViewManager.ShowCompetitionDetails(competitionQueryParams.SearchCode);
                        }
                        break;
                    }
                    case DeepLinkType.CompetitionLeaderboard: {
                        if (deepLink.Query is CompetitionQuery competitionQueryParams) {
                            ViewManager.ShowCompetitionLeaderboard(competitionQueryParams.SearchCode);
                        }
                        break;
                    }
                    case DeepLinkType.CoursePlayLanding: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Play);
                        break;
                    }
                    case DeepLinkType.CoursePlayMELRONIXPools: {
                        // The check awaits off the UI thread, so showing the pools view is
                        // marshalled back to it; when no account is connected the sign-in
                        // flow is opened instead.
                        ExecuteLoadingTask(async () => {
                            if (!await PoolsFlowHelper.HasConnectedAccount()) {
                                PoolsFlowHelper.OpenSignIn();
                            }
                            else {
                                RunOnUiThread(ViewManager.ShowCoursePlayMELRONIXPools);
                            }
                        }, true);
                        break;
                    }
                    case DeepLinkType.OutingUpdated: {
                        // A link without an outings query still triggers a refresh, with force
                        // left at false.
                        if (deepLink.Query is OutingsQuery outingsQueryParams)
                        {
                            TriggerSharedScorecardRefresh(outingsQueryParams.Force);
                        }
                        else
                        {
                            TriggerSharedScorecardRefresh();
                        }
                        break;
                    }
                    case DeepLinkType.PublicOutingRound: {
                        if (deepLink.Query is OutingsQuery outingsQueryParams)
                        {
                            // With ids the round opens directly; without them the user lands on
                            // the Play tab.
                            ViewManager.OpenPublicRound(outingsQueryParams.ID, outingsQueryParams.RoundID);
                        }
                        else
                        {
                            NavigationViewManager.SelectFeatureItem(FeatureItem.Play);
                        }
                        break;
                    }
                    case DeepLinkType.JoinOutingRound: {
                        if (deepLink.Query is OutingsQuery outingsQueryParams)
                        {
                            // Same fallback as public rounds: no outings query means the Play tab
                            // is shown instead.
                            ViewManager.JoinRound(outingsQueryParams.ID, outingsQueryParams.RoundID);
                        }
                        else
                        {
                            NavigationViewManager.SelectFeatureItem(FeatureItem.Play);
                        }
                        break;
                    }
                    case DeepLinkType.ScorecardChallenge: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Competitions);
                        break;
                    }
                    case DeepLinkType.StatisticsView: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Stats);
                        break;
                    }
                    case DeepLinkType.RoundHistoryView: {
                        ViewManager.ShowRoundHistory();
                        break;
                    }
                    case DeepLinkType.AccountView: {
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Account);
                        break;
                    }
                    case DeepLinkType.AccountSettingsView: {
                        // The settings link maps to the Privacy feature item.
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Privacy);
                        break;
                    }
                    case DeepLinkType.FriendsListView: {
                        ViewManager.ShowFriendsList();
                        break;
                    }
                    case DeepLinkType.ActivityFeedView: {
                        ViewManager.ShowActivityFeed();
                        break;
                    }
                    case DeepLinkType.UserProfileView: {
                        // A profile link without a UserProfileQuery does nothing.
                        if (deepLink.Query is UserProfileQuery userProfileQueryParams)
                        {
                            ViewManager.ShowUserProfile(userProfileQueryParams.Id);
                        }
                        break;
                    }
                    case DeepLinkType.Notifications: {
                        ViewManager.ShowNotifications();
                        break;
                    }
                    case DeepLinkType.Invites: {
                        // Called before the tab switch, so the view can check the top view while
                        // it is still on screen.
                        ViewManager.VerifyTopViewPreviousFeatureActivation();
                        NavigationViewManager.SelectFeatureItem(FeatureItem.Invites);
                        break;
                    }
                }
            });
        }

        protected void OnDeepLinkError(object sender, Exception e)
        {
        }

        protected void TriggerSharedScorecardRefresh(bool force = false)
        {
            // Looked up on each call; force defaults to false, so only callers that pass true ask
            // for a forced refresh.
            var scoringService = Locator.Get<IRoundScoringService>();
            scoringService.ScheduleRoundGameRefresh(force);
        }
    }
}
