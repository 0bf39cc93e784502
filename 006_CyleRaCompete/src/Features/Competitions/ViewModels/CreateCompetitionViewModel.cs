/*
 * Builds the item list for the create-competition screen and records which visibility the user
 * picks. Initialize clears the shared setup service's state. Load runs LoadAsync on a background
 * task, and any exception is passed to HandleError. LoadAsync checks authentication before it
 * builds anything. It then assembles a header item, a section title and one item each for public
 * and private visibility, and hands the list to the view manager on the UI thread. Picking a type
 * stores its visibility on the setup service and then opens location selection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Models;
using CyleRa.Compete.Services.Competitions;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Subscriptions.Services;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;


namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    /// <summary>
    /// Extends the base view item with an integer id, a display label and a callback for selecting
    /// the item.
    /// </summary>
    public class SelectableItem<T> : Compete.Base.Models.ViewItem<T>
    {
        public int Id { get; set; }

        public string Label { get; set; }

        public Action SelectItemAction { get; set; }

    }

    public class CreateCompetitionViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the list from the most recent authenticated load. It is null until then and
        /// replaced on every later load.
        /// </summary>
        List<CompetitionItemBase> CreateCompetitionItemList = null;
        ICreateCompetitionViewManager ViewManager { get; set; }
        Cylera.Mobile.Services.AuthenticationService.IAuthenticationService AuthenticationService { get; set; }

        ICompetitionSetupService CompetitionSetupService { get; set; }

        ICompeteLanreDorSubscriptionService LanreDorSubscriptionService { get; set; }

        /// <summary>
        /// Set to true once login has been shown. No code here sets it back to false, so it stays
        /// true for the life of this view model.
        /// </summary>
        bool backFromLogin = false;

        public CreateCompetitionViewModel(ICreateCompetitionViewManager viewManager,
                ICompetitionSetupService competitionSetupService,
                ICompeteLanreDorSubscriptionService lanreDorSubscriptionService,
                Cylera.Mobile.Services.AuthenticationService.IAuthenticationService authenticationService)
                : base(viewManager)
        {
            // Every dependency is required, and a null argument throws at construction.
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
            CompetitionSetupService = competitionSetupService ?? throw new ArgumentNullException(nameof(CompetitionSetupService));
            LanreDorSubscriptionService = lanreDorSubscriptionService ?? throw new ArgumentNullException(nameof(lanreDorSubscriptionService));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public void Initialize()
        {
            // Clears the setup service's state, including any visibility stored by an earlier
            // selection.
            CompetitionSetupService.ResetCompetitionSetup();
        }

        public void Load()
        {
            // Load is fire-and-forget and returns before loading finishes. Nothing awaits the
            // task, so exceptions must be caught here and passed to HandleError.
            Task.Run(async () =>
            {
                try
                {
                    await LoadAsync();
                }
                catch (Exception e)
                {
                    HandleError(e);
                }
            });
        }

        protected virtual async Task LoadAsync()
        {
            IsLoading = true;

            // When the user is not authenticated, the first load shows login. Any later load that
            // still finds no user closes the view instead of prompting again.
            if (!await AuthenticationService.IsAuthenticated())
            {
                if (!backFromLogin)
                {
                    backFromLogin = true;
                    // View manager calls go through RunOnUiThread because this code runs on a
                    // thread-pool task started by Load.
                    RunOnUiThread(ViewManager.ShowLogin);
                }
                else
                {
                    RunOnUiThread(ViewManager.CloseView);
                }
                // IsLoading is cleared on this early return as well as at the end, so the
                // indicator does not stay on.
                IsLoading = false;
                return;
            }

            // Header Items
            CreateCompetitionItemList = new List<CompetitionItemBase>
            {
                new CreateCompetitionHeaderItem
                {
                    Title = TextResource.CreateCompTitle,
                    Subtitle = TextResource.CreateCompSubtitle,
                    Description = TextResource.CreateCompDescription,
                    BackgroundImageUrl = "https://static.teetimes.example/gn-compete-v1/images/createcompetition.png",
                    BackAction = () =>
                    {
                        RunOnUiThread(ViewManager.BackAction);
                    }
                },
                new CreateCompetitionHeaderListItem
                {
                    Title = TextResource.CreateCompTypeTitle
                }
            };

            // The type items are appended after the two header items. The final order is header,
            // section title, public, private.
            var typeList = await CompetitionTypeList();

            CreateCompetitionItemList.AddRange(typeList);

            RunOnUiThread(() =>
            {
                // The whole list is passed to the view manager in one call, not item by item.
                ViewManager.CompetitionTypeListResponse(CreateCompetitionItemList);
            });

            IsLoading = false;

        }

        protected virtual async Task<IList<CompetitionItemBase>> CompetitionTypeList()
        {
            // Subscription status is queried once per build. In the items below, it sets only the
            // public item's HasLanreDorSubscription and LanredorText.
            var hasLanreDorSubscription =
                await LanreDorSubscriptionService.AuthenticatedUserHasLanreDorSubscriptionAsync();
            var list = new List<CompetitionItemBase>
            {
                new CreateCompetitionTypeItem
                {
                    Visibility = CompetitionVisibility.Public,
                    Description = TextResource.CreateCompPublicDescription,
                    SelectTypeAction = () =>
                    {
                        // SelectTypeAction and Click do the same thing: they select with the
                        // item's fixed visibility.
                        SelectedCompetitionType(CompetitionVisibility.Public);
                    },
                    Click = () =>
                    {
                        SelectedCompetitionType(CompetitionVisibility.Public);
                    },
                    Clickable = true,
                    Enabled = true,
                    ShowLanreDorSection = false,
                    HasLanreDorSubscription = hasLanreDorSubscription,
                    LanredorText = hasLanreDorSubscription
                        ? "Member Exclusive"
                        : "Members Only",
                    Decoration = Compete.Base.Models.ViewItem.DecorationStyle.Detail
                },
                new CreateCompetitionTypeItem
                {
                    Visibility = CompetitionVisibility.Private,
                    Description = TextResource.CreateCompPrivateDescription,
                    SelectTypeAction = () =>
                    {
                        SelectedCompetitionType(CompetitionVisibility.Private);
                    },
                    Click = () =>
                    {
                        SelectedCompetitionType(CompetitionVisibility.Private);
                    },
                    Clickable = true,
                    Enabled = true,
                    ShowLanreDorSection = false,
                    Decoration = Compete.Base.Models.ViewItem.DecorationStyle.Detail
                }
            };
            return list;
        }

        /// <summary>
        /// With a subscription, this selects just like SelectedCompetitionType. Without one,
        /// choosing public shows an alert, and choosing private does nothing at all.
        /// </summary>
        protected virtual void SelectedCompetitionWithSubscriptionVerification(CompetitionVisibility competitionVisibility, bool hasSubscription)
        {
            if (hasSubscription)
            {
                SelectedCompetitionType(competitionVisibility);
            }
            else
            {
                if (competitionVisibility == CompetitionVisibility.Public)
                {
                    string url = "https://www.teetimes.example/" + "membership/lanredor";

                    RunOnUiThread(() =>
                    {
                        // The alert has two actions. Close only dismisses it, and Learn More opens
                        // the membership landing page at the URL built above.
                        var alert = new Alert.Builder()
                            .SetTitle("LANREDOR Exclusive")
                            .SetMessage("Only LANREDOR members have the ability to create public competitions. To learn more about LANREDOR membership tap learn more below.")
                            .AddAction("Close", AlertActionStyle.Cancel)
                            .AddAction("Learn More", AlertActionStyle.Default, e =>
                            {
                                ViewManager.ShowLanreDorLandingPage(url);
                            })
                            .Build();

                        PresentAlert(alert);
                    });
                }
            }
        }

        protected virtual void SelectedCompetitionType(CompetitionVisibility competitionVisibility)
        {
            // The visibility is stored on the shared setup service before navigating, so it is
            // already set when the location view opens.
            CompetitionSetupService.SelectedVisibility = competitionVisibility;
            RunOnUiThread(ViewManager.ShowCompetitionSelectLocationView);
        }
    }


}
