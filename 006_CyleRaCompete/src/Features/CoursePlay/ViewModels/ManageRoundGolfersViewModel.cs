/*
 * Builds the screen for managing the golfers in the current round and carries out the additions,
 * removals and group changes made from it. ReloadData reads the round game, tee groups and player
 * rounds, groups the players by tee group id, and hands a list of group, add, share and side-game
 * items to the view manager. SetGolfers and SetGolfersAsync compare the requested profiles for a
 * group with those stored by the last load, then call AddGolfersAsync and RemoveGolferAsync. Those
 * call the outings service, fetch the outing, outing round and tee groups again, update the cached
 * round game and reload the screen. The group dictionaries, captain and current-user entries and
 * group ids are filled by ReloadData, so every edit path depends on a completed load. Guests are
 * matched to outing players by contact id, email and names, because they have no customer id.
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
using CyleRa.Compete.Features.Social.Util;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Providers;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Services.GraphApi.Models;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Handicap;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.OffPlatformContact;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Social.Media;
using Shared.Services.GraphApi.Refit.Scoring;

namespace CyleRa.Compete.Features.CoursePlay.ViewModels;

public class ManageRoundGolfersViewModel : BaseViewModel
{
    /// <summary>
    /// Used three ways: a group shows an add slot only while it holds fewer golfers than this, it
    /// caps how many golfers can be picked for a group that is not the user's own, and it is the
    /// MaxPlayerCount of each tee group created in CreateTeeGroupRequestAsync.
    /// </summary>
    public const int MAX_GROUP_SIZE = 4;
    public const int OutingPlayersInitPage = 1;
    public const int OutingPlayersRecordsPerPage = 100;

    /// <summary>
    /// These services come from Locator on every access through expression-bodied properties, so no
    /// instance is stored on the view model.
    /// </summary>
    public IRoundGameManager RoundGameManager => Locator.Get<IRoundGameManager>();

    protected IPlayerRoundsService PlayerRoundsService => Locator.Get<IPlayerRoundsService>();

    public IRoundScoringService RoundScoringService => Locator.Get<IRoundScoringService>();
    public IBitmapPhotoRepository PhotoRepository => Locator.Get<IBitmapPhotoRepository>();
    public ICustomerProfileService ProfileService => Locator.Get<ICustomerProfileService>();
    public IGolfCoursesService CoursesService => Locator.Get<IGolfCoursesService>();

    public IGolfOutingsService OutingsService => Locator.Get<IGolfOutingsService>();

    public IManageRoundGolfersViewManager ViewManager { get; set; }

    public CustomerProfileDetail CurrentUserSocialProfile { get; set; }

    public bool ShowLoadingSpinner { get; set; }
    /// <summary>
    /// Evaluates to false whenever the round game or its player round is missing, so a round that
    /// has not loaded yet is treated as one where the user is not captain.
    /// </summary>
    public bool IsUserRoundCaptain => RoundGameManager.RoundGame?.PlayerRound?.IsCaptain() ?? false;
    public bool IsGroupScoringRound => RoundGameManager.RoundGame?.IsGroupScoringRound ?? false;
    protected RecentSocialInteractionProfileEntryBase CaptainProfileEntry { get; set; }
    protected RecentSocialInteractionProfileEntryBase CurrentUserProfileEntry { get; set; }
    /// <summary>
    /// Both group ids are set by ReloadData. SetGolfers compares them with the target group to
    /// decide whether the captain or current-user entry must be put back into the submitted list.
    /// </summary>
    protected int? CaptainGroupId { get; set; }
    protected int? CurrentUserGroupId { get; set; }
    /// <summary>
    /// Keys are tee group ids, with 0 standing for players who have no tee group. GetBlockedGolfers
    /// reads this dictionary, and so does the add-group title, which uses its count.
    /// </summary>
    public Dictionary<int?, List<PlayerRoundDetail>> PlayerRoundsByGroupId { get; set; }
    public Dictionary<int?, List<RecentSocialInteractionProfileEntryBase>> ProfilesByGroupId { get; set; }
    /// <summary>
    /// Overwritten with the number of player rounds on each ReloadData.
    /// </summary>
    public int PlayerCount { get; set; } = 1;

    public ManageRoundGolfersViewModel(IManageRoundGolfersViewManager viewManager) :
        base(viewManager)
    {
        ViewManager = viewManager;
    }

    /// <summary>
    /// The user's own profile has to be loaded before the first ReloadData, because the add-golfer
    /// click handler reads CurrentUserSocialProfile.CustomerId to keep the user out of the preset
    /// list.
    /// </summary>
    public virtual async Task Initialize()
    {
        CurrentUserSocialProfile = await ProfileService.GetCustomerProfileAsync();
        await ReloadData();
    }

    /// <summary>
    /// Does the whole rebuild inside one try block. Any exception is written to the console and
    /// swallowed, so IsBusy(false) at the end still runs and the spinner is cleared even when the
    /// load fails.
    /// </summary>
    public virtual async Task ReloadData(bool forceUpdate = false)
    {
        IsBusy(true);
        try
        {
            // forceUpdate is passed to the scoring service and to the final UpdateUi, so a forced
            // reload both refetches the round game and forces the view to refresh.
            RoundGame roundGame = await RoundScoringService.GetRoundGame(forceUpdate);
            //Set the roundGame.TeeGroup
            //Check to see if any tee group has 0 players, remove/update the group if it does have 0 users
            roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
            // Empty tee groups are cleaned up only when the round has more than one group, so a
            // single group with no players is kept.
            if (roundGame.TeeGroups.Count > 1)
            {
                // foreach evaluates roundGame.TeeGroups once, so reassigning the property inside
                // the loop does not change the list being walked. Any further empty groups are
                // still taken from the list fetched before the loop.
                foreach (var teeGroup in roundGame.TeeGroups)
                {
                    if (teeGroup.Players.Count == 0)
                    {
                        // The group is renamed before removal. For example, a group named "G"
                        // handled at 14:07:32 UTC becomes "GDeleted07:32", using the minutes and
                        // seconds.
                        string name = $"{teeGroup.TeeGroupName}Deleted{DateTime.UtcNow:mm:ss}";

                        await OutingsService.UpdateTeeGroup(roundGame.GolfOuting.GolfOutingId, teeGroup.GolfOutingRoundId, teeGroup.TeeGroupId,
                            new UpdateTeeGroupRequest
                            {
                                TeeGroupName = name,
                                MaxPlayerCount = teeGroup.MaxPlayerCount,
                                TeeOffTimeUtc = teeGroup.TeeOffTimeUtc
                            });

                        await OutingsService.RemoveTeeGroup(roundGame.GolfOuting.GolfOutingId, teeGroup.GolfOutingRoundId, teeGroup.TeeGroupId);

                        // Update the teeGroups with the new list of teegroups
                        roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
                    }
                }
            }

            IList<PlayerRoundDetail> playerRounds = roundGame.GolfOutingRound.PlayerRounds;

            // Counts every player round in the outing round, across all groups.
            PlayerCount = playerRounds.Count;

            // set null (unassigned) `GolfOutingRoundTeeGroupId`s to 0
            foreach (PlayerRoundDetail player in playerRounds)
            {
                // Setting null to 0 puts unassigned players under key 0. Key 0 is also the group
                // id used by the "Add another group" click and by GetBlockedGolfers(0).
                if (!player.GolfOutingInfo.GolfOutingRoundTeeGroupId.HasValue)
                {
                    player.GolfOutingInfo.GolfOutingRoundTeeGroupId = 0;
                }
            }

            IEnumerable<IGrouping<int?, PlayerRoundDetail>> playersByGroup = playerRounds.GroupBy(x => x.GolfOutingInfo.GolfOutingRoundTeeGroupId);
            // With no player rounds there are no groupings, and PlayerRoundsByGroupId keeps
            // whatever the previous load stored.
            if (playersByGroup is { } && playersByGroup.Count() > 0)
            {
                PlayerRoundsByGroupId = playersByGroup.ToDictionary(key => key.Key,
                    value => value.ToList());
            }

            // A new dictionary is built on every load, so a list taken from the old one by
            // SetGolfersAsync stays as it was.
            ProfilesByGroupId = new Dictionary<int?, List<RecentSocialInteractionProfileEntryBase>>();
            var groupViewItemList = new List<ViewItem>();

            // This is the tee group id of the player round whose customer id equals that of the
            // round game's own player round. It is null when no player round matches.
            CurrentUserGroupId = playerRounds.FirstOrDefault(player => player.PlayerCustomerId.Equals(RoundGameManager.RoundGame?.PlayerRound.PlayerCustomerId))?.GolfOutingInfo.GolfOutingRoundTeeGroupId;

            foreach (var group in PlayerRoundsByGroupId)
            {
                var groupPlayers = group.Value.ToList();
                var groupItem = new SetupManageGolfersItem();
                // Uses the name of the tee group whose id equals the key. Key 0, or an id with no
                // tee group, gives a null title, which is replaced further down.
                groupItem.Title = roundGame.TeeGroups?.
                        Where(x => x.TeeGroupId == group.Key)
                        .FirstOrDefault()
                        ?.TeeGroupName;
                // The owner group is the group that holds the round game's own player round, that
                // is, the user's group.
                var ownerGroup = group.Key == RoundGameManager.RoundGame.PlayerRound.GolfOutingInfo.GolfOutingRoundTeeGroupId;
                groupItem.GolferItems = new List<ViewItem>();

                var groupPlayerProfiles = new List<RecentSocialInteractionProfileEntryBase>();

                // Golfers in the current user's group are built with isPartOfDefaultsGroup set,
                // which makes their rows clickable in GetGolferItem.
                var isPartOfDefaultsGroup = CurrentUserGroupId.Equals(group.Key);

                foreach (PlayerRoundDetail playerRound in groupPlayers)
                {
                    if (ownerGroup)
                    {
                        // CaptainGroupId therefore receives the key of the user's own group, set
                        // once for each player in it. It stays unchanged from the previous load
                        // when no group matches.
                        CaptainGroupId = group.Key;
                    }

                    var isDefaultPlayer = playerRound.PlayerCustomerId.Equals(RoundGameManager.RoundGame?.PlayerRound.PlayerCustomerId);
                    var golferItem = await GetGolferItem(playerRound, isPartOfDefaultsGroup);
                    // The captain's entry and the current user's entry are kept for SetGolfers,
                    // and neither row can be removed from this screen, whatever GetGolferItem
                    // computed.
                    if (golferItem.IsCaptain)
                    {
                        CaptainProfileEntry = golferItem.Data;
                        golferItem.CanRemove = false;
                    }
                    if (isDefaultPlayer)
                    {
                        CurrentUserProfileEntry = golferItem.Data;
                        golferItem.CanRemove = false;
                    }
                    groupPlayerProfiles.Add(golferItem.Data);
                    groupItem.GolferItems.Add(golferItem);
                }

                // Keys come from GroupBy and are therefore unique, so Add cannot hit a duplicate
                // within a single load.
                ProfilesByGroupId.Add(group.Key, groupPlayerProfiles);

                // OrderByDescending on a bool puts true first, so the captain moves to the top.
                // The sort is stable, so the other golfers keep their order.
                groupItem.GolferItems = groupItem.GolferItems.OrderByDescending(x =>
                {
                    if (x is SetupGolferItem golferItem)
                    {
                        return golferItem.IsCaptain;
                    }

                    return false;
                }).ToList();

                // Example: a group of 3 golfers gets an add slot. For the owner group it allows up
                // to 3 picks; for any other group, up to MAX_GROUP_SIZE.
                if (groupItem.GolferItems.Count < MAX_GROUP_SIZE)
                {
                    string title = groupItem.Title;
                    // The owner group allows 3 picks because the presets leave out the current
                    // user, and SetGolfers puts the current user's entry back into that group's
                    // list.
                    int maxSelectionCount = ownerGroup ? 3 : MAX_GROUP_SIZE;
                    // Inserted at index 0, so the add slot appears above the captain-first list of
                    // golfers.
                    groupItem.GolferItems.Insert(0, new SetupAddGolferItem
                    {
                        Clickable = true,
                        Click = () =>
                        {
                            // The presets are the group's existing profiles minus the current
                            // user's customer profile. Guest entries are always included.
                            var presets = new List<RecentSocialInteractionProfileEntryBase>();
                            foreach (var profile in groupPlayerProfiles)
                            {
                                if (profile is RecentSocialInteractionCustomerProfileEntry customerProfile)
                                {
                                    if (customerProfile.CustomerProfile.CustomerId != CurrentUserSocialProfile.CustomerId)
                                    {
                                        presets.Add(profile);
                                    }
                                }
                                else
                                {
                                    presets.Add(profile);
                                }
                            }

                            RunOnUiThread(() =>
                            {
                                // The blocked list holds everyone in the other groups, which keeps
                                // a golfer from being picked into two groups. A null key is passed
                                // as group 0.
                                ViewManager.ShowAddGolferView(presets, GetBlockedGolfers(group.Key ?? 0), group.Key ?? 0, title,
                                    maxSelectionCount, ownerGroup ? null : "Golfers in this group must score on their own device(s)");
                            });
                        }
                    });
                }

                // The owner group always shows the "my group" text. Other groups show the tee
                // group name, or a generated name based on how many groups were built before them;
                // for example, the third unnamed group gets GetGroupNameById(2).
                groupItem.Title = ownerGroup
                    ? TextResource.ScorecardMyGroupName
                    : string.IsNullOrWhiteSpace(groupItem.Title)
                        ? PlayersGroupExtensions.GetGroupNameById(groupViewItemList.Count)
                        : groupItem.Title;

                groupViewItemList.Add(groupItem);
            }

            // With exactly one group, its title and description are replaced by the add-golfers
            // header, or by empty strings when the view hides headers. This overrides the
            // owner-group name set above.
            if (groupViewItemList.Count == 1)
            {
                //should only hit this once, but need to make sure it's only groups that were created internally
                if (groupViewItemList[0] is SetupManageGolfersItem)
                {
                    ((SetupManageGolfersItem)groupViewItemList[0]).Title = ViewManager.HideHeaders ? string.Empty : "Add Golfers";
                    ((SetupManageGolfersItem)groupViewItemList[0]).Description = ViewManager.HideHeaders ? string.Empty : "Games & Challenges are available for 2+ players.";
                }
            }

            // Sorting happens after the single-group header is set and before the add-group, share
            // and side-game items are appended, so those three items always come last.
            groupViewItemList = OrderGroups(groupViewItemList);

            // The "Add another group" item appears only when one group exists. It targets group id
            // 0, which leads CreateTeeGroupRequestAsync to create a new tee group when no existing
            // group has id 0.
            if (groupViewItemList.Count == 1)
            {
                var viewItem = ViewItemFactory.Create<AddGolfersGroupItem>();
                viewItem.Title = "Add another group";
                viewItem.Description = "(Optional)";
                viewItem.Click = () =>
                {
                    RunOnUiThread(() =>
                    {
                        // The suggested name comes from the number of groups loaded. For example,
                        // one existing group gives GetGroupNameById(1), with no presets and the
                        // full group size allowed.
                        ViewManager.ShowAddGolferView(null, GetBlockedGolfers(0), 0, PlayersGroupExtensions.GetGroupNameById(PlayerRoundsByGroupId.Count), MAX_GROUP_SIZE,
                                "Golfers in this group must score on their own device(s)");
                    });
                };
                viewItem.Clickable = true;
                groupViewItemList.Add(viewItem);
            }

            var shareViewItem = ViewItemFactory.Create<ShareRoundItem>();
            shareViewItem.Title = TextResource.ShareRound;
            shareViewItem.Description = "Invite your friends to join this round";
            shareViewItem.Click = () =>
            {
                RunOnUiThread(() =>
                {
                    ViewManager.ShowShareRoundView();
                });
            };
            shareViewItem.Clickable = true;

            groupViewItemList.Add(shareViewItem);

            var viewItemSideGames = ViewItemFactory.Create<SideGameItem>();
            viewItemSideGames.Title = TextResource.AddGamesAndWagers;
            viewItemSideGames.Click = () =>
            {
                RunOnUiThread(() =>
                {
                    ViewManager.ShowSideGameView();
                });
            };
            viewItemSideGames.Clickable = true;
            groupViewItemList.Add(viewItemSideGames);

            // The finished list is passed to the view on the UI thread, because ReloadData
            // continues after awaits that may not resume there.
            RunOnUiThread(() =>
            {
                ViewManager.UpdateUi(groupViewItemList, forceUpdate);
            });
        }
        catch (Exception e)
        {
            Console.WriteLine("Exception in ManageRoundGolfersViewModel " + e.Message + "\n" + e.StackTrace);
        }

        IsBusy(false);
    }

    /// <summary>
    /// Stores the flag and forwards it to the view. The repeat inside the if block runs only when
    /// the view's IsBusy call has changed ShowLoadingSpinner in the meantime.
    /// </summary>
    public virtual void IsBusy(bool showSpinner)
    {
        ShowLoadingSpinner = showSpinner;
        ViewManager.IsBusy(showSpinner);

        if (ShowLoadingSpinner != showSpinner)
        {
            ShowLoadingSpinner = showSpinner;
            ViewManager.IsBusy(showSpinner);
        }
    }

    protected virtual CustomerProfileSummary GetProfileSummaryFromPlayerRound(PlayerRoundDetail playerRound)
    {
        // Starts from the first customer profile whose id equals the round's player customer id.
        // Names and handicap are then overwritten with the values recorded on the player round.
        var newCustomerProfile = CustomerUtil.ToCustomerProfileSummary(playerRound.CustomerProfiles.FirstOrDefault(x => x.CustomerId == playerRound.PlayerCustomerId));
        newCustomerProfile.FirstName = playerRound.FirstName;
        newCustomerProfile.LastName = playerRound.LastName;
        newCustomerProfile.PrimaryHandicap = new CustomerHandicap();
        newCustomerProfile.PrimaryHandicap.HandicapValue = playerRound.PlayerRawHandicap;
        return newCustomerProfile;
    }

    /// <summary>
    /// Returns every player in groups other than groupId, guests included, each wrapped as a
    /// customer entry. An int? key is compared with a long, so a null key never equals groupId.
    /// </summary>
    protected virtual IList<RecentSocialInteractionProfileEntryBase> GetBlockedGolfers(long groupId)
    {
        return PlayerRoundsByGroupId.Where(x => x.Key != groupId).SelectMany(x => x.Value).Select(playerRound =>
        {
            var newCustomerProfile = GetProfileSummaryFromPlayerRound(playerRound);

            return new RecentSocialInteractionCustomerProfileEntry
            {
                CustomerProfile = newCustomerProfile
            };
        }).ToList<RecentSocialInteractionProfileEntryBase>();
    }

    protected virtual List<ViewItem> OrderGroups(List<ViewItem> groupViewItemList)
    {
        // Puts first any group whose items are all captain golfer items. All is true for an empty
        // list, so a group with no items is also put first. The sort is stable, so other groups
        // keep their order.
        groupViewItemList = groupViewItemList
            .OrderByDescending(viewItem => viewItem is SetupManageGolfersItem setupManageGolfersItem &&
                                           setupManageGolfersItem.GolferItems.All(golferViewItem =>
                                               golferViewItem is SetupGolferItem golferItem && golferItem.IsCaptain))
            .ToList();
        return groupViewItemList;
    }

    /// <summary>
    /// Synchronous entry point for the add-golfer view. A null list is reported and ignored.
    /// Otherwise the call returns before the server work finishes, because the work is started and
    /// not awaited.
    /// </summary>
    public virtual void SetGolfers(long groupId, IList<RecentSocialInteractionProfileEntryBase> profiles)
    {
        if (profiles == null)
        {
            const string methodName = nameof(SetGolfers);
            var exception = new Exception();
            var message = $"{methodName}: Profiles is null for Group Id: {groupId} for Round Id: {RoundGameManager?.RoundGame?.GolfOutingRound?.GolfOutingRoundId}.";
            ReportingUtil.ReportException(exception, message);
            return;
        }

        // add captain entry to capatain's group if captain is to be added
        if (groupId == CaptainGroupId && CaptainProfileEntry != null && !profiles.Contains(CaptainProfileEntry))
        {
            profiles.Add(CaptainProfileEntry);
        }

        if (groupId == CurrentUserGroupId && CurrentUserProfileEntry != null && !profiles.Contains(CurrentUserProfileEntry))
        {
            profiles.Add(CurrentUserProfileEntry);
        }

        // add submitted profiles
        _ = SetGolfersSafeAsync(groupId, profiles);
    }

    /// <summary>
    /// Wraps SetGolfersAsync so that any failure is reported, the spinner is cleared and an alert
    /// is shown on the UI thread. Without it, an exception in the discarded task would go
    /// unobserved.
    /// </summary>
    private async Task SetGolfersSafeAsync(long groupId, IList<RecentSocialInteractionProfileEntryBase> profiles)
    {
        try
        {
            await SetGolfersAsync(groupId, profiles);
        }
        catch (Exception e)
        {
            ReportingUtil.ReportException(e, $"{nameof(SetGolfers)}: Failed to set golfers for Group Id: {groupId}.");
            IsBusy(false);
            RunOnUiThread(() =>
            {
                PresentAlert(new Alert.Builder()
                    .SetTitle("Unable to update golfers. Please try again.")
                    .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel)
                    .Build());
            });
        }
    }

    /// <summary>
    /// Works out the change for one group from the profiles stored by the last ReloadData. It adds
    /// the new ones, removes the missing ones, then starts a check that reports any additions that
    /// did not appear.
    /// </summary>
    public virtual async Task SetGolfersAsync(long groupId, IList<RecentSocialInteractionProfileEntryBase> profiles)
    {
        IsBusy(true);
        List<RecentSocialInteractionProfileEntryBase> currentGroupProfiles = null;
        // The dictionary is keyed by int?, so the long group id is cast to int for the lookup.
        ProfilesByGroupId?.TryGetValue((int)groupId, out currentGroupProfiles);
        // An unknown group id, such as 0 for a new group, gets an empty list, so every submitted
        // profile counts as an addition.
        if (currentGroupProfiles == null)
        {
            Console.WriteLine($"Creating new Group ID = {groupId}");
            currentGroupProfiles = new List<RecentSocialInteractionProfileEntryBase>();
            ProfilesByGroupId?.Add((int)groupId, currentGroupProfiles);
        }

        // add golfers to round
        var profilesToAdd = new List<RecentSocialInteractionProfileEntryBase>();

        foreach (RecentSocialInteractionProfileEntryBase profile in profiles)
        {
            // Profiles already in the group are skipped, and the captain entry is never added
            // again. Null entries are only logged.
            if (!currentGroupProfiles.Contains(profile))
            {
                if (profile is null)
                {
                    Console.WriteLine("Profile is null in SetGolfersAsync somehow");
                }
                else if (!profile.Equals(CaptainProfileEntry))
                {
                    profilesToAdd.Add(profile);
                }
            }
        }
            
        // Additions run before removals. AddGolfersAsync ends by reloading, which replaces
        // ProfilesByGroupId, but currentGroupProfiles still refers to the list taken before the
        // add, so the removal loop walks the group as it was.
        await AddGolfersAsync(groupId, profilesToAdd);

        // remove golfers from round
        foreach (RecentSocialInteractionProfileEntryBase profile in currentGroupProfiles)
        {
            // Each profile that was in the group but is missing from the request is removed one at
            // a time. Every removal refreshes the round and reloads the screen.
            if (!profiles.Contains(profile))
            {

                await RemoveGolferAsync(profile);
            }
        }

        IsBusy(false);
        AnalyticsFactory.ReportCasualAddGolfers();
        // Started without awaiting, after the round game has been refreshed by the add and remove
        // calls, so the check reads the updated player rounds.
        _ = ReportSetGolferErrorAsync(groupId, profiles);
    }

    /// <summary>
    /// Checks each requested profile against the current player rounds and reports those not found.
    /// Guests are matched by first and last name, customers by customer id. Nothing is thrown and
    /// nothing is retried.
    /// </summary>
    public async Task ReportSetGolferErrorAsync(long groupId, IList<RecentSocialInteractionProfileEntryBase> profiles)
    {
        const string methodName = nameof(ReportSetGolferErrorAsync);
        var round = RoundGameManager?.RoundGame?.GolfOutingRound;
        if (round == null)
        {
            ReportingUtil.ReportException(new Exception(), $"{methodName}: Round is null.");
            return;
        }

        // A request for group 0 ends up in a newly created tee group with a different id, so group
        // 0 is checked against every player round instead of a single group.
        var roundPlayerRounds = groupId == 0
            ? round.PlayerRounds
            : round.PlayerRounds.Where(x => x.GolfOutingInfo?.GolfOutingRoundTeeGroupId == groupId).ToList();

        foreach (var profile in profiles)
        {
            if (profile is RecentSocialInteractionOffPlatformContactProfileEntry guestProfile)
            {
                var foundPlayerRound = roundPlayerRounds.FirstOrDefault(x =>
                    x.FirstName == guestProfile.OffPlatformContact?.FirstName &&
                    x.LastName == guestProfile.OffPlatformContact?.LastName);

                if (foundPlayerRound == null)
                {
                    var exception = new Exception();
                    var message = $"Failed to add guest with Name: {guestProfile.OffPlatformContact?.FirstName} {guestProfile.OffPlatformContact?.LastName} to Outing Round: {round.GolfOutingRoundId}.";
                    ReportingUtil.ReportException(exception, message);
                }
            }
            else if (profile is RecentSocialInteractionCustomerProfileEntry customer)
            {
                var foundPlayerRound = roundPlayerRounds.FirstOrDefault(x =>
                    x.PlayerCustomerId.Equals(customer.CustomerProfile?.CustomerId));

                if (foundPlayerRound == null)
                {
                    var exception = new Exception();
                    var message = $"Failed to add player with Customer ID: {customer.CustomerProfile?.CustomerId} to Outing Round: {round.GolfOutingRoundId}.";
                    ReportingUtil.ReportException(exception, message);
                }
            }
        }
    }

    #region Events

    /// <summary>
    /// Builds the action sheet for a golfer row. Change-group and remove actions are offered only
    /// for non-captains. Adjusting the tee selection and cancelling are always offered.
    /// </summary>
    protected void OnGolferProfileSelected(long groupId, RecentSocialInteractionProfileEntryBase golferProfile,
        bool isCaptain)
    {
        var title = string.Empty;

        title = RecentSocialInteractionProfileEntryBaseUtil.GetName(golferProfile);

        var dialogBuilder = new Alert.Builder()
            .SetStyle(AlertStyle.Sheet)
            .SetTitle(title);

        if (!isCaptain)
        {
            dialogBuilder.AddAction(TextResource.ChangeGroup,
                AlertActionStyle.Default,
                alertAction =>
                {
                    _ = OpenChangeGroupAsync(groupId, golferProfile);
                });

            dialogBuilder.AddAction(TextResource.RemoveGolfer, AlertActionStyle.Destructive,
                alertAction =>
                {
                    _ = RemoveGolferAsync(golferProfile);
                });
        }

        dialogBuilder.AddAction(TextResource.AdjustTeeSelection, AlertActionStyle.Default,
            alertAction =>
            {
                _ = OpenRoundManageGolfersAsync(groupId, golferProfile);
            });

        var dialog = dialogBuilder
            .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel)
            .Build();

        PresentAlert(dialog);
    }

    /// <summary>
    /// Finds the golfer's player round first and stops if none matches. It then refreshes the tee
    /// groups, so the change-group view gets the server's current list.
    /// </summary>
    public virtual async Task OpenChangeGroupAsync(long groupId,
        RecentSocialInteractionProfileEntryBase golferProfile)
    {
        var golferItem = await GetGolferItem(groupId, golferProfile);

        if (golferItem == null)
        {
            return;
        }

        await RefreshChangeGroup();

        RunOnUiThread(() =>
        {
            ViewManager.OpenChangeGroup(groupId, RoundGameManager?.RoundGame?.TeeGroups, golferProfile, golferItem);
        });
    }

    public virtual async Task OpenRoundManageGolfersAsync(long groupId,
        RecentSocialInteractionProfileEntryBase golferProfile)
    {
        // Uses the same lookup as OpenChangeGroupAsync, but skips the tee group refresh because
        // only the golfer's tee selection is edited.
        var golferItem = await GetGolferItem(groupId,
            golferProfile);

        if (golferItem == null)
        {
            return;
        }

        RunOnUiThread(() =>
        {
            ViewManager.OpenRoundManageGolfers(golferItem);
        });
    }

    /// <summary>
    /// Finds the player round that belongs to a profile and turns it into an item. When there are
    /// no player rounds or no match, it logs or reports and returns null; callers then stop without
    /// opening a view.
    /// </summary>
    private async Task<RoundGolferItem> GetGolferItem(long groupId,
        RecentSocialInteractionProfileEntryBase golferProfile)
    {
        // get player round given groupId
        var roundPlayerRounds = RoundGameManager?.RoundGame?.GolfOutingRound?.PlayerRounds;

        if (roundPlayerRounds == null || roundPlayerRounds.Count == 0)
        {
            Console.WriteLine("Failed to get player rounds when adjusting tee selection");
            return null;
        }

        PlayerRoundDetail playerRound = null;
        // The first match wins. Customers match on customer id. Guests must match contact id,
        // email and both names. A missing contact counts as no match, and two missing emails
        // or names count as equal.
        foreach (var round in roundPlayerRounds)
        {
            // find corresponding player round
            if (golferProfile is RecentSocialInteractionCustomerProfileEntry customerEntry
                && customerEntry.CustomerProfile?.CustomerId.Equals(round.PlayerCustomerId) == true)
            {
                playerRound = round;
                break;
            }
            else if (golferProfile is RecentSocialInteractionOffPlatformContactProfileEntry offplatformEntry)
            {
                // For each round, a guest entry is rebuilt through GetRecentInteraction, so the
                // contact id used in the comparison comes from the outing's player list.
                var playerCustomerInfo = round != null ? round.GetMainCustomerProfile() : null;
                if (GetRecentInteraction(playerCustomerInfo, round) is RecentSocialInteractionOffPlatformContactProfileEntry queryEntry
                    && offplatformEntry?.OffPlatformContact?.OffPlatformContactId.Equals(queryEntry?.OffPlatformContact?.OffPlatformContactId) == true
                    && string.Equals(offplatformEntry?.OffPlatformContact?.EmailAddress, queryEntry?.OffPlatformContact?.EmailAddress)
                    && string.Equals(offplatformEntry?.OffPlatformContact?.FirstName, queryEntry?.OffPlatformContact?.FirstName)
                    && string.Equals(offplatformEntry?.OffPlatformContact?.LastName, queryEntry?.OffPlatformContact?.LastName))
                {
                    playerRound = round;
                    break;
                }
            }
        }

        if (playerRound == null)
        {
            var message = $"Failed to find matching player when adjusting tee selection " +
                          $" roundID = {RoundGameManager?.RoundGame?.GolfOutingRound?.GolfOutingRoundId}  groupID = {groupId} Golfer Name = {golferProfile.GetName()}";
            // Reported with a null exception, so only the message describes the failure.
            ReportingUtil.ReportException(null, message);
            return null;
        }

        // isDefaultPlayer is left at its default of false, so CanRemove on this item depends on
        // whether the user is the round captain.
        return await GetGolferItemAsync(playerRound);
    }

    /// <summary>
    /// Builds an item like the protected GetGolferItem, but without the click handler. It also
    /// skips the tee marker lookup when the marker name is null.
    /// </summary>
    public async Task<RoundGolferItem> GetGolferItemAsync(PlayerRoundDetail playerRound, bool isDefaultPlayer = false)
    {
        var mainPlayerProfile = playerRound?.GetMainCustomerProfile();
        var photoUrl = PhotoRepository.GetPhotoWebUrl(mainPlayerProfile?.AvatarUri);
        // CanRemove example: a round captain viewing a non-captain in a group-scoring round gets
        // true. The same golfer in a round without group scoring gets false.
        var isCaptain = playerRound?.IsCaptain() == true;
        //The captain should be able to edit a groups tees
        var isPartOfDefaultsGroup = isDefaultPlayer || IsUserRoundCaptain;
        //The captain may not be able to remove themselves
        bool canBeRemoved = isPartOfDefaultsGroup && !isCaptain && IsGroupScoringRound;

        // A missing player round falls back to course id 0.
        GolfCourseDetail golfCourse = await CoursesService.GetGolfCourseDetailAsync(playerRound?.GolfCourseId ?? 0);

        string markerName = playerRound?.MarkerName;

        TeeMarker teeMarker = default;
        if (markerName != null && golfCourse?.TeeMarkers != null)
        {
            teeMarker = golfCourse.TeeMarkers.FirstOrDefault(x => string.Equals(x.Name, markerName));
        }

        var hasLinkedHandicap = false;

        // Guests have no PlayerCustomerId, so they never fetch a profile and never get the
        // linked-handicap flag. Each customer costs one profile request.
        if (playerRound?.PlayerCustomerId != null)
        {
            var customerProfile = await ProfileService.GetCustomerProfileAsync(playerRound.PlayerCustomerId.Value.ToString());
            if (customerProfile?.PrimaryHandicap?.HandicapProviderId == 3)
            {
                hasLinkedHandicap = true;
            }
        }

        return new RoundGolferItem
        {
            Data = GetRecentInteraction(mainPlayerProfile, playerRound),
            PlayerRound = playerRound,
            GolfCourse = golfCourse,
            TeeMarker = teeMarker,
            UserPhotoUrl = photoUrl,
            IsCaptain = isCaptain,
            CanRemove = canBeRemoved,
            HasLinkedHandicap = hasLinkedHandicap
        };
    }

    /// <summary>
    /// Adds profiles to the outing and assigns them to a tee group, creating the group when needed.
    /// It then refreshes the outing round and cache, and reloads. A null list is reported and
    /// ignored; a missing round game is reported and thrown.
    /// </summary>
    public virtual async Task AddGolfersAsync(long groupId,
        List<RecentSocialInteractionProfileEntryBase> profiles)
    {
        if (profiles == null)
        {
            const string methodName = nameof(AddGolfersAsync);
            var exception = new Exception();
            var message = $"Profiles is null in {methodName} for Group Id: {groupId} in Outing Round Id: {RoundGameManager?.RoundGame?.GolfOutingRound?.GolfOutingRoundId}.";
            ReportingUtil.ReportException(exception, message);
            return;
        }

        var roundGame = RoundGameManager?.RoundGame;
        if (roundGame == null)
        {
            var exception = new Exception("Round Game is null in AddGolfersAsync");
            ReportingUtil.ReportException(exception, "");
            throw exception;
        }

        IsBusy(true);

        // New guests need contact ids before the request is built, so any guest whose contact id
        // is 0 is created first.
        profiles = await UpdateOffPlatformContactsAsync(profiles);

        var requestEntries = new List<AddGolfOutingPlayerRequest.PlayerEntry>();
        foreach (var profile in profiles)
        {
            var entry = new AddGolfOutingPlayerRequest.PlayerEntry();
            entry.Role = GolfOutingPlayerRole.Player;
            if (profile is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformProfile)
            {
                entry.Gender = offPlatformProfile.OffPlatformContact.Gender;
                entry.GivenName = offPlatformProfile.OffPlatformContact.FirstName;
                entry.FamilyName = offPlatformProfile.OffPlatformContact.LastName;
                entry.RoundHandicapIndex = offPlatformProfile.OffPlatformContact.Handicap;
                entry.EmailAddress = offPlatformProfile.OffPlatformContact.EmailAddress;
                var id = offPlatformProfile.OffPlatformContact.OffPlatformContactId;
                entry.OffPlatformContactId = id == 0 ? 0 : id;
            }
            else if (profile is RecentSocialInteractionCustomerProfileEntry customerProfile)
            {
                entry.Gender = customerProfile.CustomerProfile.Gender;
                entry.GivenName = customerProfile.CustomerProfile.FirstName;
                entry.FamilyName = customerProfile.CustomerProfile.LastName;

                // round handicap maps to primary handicap or zero
                entry.RoundHandicapIndex = customerProfile.CustomerProfile.PrimaryHandicap?.HandicapProviderId == 3
                    ? (decimal)customerProfile.CustomerProfile.PrimaryHandicap.HandicapValue
                    : 0;

                entry.PlayerCustomerId = customerProfile.CustomerProfile.CustomerId;
            }
            else
            {
                // Profiles of any other kind get Male gender and a name split at the first space.
                // For example, "A B C" gives GivenName "A" and FamilyName " B C", keeping the
                // leading space from Substring.
                entry.Gender = Gender.Male;
                var names = profile.GetName().Split(' ');
                entry.GivenName = names.Length > 0 ? names[0] : profile.GetName();

                if (names.Length > 1)
                {
                    entry.FamilyName = profile.GetName()
                        .Substring(profile.GetName().IndexOf(" ", StringComparison.Ordinal));
                }
            }

            requestEntries.Add(entry);
        }

        // This id may be replaced in the catch block when a new outing is created from the user's
        // round.
        int outingRoundId = roundGame.GolfOutingRound.GolfOutingRoundId;

        try
        {
            var addGolfersRequest = new AddGolfOutingPlayerRequest { Players = requestEntries };
            // The add call is skipped when there are no entries, but the outing, tee groups and
            // assignment steps below still run.
            if (addGolfersRequest?.Players?.Count > 0)
            {
                // add players to the outing
                await OutingsService.AddPlayersToGolfOutingAsync(roundGame.GolfOuting.GolfOutingId, addGolfersRequest);
            }

            IsBusy(true);

            // Get the refeshed outing for later use
            roundGame.GolfOuting = await OutingsService.GetGolfOutingAsync(roundGame.GolfOuting.GolfOutingId);

            var newOutingPlayerList = new List<GolfOutingPlayer>();

            // Gets teegroup from outing setup
            roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, outingRoundId);

            // With two or more tee groups, an unknown target id, such as 0 from "Add another
            // group", shows the no-more-groups alert and returns. In that case the round is not
            // refreshed and the screen is not reloaded.
            if (roundGame.TeeGroups.Count >= 2)
            {
                if (!roundGame.TeeGroups.Any(x => x.TeeGroupId == groupId))
                {
                    OutingsUtil.ShowNoMoreGroupsAvailableAlertAsync();

                    return;
                }
            }

            // newOutingPlayerList is filled with the matched outing players while the request is
            // built, and is used below to create their player rounds.
            var teeGroupRequest =
                await CreateTeeGroupRequestAsync(outingRoundId, roundGame, (int)groupId, profiles, newOutingPlayerList);

            // Every assignment carries the same tee group id, so the first one gives the target.
            // An empty request yields 0.
            int outingTeeGroupID = teeGroupRequest.Assignments.FirstOrDefault()?.GolfOutingRoundTeeGroupId ?? 0;

            await OutingsService.AssignPlayersToTeeGroup(roundGame.GolfOuting.GolfOutingId, outingRoundId,
                    teeGroupRequest);

            roundGame.GolfOuting = await OutingsService.GetGolfOutingAsync(roundGame.GolfOuting.GolfOutingId);
            // The outing is fetched again after the assignment and before player rounds are
            // created for the matched players.
            await OutingsUtil.CreatePlayerRoundsAsync(roundGame.GolfOutingRound, newOutingPlayerList, outingTeeGroupID);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Exception when adding player to outing\n" + ex.Message + "\n" + ex.StackTrace);

            // On failure, the code checks whether the current user has been removed from the
            // outing or has withdrawn. If so, a new outing is created from their round and the
            // cached outing round id is used. Otherwise the exception is reported and rethrown.
            var player = await OutingsService.GetCurrentUser(roundGame.GolfOuting.GolfOutingId);
            if (player != null && (player.Removed || player.Withdrawn))
            {
                // the current user left the outing, so a new outing is created from their round
                var scorecardProvider = new RoundGameScorecardProvider(roundGame);
                var playerRound = roundGame.GolfOutingRound.PlayerRounds.FirstOrDefault(round =>
                    round.PlayerCustomerId == player?.PlayerCustomerProfile?.CustomerId);
                await scorecardProvider.CreateOutingFromRoundAsync(playerRound);

                var cache = Locator.Get<IRoundScoringCache>();
                var outingRound = await cache.GetOutingRound();
                var golfOuting = await cache.GetGolfOuting();
                outingRoundId = outingRound.GolfOutingRoundId;
                roundGame.GolfOuting = await OutingsService.GetGolfOutingAsync(golfOuting.GolfOutingId);
            }
            else
            {
                ReportingUtil.ReportException(ex, "Failed in AddGolfersAsync to fetch outing round for round user was not removed from");
                throw;
            }
        }

        IsBusy(true);

        // Runs for both the normal path and the recovered path. The outing round is fetched again
        // with the id that may have changed, stored in the cache, and the screen is reloaded with
        // forceUpdate.
        roundGame.GolfOutingRound = await OutingsService.GetGolfOutingRound(roundGame.GolfOuting.GolfOutingId, outingRoundId);
        await RoundScoringService.UpdateCachedRoundGame(roundGame);
        await ReloadData(true);
    }

    public async Task ReloadAfterGroupChange()
    {
        await ReloadData(true);
    }

    /// <summary>
    /// Fetches the tee groups again and stores them in the cached round game. RoundGame must
    /// already be set, because its outing and outing round ids are read directly.
    /// </summary>
    public async Task RefreshChangeGroup()
    {
        var roundGame = RoundGameManager?.RoundGame;
        roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
        await RoundScoringService.UpdateCachedRoundGame(roundGame);
    }

    /// <summary>
    /// Builds the assignment request for one group. When no tee group has the given id, one is
    /// created, named after the current group count, for example GetGroupNameById(2) when two
    /// exist. The first tee group with no players then becomes the target.
    /// </summary>
    protected virtual async Task<AssignPlayersToTeeGroupsRequest> CreateTeeGroupRequestAsync(int outingRoundId, RoundGame roundGame, int groupId,
        List<RecentSocialInteractionProfileEntryBase> profiles, List<GolfOutingPlayer> newOutingPlayerList)
    {
        var teeGroupRequest = new AssignPlayersToTeeGroupsRequest();
        teeGroupRequest.Assignments = new List<AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment>();

        if (roundGame.TeeGroups.Where(x => x.TeeGroupId == groupId).Count() == 0)
        {
            string name = PlayersGroupExtensions.GetGroupNameById(roundGame.TeeGroups.Count);

            var tGroup = new CreateGolfOutingRoundTeeGroupRequest()
            {
                MaxPlayerCount = (byte)MAX_GROUP_SIZE,
                TeeGroupName = name,
                TeeOffTimeUtc = DateTime.UtcNow
            };

            await OutingsService.CreateTeeGroup(roundGame.GolfOuting.GolfOutingId, outingRoundId, tGroup);

            // update tee group
            roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, outingRoundId);
            foreach (var tGroupService in roundGame.TeeGroups)
            {
                if (tGroupService.Players.Count == 0)
                {
                    groupId = tGroupService.TeeGroupId;
                    // If no empty group is found, groupId keeps the value it was passed with. When
                    // that value is 0, no assignments are made below.
                    break;
                }
            }
        }

        var outingRoundPlayers = await OutingsUtil.GetOutingPlayersAsync(roundGame?.GolfOuting?.GolfOutingId ?? 0);
        // A target of 0 produces an empty request, so AssignPlayersToTeeGroup receives no
        // assignments.
        if (groupId != 0)
        {
            // Go through each profile that is being added 
            foreach (var profile in profiles)
            {
                // For each profile, the outing players are searched and the first match wins.
                // Guests match on contact id, on email, on both names, or on the player's customer
                // email or names ignoring case. Customers match on customer id.
                int id = 0;
                bool found = false;
                foreach (var player in outingRoundPlayers)
                {

                    if (profile is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformProfile)
                    {
                        // Verify that the entry isn't nullable
                        if (offPlatformProfile?.OffPlatformContact is null)
                        {
                            // A guest entry without a contact moves on to the next outing player.
                            // It can never match, so it gets no assignment.
                            continue;
                        }

                        var offPlatformContact = offPlatformProfile?.OffPlatformContact;
                        if (offPlatformContact?.OffPlatformContactId != 0)
                        {
                            // If the player's offPlatformContactId is the same as the one we're adding, we know
                            // that it's a duplicate.
                            if (offPlatformContact.OffPlatformContactId == player.OffPlatformContactId)
                            {
                                found = true;
                            }
                        }

                        // If not, let's check the email addresses.
                        if (((!string.IsNullOrWhiteSpace(offPlatformContact?.EmailAddress) && (offPlatformContact?.EmailAddress?.Equals(player.EmailAddress) ?? false))))
                        {
                            found = true;
                        }

                        // Finally, as a last resort, let's just check to see if both the first name and
                        // the last name are the same. Note, this will break if we're adding someone with the same
                        // name, but not the same person (Ex: if there are two Joe Blows in our guest list, we'll
                        // account one of them as a duplicate)
                        if ((offPlatformContact?.FirstName?.Equals(player.GivenName) ?? false) &&
                            (offPlatformContact?.LastName?.Equals(player.FamilyName) ?? false))
                        {
                            found = true;
                        }

                        // Also compare against the player's customer profile, ignoring case
                        if (player.PlayerCustomerProfile != null)
                        {
                            if (((!string.IsNullOrWhiteSpace(offPlatformContact?.EmailAddress) && (offPlatformContact?.EmailAddress?.ToLower().Equals(player.PlayerCustomerProfile?.EmailAddress?.ToLower()) ?? false))) ||
                                ((offPlatformContact?.FirstName?.ToLower().Equals(player.PlayerCustomerProfile?.FirstName?.ToLower()) ?? false) && (offPlatformContact?.LastName?.ToLower().Equals(player.PlayerCustomerProfile?.LastName?.ToLower()) ?? false)))
                            {
                                found = true;
                            }
                        }
                    }
                    else if (profile is RecentSocialInteractionCustomerProfileEntry customerEntry)
                    {
                        if (player.PlayerCustomerProfile?.CustomerId == customerEntry.CustomerProfile?.CustomerId)
                        {
                            found = true;
                        }
                    }

                    if (found)
                    {
                        // The matched player is recorded for CreatePlayerRoundsAsync. A match also
                        // ends the search, so each profile adds at most one player.
                        id = player.GolfOutingPlayerId;
                        newOutingPlayerList.Add(player);

                        break;
                    }
                }

                // An id of 0 means nothing matched, and that profile is left out of the request.
                if (id != 0)
                {
                    var playerTeeGroupAssignment = new AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment
                    {
                        GolfOutingPlayerId = id,
                        GolfOutingRoundTeeGroupId = groupId
                    };
                    teeGroupRequest.Assignments.Add(playerTeeGroupAssignment);
                }
            }
        }

        return teeGroupRequest;
    }

    /// <summary>
    /// Finds the profile's player round and outing player, removes that player from the outing, and
    /// deletes their tee group if they were its last member. It then refreshes the outing, outing
    /// round, cache and screen.
    /// </summary>
    public virtual async Task RemoveGolferAsync(RecentSocialInteractionProfileEntryBase golferProfile)
    {
        IsBusy(true);

        var roundGame = RoundGameManager.RoundGame;
        if (roundGame == null)
        {
            throw new Exception("Round Game is null when removing player from round");
        }

        PlayerRoundDetail roundToRemove = null;
        RecentSocialInteractionOffPlatformContactProfileEntry offplatformEntry = null;

        var outingRoundPlayers = await OutingsUtil.GetOutingPlayersAsync(roundGame?.GolfOuting?.GolfOutingId ?? 0);

        OffPlatformContact offPlatformContact = null;
        if (golferProfile is RecentSocialInteractionOffPlatformContactProfileEntry)
        {
            offplatformEntry = (RecentSocialInteractionOffPlatformContactProfileEntry)golferProfile;
            roundToRemove = roundGame.GolfOutingRound?.PlayerRounds?.FirstOrDefault(playerRound =>
            {
                if (GetRecentInteraction(playerRound.GetMainCustomerProfile(), playerRound) is not RecentSocialInteractionOffPlatformContactProfileEntry recentEntry)
                {
                    return false;
                }

                // Guests whose rebuilt entry has contact id 0 are matched by name. Guests with an
                // id are matched by id. The matched contact is saved so the outing player can be
                // found below.
                var doesMatch = recentEntry.OffPlatformContact.OffPlatformContactId == 0
                    ? recentEntry.OffPlatformContact.GetName().Equals(offplatformEntry.OffPlatformContact.GetName())
                    : recentEntry.OffPlatformContact.OffPlatformContactId == offplatformEntry.OffPlatformContact.OffPlatformContactId;
                if (doesMatch)
                {
                    offPlatformContact = recentEntry.OffPlatformContact;
                }

                return doesMatch;
            });
        }
        else if (golferProfile is RecentSocialInteractionCustomerProfileEntry customerEntry)
        {
            // Customers are matched on customer id alone.
            roundToRemove = roundGame.GolfOutingRound?.PlayerRounds?.Where(playerRound => playerRound.PlayerCustomerId == customerEntry.CustomerProfile?.CustomerId).FirstOrDefault();
        }

        if (roundToRemove == null)
        {
            Console.WriteLine("Failed to find round to remove in ManageRoudnGolfersViewModel.RemoveGolferAsync");
            IsBusy(false);
            return;
        }

        // Guests are looked up in the outing player list with the same rules as
        // GetRecentInteraction. Customers are looked up by customer id.
        int? playerOutingID = null;
        if (offPlatformContact != null)
        {
            playerOutingID = outingRoundPlayers.FirstOrDefault(player =>
                CompareOffPlatformContactToOutingPlayer(player, offPlatformContact))
                ?.GolfOutingPlayerId;
        }
        else
        {
            playerOutingID = outingRoundPlayers.FirstOrDefault(x => x.PlayerCustomerProfile?.CustomerId == roundToRemove?.PlayerCustomerId)?.GolfOutingPlayerId;
        }

        if (playerOutingID != null)
        {
            try
            {
                // Tee groups are fetched before the removal, so RemoveGroupIfItsNeeded still sees
                // the removed player in their group. A count of 1 then means the player was the
                // group's last member.
                roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
                await OutingsService.RemovePlayerFromGolfOutingAsync(roundGame.GolfOuting.GolfOutingId, (int)playerOutingID);
                await RemoveGroupIfItsNeeded(playerOutingID.Value);

                roundGame.GolfOuting = await OutingsService.GetGolfOutingAsync(roundGame.GolfOuting.GolfOutingId);
                roundGame.GolfOutingRound = await OutingsService.GetGolfOutingRound(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
                await RoundScoringService.UpdateCachedRoundGame(roundGame);
                await ReloadData();
            }
            catch (Exception e)
            {
                // Errors are only logged here. The spinner is cleared after the if block either
                // way.
                Console.WriteLine("Exception when removing a player from a round\n" + e.Message + "\n" + e.StackTrace);
            }
        }
        else
        {
            Console.WriteLine($"Null value when removing player from round playerID == {playerOutingID}");
        }

        IsBusy(false);
    }

    /// <summary>
    /// Finds the tee group in the stored list that held the player. If the player was its only
    /// member, the group is renamed with the same Deleted-plus-time pattern as ReloadData, removed,
    /// and the tee groups are fetched again.
    /// </summary>
    private async Task RemoveGroupIfItsNeeded(int playerOutingID)
    {
        var roundGame = RoundGameManager?.RoundGame;
        var teeGroup = RoundGameManager?.RoundGame?.TeeGroups?.FirstOrDefault(x => x.Players.Any(q => q.GolfOutingPlayerId == playerOutingID));

        // If More than 0 players are left in the group, dont remove the tee group
        if (teeGroup?.Players.Count == 1)
        {
            var name = $"{teeGroup.TeeGroupName}Deleted{DateTime.UtcNow:mm:ss}";

            // Update the TeeGroup Name because we can't remove the tee group without knowing the Tee Off Time AND the max player count.
            await OutingsService.UpdateTeeGroup(roundGame.GolfOuting.GolfOutingId, teeGroup.GolfOutingRoundId, teeGroup.TeeGroupId,
                new UpdateTeeGroupRequest
                {
                    TeeGroupName = name,
                    MaxPlayerCount = teeGroup.MaxPlayerCount,
                    TeeOffTimeUtc = teeGroup.TeeOffTimeUtc
                });

            //remove the tee group from the outing
            await OutingsService.RemoveTeeGroup(roundGame.GolfOuting.GolfOutingId, teeGroup.GolfOutingRoundId, teeGroup.TeeGroupId);
            // Update the teeGroups with the new list of teegroups
            roundGame.TeeGroups = await OutingsService.GetTeeGroups(roundGame.GolfOuting.GolfOutingId, roundGame.GolfOutingRound.GolfOutingRoundId);
        }
    }

    #endregion Events

    #region Mapping

    /// <summary>
    /// Used by ReloadData to build each row. isDefaultPlayer becomes true for rows in the user's
    /// own group, or for every row when the user is captain, and those rows open the action sheet
    /// when tapped.
    /// </summary>
    protected virtual async Task<RoundGolferItem> GetGolferItem(PlayerRoundDetail playerRound, bool isPartOfDefaultsGroup = false)
    {
        var mainPlayerProfile = playerRound?.GetMainCustomerProfile();
        var photoUrl = PhotoRepository.GetPhotoWebUrl(mainPlayerProfile?.AvatarUri);
        var isCaptain = playerRound?.IsCaptain() == true;
        //The captain should be able to edit a groups tees
        var isDefaultPlayer = isPartOfDefaultsGroup || IsUserRoundCaptain;
        //The captain may not be able to remove themselves
        bool canBeRemoved = isDefaultPlayer && !isCaptain && IsGroupScoringRound;
        GolfCourseDetail golfCourse = await CoursesService.GetGolfCourseDetailAsync(playerRound?.GolfCourseId ?? 0);

        string markerName = playerRound?.MarkerName;
        // When the marker name matches no tee marker, the marker is null.
        var teeMarker = golfCourse?.TeeMarkers?.FirstOrDefault(x => string.Equals(x.Name, markerName));

        var recentInteraction = GetRecentInteraction(mainPlayerProfile, playerRound);
        var hasLinkedHandicap = false;
            
        // Unlike GetGolferItemAsync, playerRound is dereferenced directly here, so this method
        // expects a non-null player round.
        if (playerRound.PlayerCustomerId != null)
        {
            var customerProfile = await ProfileService.GetCustomerProfileAsync(playerRound.PlayerCustomerId.Value.ToString());
            if (customerProfile?.PrimaryHandicap?.HandicapProviderId == 3)
            {
                hasLinkedHandicap = true;
            }
        }

        var golferItem = new RoundGolferItem {
            Data = recentInteraction,
            PlayerRound = playerRound,
            GolfCourse = golfCourse,
            TeeMarker = teeMarker,
            UserPhotoUrl = photoUrl,
            IsCaptain = isCaptain,
            CanRemove = canBeRemoved,
            HasLinkedHandicap = hasLinkedHandicap
        };

        if (isDefaultPlayer)
        {
            golferItem.Clickable = true;
            golferItem.Decoration = ViewItem.DecorationStyle.Detail;
            // The handler is attached to the item itself, so it reads the item's current Data and
            // IsCaptain at tap time rather than the values captured when the item was built.
            golferItem.Click = () =>
            {
                RunOnUiThread(() =>
                {
                    OnGolferProfileSelected(golferItem.GroupId, golferItem.Data, golferItem.IsCaptain);
                });
            };
        }

        return golferItem;
    }

    /// <summary>
    /// Customer summaries become customer entries carrying the round's raw handicap. Guest
    /// summaries become off-platform entries whose contact id comes from the outing player that
    /// matches them. Any other type gives null.
    /// </summary>
    public virtual RecentSocialInteractionProfileEntryBase GetRecentInteraction(CustomerBase customer,
        PlayerRoundDetail playerRound)
    {
        if (customer is CustomerProfileMicroSummary playerSocialProfile)
        {
            var profile = playerSocialProfile.ToCustomerProfileSummary();
            profile.PrimaryHandicap = new CustomerHandicap();
            profile.PrimaryHandicap.HandicapValue = playerRound.PlayerRawHandicap;

            return new RecentSocialInteractionCustomerProfileEntry()
            {
                CustomerProfile = profile
            };
        }
        else if (customer is GuestProfileSummary guestProfile)
        {
            guestProfile.ToOffPlatformContact().Handicap = (decimal)playerRound.PlayerRawHandicap;
            var offplatformEntry = new RecentSocialInteractionOffPlatformContactProfileEntry()
            {
                OffPlatformContact = guestProfile.ToOffPlatformContact()
            };

            // Only the items already on the outing's paginated player list are searched. The first
            // match supplies the contact id, and a null id on that player becomes 0.
            var isMatchingOutingPlayer = RoundGameManager.RoundGame.GolfOuting.PlayerListPaginated.Items.FirstOrDefault(player =>
            {
                return CompareOffPlatformContactToOutingPlayer(player, offplatformEntry.OffPlatformContact);
            });

            if (isMatchingOutingPlayer != null)
            {
                offplatformEntry.OffPlatformContact.OffPlatformContactId = isMatchingOutingPlayer.OffPlatformContactId.GetValueOrDefault();
            }

            return offplatformEntry;
        }

        return null;
    }

    /// <summary>
    /// A non-zero contact id that matches is enough. Otherwise, first and last names must each be
    /// equal or both blank, and then the emails must match exactly or both be blank. For example, a
    /// player with a blank email matches only a contact whose email is also blank.
    /// </summary>
    protected virtual bool CompareOffPlatformContactToOutingPlayer(GolfOutingPlayer player, OffPlatformContact offPlatformContact)
    {
        if (!(player.OffPlatformContactId == 0 || player.OffPlatformContactId == null) && (player.OffPlatformContactId == offPlatformContact.OffPlatformContactId))
        {
            return true;
        }
        else if ((string.IsNullOrWhiteSpace(player.GivenName) && string.IsNullOrWhiteSpace(offPlatformContact.FirstName))
            || (!string.IsNullOrWhiteSpace(player.GivenName) && player.GivenName.Equals(offPlatformContact.FirstName)))
        {
            if ((string.IsNullOrWhiteSpace(player.FamilyName) && string.IsNullOrWhiteSpace(offPlatformContact.LastName))
                || (!string.IsNullOrWhiteSpace(player.FamilyName) && player.FamilyName.Equals(offPlatformContact.LastName)))
            {
                if (string.IsNullOrWhiteSpace(player.EmailAddress))
                {
                    return string.IsNullOrWhiteSpace(offPlatformContact.EmailAddress);
                }
                else
                {
                    return player.EmailAddress.Equals(offPlatformContact.EmailAddress);
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Creates, in one request, every guest whose contact id is 0, and puts the returned contacts
    /// back into the same list. Any failure is reported and the list is returned without some or
    /// all of those updates.
    /// </summary>
    protected async Task<List<RecentSocialInteractionProfileEntryBase>> UpdateOffPlatformContactsAsync(List<RecentSocialInteractionProfileEntryBase> playerEntries)
    {
        if (playerEntries == null || playerEntries.Count == 0)
        {
            return playerEntries;
        }

        // Create any off platform contacts need before adding players to round.
        try 
        {
            // Guests that already have a contact id are left out, so existing contacts are not
            // created again.
            var offplatformEntries = playerEntries.Where(x => x is RecentSocialInteractionOffPlatformContactProfileEntry offPlatformEntry && offPlatformEntry.OffPlatformContact.OffPlatformContactId == 0).ToList();
            if (offplatformEntries?.Count > 0)
            {
                var service = Locator.Get<ICustomerOffPlatformContactService>();

                var request = new CreateOffPlatformContactsRequest
                {
                    NewOffPlatformContacts = offplatformEntries.Select(x =>
                    {
                        var guest = x as RecentSocialInteractionOffPlatformContactProfileEntry;
                        return new NewOffPlatformContact
                        {
                            FirstName = guest.OffPlatformContact?.FirstName,
                            LastName = guest.OffPlatformContact?.LastName,
                            EmailAddress = guest.OffPlatformContact?.EmailAddress,
                            Gender = guest.OffPlatformContact?.Gender ?? Gender.Male,
                            Handicap = guest.OffPlatformContact?.Handicap
                        };
                    }).ToList(),
                };

                var result = await service.CreateOffPlatformContactsAsync(request);

                foreach (var entry in result)
                {
                    // Each created contact goes to the first guest entry with the same name. An
                    // entry with no email accepts any email, and entries that share a name and
                    // email all resolve to the first one.
                    var playerEntry = playerEntries.FirstOrDefault(x =>
                        x is RecentSocialInteractionOffPlatformContactProfileEntry offplatformEntry &&
                        offplatformEntry.GetName().Equals(entry.GetName()) &&
                        (offplatformEntry.OffPlatformContact.EmailAddress?.Equals(entry.EmailAddress) ?? true));

                    if (playerEntry is RecentSocialInteractionOffPlatformContactProfileEntry offplatformEntry)
                    {
                        offplatformEntry.OffPlatformContact = entry;
                    }
                }
            }
        }
        catch (Exception exc)
        {
            ReportingUtil.ReportException(exc, $"{nameof(UpdateOffPlatformContactsAsync)}");
        }

        return playerEntries;
    }
    #endregion Mapping
}
