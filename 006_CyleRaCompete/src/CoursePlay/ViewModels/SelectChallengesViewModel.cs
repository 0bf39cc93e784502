/*
 * Drives the round-setup step where the player picks side-game challenges before starting a round.
 * Each time the view activates, a loading task fetches the player's profile once and rebuilds a
 * single Round group from fresh copies of the setup service's side-game templates. It then
 * re-marks the templates that already have a stored challenge by matching template variant ids.
 * Tapping an unselected template puts a CreateSideGameChallengeItem in the data container and
 * opens the create screen, whose save callback comes back here to add the challenge. Tapping a
 * selected template (after confirmation) or a selected challenge removes it, and the selected
 * configurations are written back to the setup service when setup state is saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.DataContainer.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Social.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Social.Media;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class SelectChallengesViewModel : RoundSetupFlowViewModel
    {
        protected ISelectChallengesViewManager ViewManager => BaseViewManager as ISelectChallengesViewManager;
        protected ISideGameChallengesService ChallengesService { get; }
        protected ICustomerProfileService ProfileService { get; }
        protected IBitmapPhotoRepository PhotoRepository { get; }
        protected IDataContainer DataContainer { get; }

        public CustomerBase SocialProfile { get; protected set; }
        public IList<SideGameChallengeGroup> ChallengeGroups { get; protected set; }
        public List<SideGameChallengeItem> SelectedChallengeItems { get; }
        /// <summary>
        /// True when the list is null or has no items.
        /// </summary>
        public bool SelectedChallengesEmpty => (SelectedChallengeItems?.Count ?? 0) < 1;

        public string PrimaryActionText => TextResource.StartRound;
        public bool PrimaryActionEnabled => CanStartRound;
        public bool PrimaryActionHidden => false;

        public SelectChallengesViewModel(ISelectChallengesViewManager viewManager,
                                         IRoundSetupService roundSetupService,
                                         IRoundScoringService roundScoringService,
                                         ISideGameChallengesService challengesService,
                                         ICustomerProfileService profileService,
                                         IBitmapPhotoRepository photoRepository,
                                         IDataContainer dataContainer) : base(viewManager, roundSetupService, roundScoringService)
        {
            ChallengesService = challengesService ?? throw new System.ArgumentNullException(nameof(challengesService));
            ProfileService = profileService ?? throw new System.ArgumentNullException(nameof(profileService));
            PhotoRepository = photoRepository ?? throw new System.ArgumentNullException(nameof(photoRepository));
            DataContainer = dataContainer ?? throw new System.ArgumentNullException(nameof(dataContainer));
            SelectedChallengeItems = new List<SideGameChallengeItem>();
        }

        /// <summary>
        /// Starting is allowed even with no challenges selected, so the primary action is always
        /// enabled. Setup has no continue path from this step.
        /// </summary>
        protected override bool CanStartRound => true;
        protected override bool CanContinueSetup => false;

        /// <summary>
        /// Copies only the configurations of the selected challenges into the setup service,
        /// replacing whatever list it held. Completes synchronously.
        /// </summary>
        protected override Task SaveRoundSetupState()
        {
            var challenges = SelectedChallengeItems?.Select(x => x.Data)?.ToList();
            RoundSetupService.SideGameChallenges = challenges;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reloads on every activation, so the lists always reflect the setup service's current
        /// templates and stored challenges.
        /// </summary>
        public override void ViewActivated()
        {
            base.ViewActivated();
            ReloadView();
        }

        public void PerformPrimaryAction()
        {
            StartRound();
        }
        
        protected void ReloadView()
        {
            async Task task()
            {
                await GetSocialProfile();

                // Each reload creates a new list and drops the old groups and their item
                // instances, so selection state has to be rebuilt by LoadSelectedItems below.
                ChallengeGroups = new List<SideGameChallengeGroup>();

                var challengeType = SideGameChallengeType.Round;
                // Items are copies made by GetSideGameItem, all unselected and each with its own
                // Click handler. Items is null when the setup service has no templates.
                var challengeGroup = new SideGameChallengeGroup
                {
                    ChallengeType = challengeType,
                    Title = challengeType.GetName(),
                    Description = challengeType.GetDescription(),
                    Items = RoundSetupService.SideGameTemplateItems?.Select(GetSideGameItem).ToList()
                };
                ChallengeGroups.Add(challengeGroup);

                // Must run after the group is added, because matching looks up items inside
                // ChallengeGroups.
                LoadSelectedItems();

                // Notify view about updated challenge list
                RunOnUiThread(ViewManager.RefreshChallengeGroups);
            }

            ExecuteLoadingTask(task, true);
        }

        protected async Task GetSocialProfile()
        {
            // Fetched once and cached. A null result is fetched again on the next reload.
            if (SocialProfile == null)
            {
                SocialProfile = await ProfileService.GetCustomerProfileAsync();
            }
        }

        protected void LoadSelectedItems()
        {
            var challenges = RoundSetupService.SideGameChallenges ?? new List<ChallengeConfigurationBase>();
            var sideGameItems = ChallengeGroups?.SelectMany(x => x.Items ?? new List<SideGameTemplateVariantItem>()).ToList() ?? new List<SideGameTemplateVariantItem>();

            // Keyed by template variant id, so when several stored configurations share an id only
            // the first is kept. For example, configurations for ids 7, 7 and 9 give two entries,
            // with 7 holding the first.
            var challengeItemMap = new Dictionary<int, SideGameChallengeItem>();
            foreach (var item in challenges)
            {
                var templateVariantId = item.SideGameTemplateVariantId;
                if (!challengeItemMap.ContainsKey(templateVariantId))
                {
                    challengeItemMap.Add(templateVariantId, new SideGameChallengeItem { Data = item });
                }
            }

            // Marks every listed template whose id has a configuration and links it to that entry.
            // If two templates share an id, the entry ends up linked to the later one.
            foreach (var item in sideGameItems)
            {
                var sideGameTemplateVariantId = item.TemplateVariantId;
                if (challengeItemMap.TryGetValue(sideGameTemplateVariantId, out var challengeItem))
                {
                    item.Selected = true;
                    challengeItem.SideGameItem = item;
                }
            }

            // Configurations with no matching listed template are dropped, so a stored challenge
            // for id 12 leaves the selection when no template 12 is listed. Because
            // SaveRoundSetupState reads this list, that configuration is also dropped from the
            // setup service on the next save.
            var challengeItemList = challengeItemMap?.Values?.Where(x => x.SideGameItem != null)?.ToList();
            SelectedChallengeItems.Clear();
            if (challengeItemList != null)
            {
                SelectedChallengeItems.AddRange(challengeItemList);
            }

            // Notify view about updated challenge list
            RunOnUiThread(ViewManager.RefreshSelectedChallengeItems);
        }

        /// <summary>
        /// Builds a clickable, unselected copy of a template, with its icon looked up by display
        /// name.
        /// </summary>
        protected SideGameTemplateVariantItem GetSideGameItem(SideGameTemplateVariantItem item)
        {
            var sideGameItem = new SideGameTemplateVariantItem
            {
                DisplayName = item.DisplayName,
                Data = item.Data,
                Clickable = true,
                Selected = false,
                IconUrl = SideGameExtensions.GetIconUrl(item.DisplayName)
            };
            // The handler captures the copy, not the source item, so clicks and later Selected
            // changes act on the instance shown in the list.
            sideGameItem.Click = () => OnSideGameClicked(sideGameItem);

            return sideGameItem;
        }

        protected SideGameChallengeItem GetSideGameChallengeItem(SideGameTemplateVariantItem sideGameItem, ChallengeConfigurationBase challengeConfiguration)
        {
            var challengeItem = new SideGameChallengeItem
            {
                Data = challengeConfiguration,
                SideGameItem = sideGameItem,
                Clickable = true
            };
            // Tapping a selected challenge removes it through OnSideGameChallengeClicked.
            challengeItem.Click = () => OnSideGameChallengeClicked(challengeItem);

            return challengeItem;
        }

        protected CreateSideGameChallengeItem GetCreateSideGameChallengeItem(SideGameTemplateVariantItem sideGameItem)
        {
            // The signed-in player's profile goes first when it has loaded, followed by every
            // guest golfer from all guest groups in order.
            var customerProfiles = new List<RecentSocialInteractionProfileEntryBase>();
            if (SocialProfile != null)
            {
                customerProfiles.Add(new RecentSocialInteractionCustomerProfileEntry { CustomerProfile = (CustomerProfileSummary)SocialProfile });
            }

            if (RoundSetupService.GuestGolfers != null)
            {
                customerProfiles.AddRange(RoundSetupService.GuestGolfers?.SelectMany(x => x.Golfers));
            }

            // Only customer-profile entries carry an avatar. For other entry types, a null avatar
            // URI is passed to the photo repository.
            var golferItems = customerProfiles?.Select(x => new CustomerProfileViewItem
            {
                Data = x,
                UserPhotoUrl = this.PhotoRepository.GetPhotoWebUrl((x as RecentSocialInteractionCustomerProfileEntry)?.CustomerProfile?.AvatarUri)
            });

            var item = new CreateSideGameChallengeItem
            {
                ChallengeType = SideGameChallengeType.Round,
                SideGameItem = sideGameItem,
                GolferItems = golferItems?.ToList()
            };
            // The create screen calls this back with the configuration it built, which adds the
            // challenge to this screen's selection.
            item.SaveChallenge = OnSaveSideGameChallenge;

            return item;
        }

        protected void OnSideGameClicked(SideGameTemplateVariantItem sideGameItem)
        {
            // A selected template asks for confirmation and is removed only on Yes. No does
            // nothing.
            if (sideGameItem.Selected)
            {
                var alert = new Alert.Builder()
                                     .SetMessage(TextResource.SetupRoundChallengeSectionRemoveMessage)
                                     .AddAction(TextResource.DialogActionYes, AlertActionStyle.Default, (a) =>
                                     {
                                         UnselectSideGameItem(sideGameItem);
                                     })
                                     .AddAction(TextResource.DialogActionNo, AlertActionStyle.Cancel, null)
                                     .Build();
                PresentAlert(alert);
            }
            else
            {
                // An unselected template hands a fresh create item to the create screen through
                // the data container, then opens that screen.
                var item = GetCreateSideGameChallengeItem(sideGameItem);
                DataContainer.Put(item, true);
                RunOnUiThread(ViewManager.ShowCreateChallengeDetail);
            }
        }

        protected void OnSideGameChallengeClicked(SideGameChallengeItem challengeItem)
        {
            var sideGameItem = challengeItem?.SideGameItem;
            if (sideGameItem != null)
            {
                // Removes without confirmation, unlike tapping the template itself.
                UnselectSideGameItem(sideGameItem);
            }
        }
        
        protected void UnselectSideGameItem(SideGameTemplateVariantItem sideGameItem)
        {
            sideGameItem.Selected = false;

            // Removes every selected challenge with this template variant id, not just one.
            SelectedChallengeItems.RemoveAll(x => x.TemplateVariantId == sideGameItem.TemplateVariantId);

            OnSideGameItemUpdated(sideGameItem);
        }

        protected void OnSaveSideGameChallenge(CreateSideGameChallengeItem createChallengeItem, ChallengeConfigurationBase challengeConfiguration)
        {
            // Expects the create item to carry its template, since Selected is set on it below.
            var sideGameItem = createChallengeItem?.SideGameItem;
            var challengeItem = GetSideGameChallengeItem(sideGameItem, challengeConfiguration);

            sideGameItem.Selected = true;

            // Adds without checking for an existing challenge of the same variant. Marking the
            // template selected means a further tap on it takes the remove path instead.
            SelectedChallengeItems.Add(challengeItem);

            OnSideGameItemUpdated(sideGameItem);
        }

        protected void OnSideGameItemUpdated(SideGameTemplateVariantItem sideGameItem)
        {
            // When the template isn't in any group, no refresh is issued, not even of the selected
            // list.
            var indexPath = GetSideGameItemPosition(sideGameItem);
            if (indexPath != null)
            {
                RunOnUiThread(() =>
                {
                    ViewManager.RefreshSideGameItem(sideGameItem, indexPath);
                    ViewManager.RefreshSelectedChallengeItems();
                });
            }
        }

        /// <summary>
        /// Returns the first selected challenge for the variant id, or null.
        /// </summary>
        protected SideGameChallengeItem GetSelectedSideGameChallengeItem(long sideGameTemplateVariantId)
        {
            return SelectedChallengeItems?.FirstOrDefault(x => x.TemplateVariantId == sideGameTemplateVariantId);
        }

        /// <summary>
        /// Scans sections and rows in order and returns the first match by template variant id as
        /// (row, section). Returns null when there are no groups or no match. For example, the
        /// third item of the only group gives row 2, section 0.
        /// </summary>
        protected IndexPath GetSideGameItemPosition(SideGameTemplateVariantItem sideGameItem)
        {
            if (ChallengeGroups == null)
            {
                return null;
            }

            for (int section = 0; section < ChallengeGroups.Count; section++)
            {
                var challengeGroup = ChallengeGroups[section];
                // Groups that report themselves empty are skipped.
                if (!challengeGroup.IsEmpty)
                {
                    for (int row = 0; row < challengeGroup.Items.Count; row++)
                    {
                        if (challengeGroup.Items[row]?.TemplateVariantId == sideGameItem?.TemplateVariantId)
                        {
                            return new IndexPath(row, section);
                        }
                    }
                }
            }

            return null;
        }
    }
}
