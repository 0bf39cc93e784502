/*
 * Lets a user change one golfer's tee marker for a round and move that golfer between an outing's
 * tee groups. On activation, the current marker is read from the golfer item and a list of tee
 * markers is built, filtered by gender, with a linked-handicap badge where it applies. Choosing a
 * different marker sets HasChanges, and the primary action then sends the marker to
 * RoundScoringService on a background task. Group changes start from ChangeGroupGroupClicked,
 * which shows a sheet that either moves the golfer or swaps them with a member of a full group.
 * After any group change, RefreshAndClose reloads the round and tee groups into the shared
 * RoundGame, caches it and closes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Features.HandicapLinking;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.GPA;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using Shared.Features.CoursePlay.ViewModels.RoundGolfers;
using CustomerGender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;
using MobileGender = CyleRa.Mobile.Models.Enumerations.Gender;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class RoundUpdateGolferViewModel : BaseViewModel
    {
        /// <summary>
        /// Guards SaveItemSelections against running twice at once; it is set before the background
        /// task starts and cleared when that task ends.
        /// </summary>
        private bool isLoading;

        #region Protected Properties

        /// <summary>
        /// Yields null if the base view manager does not implement this interface.
        /// </summary>
        protected IRoundUpdateGolferViewManager ViewManager => BaseViewManager as IRoundUpdateGolferViewManager;

        protected IRoundGameManager RoundGameManager { get; }
        protected IRoundScoringService RoundScoringService { get; }

        protected TeeMarker SelectedMarker { get; set; }

        /// <summary>
        /// Set only by OnTeeMarkerSelected and cleared after a successful save; it drives both
        /// PrimaryActionEnabled and the check in PerformPrimaryAction.
        /// </summary>
        protected bool HasChanges { get; set; }

        #endregion

        #region Public Properties

        //Title
        public string TitleText => ViewManager.GolferItem.NameText;

        //Tee Box Items
        public IList<ViewGroup> UpdateGolferItems { get; protected set; }

        //Primary Action
        public string PrimaryActionTitle => TextResource.ManageGolfersSaveChanges;
        public bool PrimaryActionEnabled => HasChanges;

        /// <summary>
        /// Resolved from the Locator on every access rather than stored.
        /// </summary>
        public IGolfOutingsService OutingsService => Locator.Get<IGolfOutingsService>();

        public GPAProvider HandicapProvider { get; set; }

        public bool LinkedHandicapEnabled { get; set; }

        /// <summary>
        /// Written by both LoadItemSelections and ReloadViewAsync, each with its own gender test.
        /// </summary>
        public TeeMarkerGender Gender = TeeMarkerGender.Men;

        /// <summary>
        /// Makes GetLinkedHandicapState fetch only once per instance unless forced.
        /// </summary>
        protected bool firstLoad = true;

        #endregion

        #region Constructors

        public RoundUpdateGolferViewModel(IRoundUpdateGolferViewManager viewManager, IRoundGameManager roundGameManager, IRoundScoringService roundScoringService) : base(viewManager)
        {
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            RoundScoringService = roundScoringService ?? throw new ArgumentNullException(nameof(roundScoringService));
        }

        #endregion

        #region Public Functions

        public override void ViewActivated()
        {
            base.ViewActivated();

            // Runs before the reload because BuildUpdateGolferItems marks the checked item from
            // SelectedMarker.
            LoadItemSelections();

            // Not awaited; ReloadViewAsync catches its own exceptions and passes them to
            // HandleError.
            ReloadViewAsync();
        }

        public void PerformPrimaryAction()
        {
            if (HasChanges)
            {
                SaveItemSelections();
            }
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// Recomputes the gender and handicap state, rebuilds UpdateGolferItems and asks the view
        /// to redraw on the UI thread.
        /// </summary>
        protected virtual async Task ReloadViewAsync()
        {
            try
            {
                // The property pattern is false for a null golfer item or round, so anything but
                // an explicit Female gives Men.
                var gender = ViewManager.GolferItem is { PlayerRound.PlayerGender: CustomerGender.Female } ? TeeMarkerGender.Women : TeeMarkerGender.Men;

                Gender = gender;

                // Awaited before building so the badge test sees the fetched provider and enabled
                // flag.
                await GetLinkedHandicapState();

                UpdateGolferItems = BuildUpdateGolferItems(ViewManager.GolferItem, SelectedMarker, OnTeeMarkerSelected, HandicapProvider, gender, LinkedHandicapEnabled);

                RunOnUiThread(ViewManager.UpdateUi);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        public ChangeGroupDto GetChangeGroupGroupData(GolfOutingRoundTeeGroup group, RoundGolferItem golfer, IList<GolfOutingRoundTeeGroup> groups)
        {
            // CurrentGroup is true when the golfer's PlayerRoundId is among the group's players; a
            // group with null Players gives false and the text "0 player(s)".
            return new ChangeGroupDto
            {
                CurrentGroup = group.Players?.Any(r => r.PlayerRoundId == golfer.PlayerRound.PlayerRoundId) == true,
                GroupName = group.TeeGroupName,
                NumberOfPlayersText = $"{group.Players?.Count ?? 0} player(s)"
            };
        }

        public GolfOutingRoundTeeGroup GetGroupWithIndex(IList<GolfOutingRoundTeeGroup> groups, int ix)
        {
            // Same as ix < groups.Count; for a list with one group and ix 1, it returns an unsaved
            // group named "Group Two", which UpdateGroup creates on the service later if its
            // TeeGroupId is 0.
            if (ix + 1 <= groups.Count)
            {
                return groups[ix];
            }
            else
            {
                return new GolfOutingRoundTeeGroup()
                {
                    TeeGroupName = "Group Two"
                };
            }
        }

        public void ChangeGroupGroupClicked(GolfOutingRoundTeeGroup group, RoundGolferItem golfer, IList<GolfOutingRoundTeeGroup> groups)
        {
            // Tapping the group the golfer is already in does nothing.
            if (group.Players?.Any(r => r.PlayerRoundId == golfer.PlayerRound.PlayerRoundId) == true)
            {
                return;
            }

            var builder = new Alert.Builder().SetStyle(AlertStyle.Sheet);

            // A MaxPlayerCount of 0 counts as unlimited. Otherwise there is room when the count
            // exceeds the player count, e.g. max 4 with 3 players. With null Players, the lifted
            // comparison is false, so only a max of 0 opens this branch.
            if (group.MaxPlayerCount > group.Players?.Count || group.MaxPlayerCount == 0)
            {
                // Picks the first group that is not the target; UpdateGroup uses it as the group
                // being left.
                var currentGroup = groups.FirstOrDefault(r => r != group);

                builder.SetTitle(TextResource.AreYouSureChangeGroup);
                builder.AddAction(TextResource.AreYouSureChangeGroupConfirm, AlertActionStyle.Default, a =>
                {
                    // The task is discarded, so RunGroupChangeAsync is what routes failures to
                    // HandleError.
                    _ = RunGroupChangeAsync(() => UpdateGroup(@group, golfer, currentGroup));
                });
            }
            else
            {
                builder.SetTitle(TextResource.ChangeGroupFull);

                // When the group is full, each member becomes a swap choice in the sheet.
                group.Players.ForEach(r =>
                {
                    // When the target is the first group in the list, its first player is not
                    // offered.
                    if (groups.IndexOf(group) == 0 && group.Players.IndexOf(r) <= 0)
                    {
                        return;
                    }
                    builder.AddAction(GetUserName(r), AlertActionStyle.Default, a =>
                    {
                        _ = RunGroupChangeAsync(() => SwapGroup(group, golfer, r));
                    });
                });
            }

            var alert = builder.AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel).Build();

            PresentAlert(alert);
        }

        /// <summary>
        /// Uses the outing player's own names if either one is present; otherwise it uses the
        /// customer profile names, which may give just a space.
        /// </summary>
        private string GetUserName(GolfOutingRoundPlayer golfer)
        {
            if (!string.IsNullOrWhiteSpace(golfer.GivenName) || !string.IsNullOrWhiteSpace(golfer.FamilyName))
            {
                return $"{golfer.GivenName} {golfer.FamilyName}";
            }

            return $"{golfer.PlayerCustomerProfile?.FirstName} {golfer.PlayerCustomerProfile?.LastName}";
        }

        private async Task RunGroupChangeAsync(Func<Task> change)
        {
            try
            {
                await change();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Moves the golfer into the target group, creating it first if needed. If the golfer was
        /// the last member of the group being left, that group is renamed and removed. The view is
        /// then refreshed and closed.
        /// </summary>
        private async Task UpdateGroup(GolfOutingRoundTeeGroup group, RoundGolferItem golfer, GolfOutingRoundTeeGroup currentGroup)
        {
            //assign to our new group
            if (golfer.PlayerRound.GolfOutingId != null)
            {
                // TeeGroupId 0 marks a group that does not yet exist on the service.
                if (group.TeeGroupId is 0)
                {
                    var groups = await OutingsService.GetTeeGroups(golfer.PlayerRound.GolfOutingId.Value, golfer.PlayerRound.GolfOutingInfo.GolfOutingRoundId);
                    // A round may hold at most two groups here; with two or more, the alert is
                    // shown and nothing changes.
                    if (groups.Count >= 2)
                    {
                        OutingsUtil.ShowNoMoreGroupsAvailableAlertAsync();
                        return;
                    }
                    else
                    {
                        // The new group uses the round of the first existing group, allows 4
                        // players and tees off at the current UTC time.
                        group = await OutingsService.CreateTeeGroup(golfer.PlayerRound.GolfOutingId.Value,
                            groups[0].GolfOutingRoundId, new CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting.CreateGolfOutingRoundTeeGroupRequest
                            {
                                TeeGroupName = group.TeeGroupName,
                                MaxPlayerCount = 4,
                                TeeOffTimeUtc = DateTime.UtcNow
                            });
                    }
                }

                await UpdateGroup(golfer.PlayerRound.GolfOutingId.Value, golfer.PlayerRound.GolfOutingInfo.GolfOutingRoundId,
                    golfer.PlayerRound.GolfOutingInfo.GolfOutingPlayerId, group.TeeGroupId);
            }

            //if we're remove the last golfer from the current group then remove it
            if (currentGroup.Players.Count == 1)
            {
                // E.g. "Group One" left at 12 minutes 34 seconds past the hour becomes "Group
                // OneDeleted12:34" before it is removed.
                var deleteGroupName = $"{currentGroup.TeeGroupName}Deleted{DateTime.UtcNow:mm:ss}";

                // Uses GolfOutingId.Value, so this step expects the golfer to belong to an outing.
                await OutingsService.UpdateTeeGroup(golfer.PlayerRound.GolfOutingId.Value, currentGroup.GolfOutingRoundId, currentGroup.TeeGroupId, new()
                {
                    TeeGroupName = deleteGroupName,
                    MaxPlayerCount = currentGroup.MaxPlayerCount,
                    TeeOffTimeUtc = currentGroup.TeeOffTimeUtc
                });

                await OutingsService.RemoveTeeGroup(golfer.PlayerRound.GolfOutingId.Value, currentGroup.GolfOutingRoundId, currentGroup.TeeGroupId);
            }

            await RefreshAndClose();
        }

        /// <summary>
        /// Fetches the round and its tee groups at the same time, writes both onto the shared
        /// RoundGame, updates the cached copy through RoundScoringService and then closes the view.
        /// </summary>
        private async Task RefreshAndClose()
        {
            var roundGame = RoundGameManager?.RoundGame;
            var roundId = roundGame.GolfOutingRound.GolfOutingRoundId;

            var roundTask = OutingsService.GetGolfOutingRound(roundGame.GolfOuting.GolfOutingId, roundId);
            var teeGroupsTask = OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundId);

            await Task.WhenAll(roundTask, teeGroupsTask);

            roundGame.GolfOutingRound = roundTask.Result;
            roundGame.TeeGroups = teeGroupsTask.Result;

            await RoundScoringService.UpdateCachedRoundGame(roundGame);

            ViewManager.CloseView();
        }

        /// <summary>
        /// Sends every assignment in one AssignPlayersToTeeGroup call: first the golfer to
        /// teeGroupId, then, when swapGroupId is positive, swapPlayerId to swapGroupId.
        /// </summary>
        private async Task UpdateGroup(int golfOutingId, int golfOutingRoundId, int golfOutingPlayerId, int teeGroupId, int swapGroupId = 0,
            int swapPlayerId = 0)
        {
            var request = new CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting.AssignPlayersToTeeGroupsRequest
            {
                Assignments = new List<CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting.AssignPlayersToTeeGroupsRequest.
                    PlayerTeeGroupAssignment>(1)
                {
                    new()
                    {
                        GolfOutingPlayerId = golfOutingPlayerId,
                        GolfOutingRoundTeeGroupId = teeGroupId
                    }
                }
            };

            // Zero, the default, means a plain move with no second player.
            if (swapGroupId > 0)
            {
                request.Assignments.Add(new()
                {
                    GolfOutingPlayerId = swapPlayerId,
                    GolfOutingRoundTeeGroupId = swapGroupId
                });
            }

            await OutingsService.AssignPlayersToTeeGroup(golfOutingId, golfOutingRoundId, request);
        }

        /// <summary>
        /// Swaps two players: the golfer goes to the target group and golferToSwap goes to the
        /// golfer's original group, e.g. golfer in group 10 and player P in group 20 give golfer→20
        /// and P→10. If the golfer has no outing, only the refresh runs.
        /// </summary>
        private async Task SwapGroup(GolfOutingRoundTeeGroup group, RoundGolferItem golfer, GolfOutingRoundPlayer golferToSwap)
        {
            if (golfer.PlayerRound.GolfOutingId != null)
            {
                // Read before the request is sent, while it still holds the golfer's current
                // group.
                var originalTeeGroup = golfer.PlayerRound.GolfOutingInfo.GolfOutingRoundTeeGroupId.Value;

                await UpdateGroup(golfer.PlayerRound.GolfOutingId.Value, golfer.PlayerRound.GolfOutingInfo.GolfOutingRoundId,
                    golfer.PlayerRound.GolfOutingInfo.GolfOutingPlayerId, group.TeeGroupId, originalTeeGroup, golferToSwap.GolfOutingPlayerId);
            }

            await RefreshAndClose();
        }

        protected async Task GetLinkedHandicapState(bool forceFetch = false)
        {
            // Skips the lookups after the first load unless forceFetch is true.
            if (!forceFetch && !firstLoad) return;

            var enabledTask = LinkedHandicapUtil.IsLinkedHandicapEnabled();

            var providerTask = LinkedHandicapUtil.GetFirstEnabledProviderAsync();

            // Both lookups run at the same time; a failure in either one surfaces here to the
            // caller.
            await Task.WhenAll(enabledTask, providerTask);

            //get first linked enabled provider that's enabled for outing and user
            LinkedHandicapEnabled = enabledTask.Result;
            HandicapProvider = providerTask.Result;

            firstLoad = false;
        }

        protected virtual void LoadItemSelections()
        {
            var golferItem = ViewManager.GolferItem;
            var playerRound = golferItem?.PlayerRound;
            var teeMarkers = golferItem?.GolfCourse?.TeeMarkers;

            // Any gender other than Male, including none, maps to Women here.
            Gender = playerRound.PlayerGender == CustomerGender.Male ? TeeMarkerGender.Men : TeeMarkerGender.Women;
            // Finds the course marker whose CompareTo accepts the round's marker name; with no
            // match, SelectedMarker is null and no item is checked.
            SelectedMarker = teeMarkers?.FirstOrDefault(x => x.CompareTo(playerRound?.MarkerName));
        }

        protected void SaveItemSelections()
        {
            if (isLoading)
            {
                return;
            }

            isLoading = true;

            // Runs on a background task, so closing the view has to go through RunOnUiThread.
            Task.Run(async () =>
            {
                try
                {
                    IsBusy(true);

                    var roundGame = RoundGameManager.RoundGame;
                    var playerRound = ViewManager.GolferItem?.PlayerRound;

                    // Build new update request based on whats changed
                    var request = playerRound?.CreateUpdateRoundRequest();
                    request.TeeMarker = SelectedMarker?.Name; // when nil does not clear

                    // Submit update to service
                    await RoundScoringService.UpdatePlayerRound(new UpdatePlayerRound
                    {
                        PlayerRoundId = playerRound?.PlayerRoundId ?? 0,
                        CompetitionId = roundGame?.Competition?.CompetitionId,
                        Request = request
                    });

                    // Cleared only after the update succeeds, so a failed save leaves the primary
                    // action enabled.
                    HasChanges = false;

                    RunOnUiThread(ViewManager.CloseView);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }

                // Placed after the catch so the busy state and isLoading reset on both success and
                // failure.
                IsBusy(false);

                isLoading = false;
            });
        }

        #endregion

        #region Public Static Functions

        /// <summary>
        /// Builds one group, titled with the selected-tee text, from the golfer's course markers; a
        /// missing golfer, course or marker list gives an empty group.
        /// </summary>
        public static IList<ViewGroup> BuildUpdateGolferItems(RoundGolferItem golferItem, TeeMarker selectedMarker, Action<TeeMarker> onMarkerSelected,
            GPAProvider handicapProvider = null, TeeMarkerGender? gender = null, bool linkedHandicapEnabled = false)
        {
            var tabItems = new List<ViewGroup>();
            var group = new ViewGroup
            {
                Title = TextResource.SelectedTee
            };

            // Add Selected Tee Box to View Manager
            foreach (var teeMarker in golferItem?.GolfCourse?.TeeMarkers ?? new List<TeeMarker>())
            {
                // Decides the checked decoration by comparing with the selected marker.
                var isChecked = teeMarker == selectedMarker;

                var marker = ViewItemFactory.CreateForList<RoundTeeMarkerItem, TeeMarker>(teeMarker);

                // A null gender maps to Female, as does any value other than Men.
                marker.Gender = gender == TeeMarkerGender.Men ? MobileGender.Male : MobileGender.Female;
                marker.Click = () => onMarkerSelected(teeMarker);
                marker.SetCheckedDecoration(isChecked);

                // The badge needs a provider, a gender and the enabled flag, plus a marker that
                // lists a provider with the same name and has a rating for that gender.
                if (handicapProvider != null && gender != null && linkedHandicapEnabled)
                {
                    if (teeMarker?.GPAProviders?.Any(x => x?.ProviderName?.Equals(handicapProvider?.Name ?? string.Empty) == true) == true)
                    {
                        // Because gender is not null here, a null rating never matches.
                        if (teeMarker.Ratings.Any(x => (x == null ? gender == null : x.Gender == gender)))
                        {
                            marker.ShouldShowLinkedHandicapBadge = true;
                        }
                    }
                }

                // With a gender, markers with no rating for it are left out. E.g. for Women, a
                // marker rated only for Men is not listed. Without a gender, every marker is
                // listed.
                if (gender != null)
                {
                    if (teeMarker.Ratings.Any(x => (x == null ? gender == null : x.Gender == gender)))
                    {
                        group.AddItem(marker);
                    }
                }
                else
                {
                    group.AddItem(marker);
                }
            }

            // Append to View Groups
            tabItems.Add(group);

            // Return View Groups
            return tabItems;
        }

        /// <summary>
        /// Selecting the checked marker again does nothing. A new choice enables the primary action
        /// and rebuilds the list so the check moves; the reload is not awaited.
        /// </summary>
        protected void OnTeeMarkerSelected(TeeMarker teeMarker)
        {
            if (teeMarker != SelectedMarker)
            {
                SelectedMarker = teeMarker;
                HasChanges = true;

                ReloadViewAsync();
            }
        }

        #endregion
    }
}
