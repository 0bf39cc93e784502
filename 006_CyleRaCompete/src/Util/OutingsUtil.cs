/*
 * Static helpers for golf outings and their rounds, built on services resolved through Locator.
 * They fetch every player of an outing page by page, create player rounds for new players, join
 * the signed-in user to a public round, read or refresh the outing and round cached on
 * RoundScoringService's round game, and flip an outing's public access. Joining runs a fixed
 * sequence: add the player, find or create a tee group, look up the new outing player, assign it
 * to the group, re-fetch the round, create the player round, then start the scorecard. The
 * outing-reading and toggle helpers read and write the same cached round game and persist each
 * change through UpdateCachedRoundGame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Refit;
using CyleRa.Compete.Services.ScoringEngine.Models;
using CyleRa.Compete.Services.ScoringEngine.Services;
using CyleRa.Compete.Services.ScoringEngine.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Scoring;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting.Enums;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.PlayerRound;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces.Scoring;
using CyleRa.Compete.Base.ViewManagers;

namespace CyleRa.Compete.Util
{
    public static class OutingsUtil
    {
        /// <summary>
        /// Paging starts at page 1 and requests 100 players per page.
        /// </summary>
        public const int OutingPlayersInitPage = 1;
        public const int OutingPlayersRecordsPerPage = 100;
        
        #region Outings

        /// <summary>
        /// Returns an empty list for outing id 0 or when any call fails. It reads page 1 and
        /// fetches pages 2 through TotalPages only if that page held fewer items than TotalRecords.
        /// For example, with 250 records and 3 pages, page 1 yields 100 items and the loop fetches
        /// pages 2 and 3.
        /// </summary>
        public static async Task<List<GolfOutingPlayer>> GetOutingPlayersAsync(int golfOutingId)
        {
            var outingsService = Locator.Get<IGolfOutingsService>();
            // The id check comes after the service lookup, but id 0 still returns before any
            // network call.
            if (golfOutingId == 0)
            {
                return new List<GolfOutingPlayer>();
            }

            try
            {
                var outingPlayersResult = await outingsService.GetGolfOutingPlayersAsync(golfOutingId, OutingPlayersInitPage, OutingPlayersRecordsPerPage);
                var outingPlayers = outingPlayersResult.Items.ListOrEmpty();
                // If page 1 already holds TotalRecords items, no further pages are requested.
                if (outingPlayers.Count < outingPlayersResult.TotalRecords)
                {
                    // The page count comes from the first response only, so pages added between
                    // requests are not picked up.
                    for (var page = 2; page <= outingPlayersResult.TotalPages; page++)
                    {
                        var outingPlayersPageResult = await outingsService.GetGolfOutingPlayersAsync(golfOutingId, page, OutingPlayersRecordsPerPage);
                        var pageDataList = outingPlayersPageResult.Items.ListOrEmpty();
                        // Each page is merged through AddRangeDistinct into a fresh copy of the
                        // accumulated list, and that result replaces the accumulator.
                        outingPlayers = new List<GolfOutingPlayer>(outingPlayers).AddRangeDistinct(pageDataList);
                    }
                }

                return outingPlayers.ToList();
            }
            catch (Exception exception)
            {
                // A failure is logged to the console and an empty list is returned, so callers
                // cannot tell an error apart from an outing with no players.
                Console.WriteLine("Exception when getting players in a outing\n" + exception.Message +
                                  "\n" + exception.StackTrace);
                return new List<GolfOutingPlayer>();
            }
        }

        /// <summary>
        /// For each player, the course detail is fetched, a tee marker is picked by the player's
        /// gender, and a player round is created on the server. The outing id and starting hole
        /// come from the first existing entry in outingRound.PlayerRounds. Each created round is
        /// appended to that same list, so the caller's object is updated in place. A failed create
        /// is logged and reported, and the loop moves on to the next player. A failure while
        /// fetching the course is outside the try and propagates to the caller.
        /// </summary>
        public static async Task CreatePlayerRoundsAsync(GolfOutingRoundDetail outingRound,
            List<GolfOutingPlayer> newOutingPlayerList, int teeGroupID)
        {
            var outingsService = Locator.Get<IGolfOutingsService>();
            var coursesService = Locator.Get<IGolfCoursesService>();

            //Process for adding new player rounds for existing round (if it exists)
            foreach (var player in newOutingPlayerList)
            {
                //Get the Tee Marker the player will be playing from, based on Gender
                var course = await coursesService.GetGolfCourseDetailAsync(outingRound.GolfCourseSummary.GolfCourseId);
                // A missing course passes null markers to GetMarkersByGender. Without a marker,
                // the request uses an empty tee marker name.
                var teeMarker = (course?.TeeMarkers).GetMarkersByGender(player.Gender, outingRound);
                var markerTitle = teeMarker?.Name ?? string.Empty;
                //Create Player Round
                var playerRoundRequest = new CreatePlayerRoundRequest
                                            {
                                                TeeTimeUtc = DateTime.UtcNow,
                                                TeeMarkerName = markerTitle,
                                                Notes = string.Empty,
                                                TeeGroupId = teeGroupID,
                                                StartingHole = outingRound.PlayerRounds.FirstOrDefault()?.StartingHole,
                                                RoundType = outingRound.RoundHoleType,
                                                OffPlatformContactId = player.OffPlatformContactId
                                            };
                // The outing id is read inside the try, so a failure there is reported like any
                // other create failure.
                try
                {
                    var response =
                        await outingsService.CreatePlayerRoundDetail(outingRound.PlayerRounds.FirstOrDefault()
                                .GolfOutingId.GetValueOrDefault(), outingRound.GolfOutingRoundId,
                            player.GolfOutingPlayerId, playerRoundRequest);
                    // Appending at the end keeps the first element unchanged, so later iterations
                    // use the same outing id and starting hole.
                    outingRound.PlayerRounds.Add(response);
                }
                catch (Exception exception)
                {
                    Console.WriteLine("Exception when creating player round for in-progress round\n" +
                                      exception.Message +
                                      "\n" + exception.StackTrace);
                    // Besides the console log, the exception goes to ReportingUtil so the failure
                    // is recorded outside the device.
                    ReportingUtil.ReportException(exception,
                        "Exception when creating player round for in-progress round.");
                }
            }
        }
        
        #region Scorecard

        /// <summary>
        /// If the user already has a player round in this outing round, the scorecard resumes
        /// immediately. Otherwise the user is added as a golfer. Add failures that arrive as
        /// ApiException end in an alert and a return without calling onErrorAction. Failures after
        /// a successful add call onErrorAction and are logged.
        /// </summary>
        public static async Task JoinPublicRoundAsync(IProgressViewManager progressViewManager, int outingID,
            int outingRoundID, Action onErrorAction)
        {
            var outingsService = Locator.Get<IGolfOutingsService>();
            var authenticationService = Locator.Get<Cylera.Mobile.Services.AuthenticationService.IAuthenticationService>();
            var userProfile = await authenticationService.GetUserProfileAsync();
            // Guid parsing happens before any try, so a malformed profile Guid makes the whole
            // call throw.
            var userGuid = new Guid(userProfile.Guid);

            //First - Check to see if the user is already part of the outing round
            //(i.e. they are in a private group or this is a public round that they've already joined)
            try
            {
                var currentRound = await outingsService.GetGolfOutingRound(outingID, outingRoundID);
                // The user's existing place in the round is found by matching PlayerCustomerId
                // against the profile Guid.
                var existingPlayerRound = currentRound?.PlayerRounds?.FirstOrDefault(x => x.PlayerCustomerId == userGuid);
                if (existingPlayerRound != null)
                {
                    //User part of the player round already
                    //Resume/Start Scorecard
                    RoundStartUtil.TryJoiningGroupRound(progressViewManager, userGuid, outingID, outingRoundID);
                    // The early return skips the add, so a user already in the round is never
                    // added a second time.
                    return;
                }
            }
            catch (Exception)
            {
                //handle silently - If the check fails we still want to continue with the below logic to add the user to the round
            }

            //add user to round
            //Attempt to add user
            var players = new List<AddGolfOutingPlayerRequest.PlayerEntry>
                {
                    new AddGolfOutingPlayerRequest.PlayerEntry
                    {
                        // Gender 0 maps to Male and any other value maps to Female. Handicap uses
                        // the primary handicap, then the manual one, then 0; for example, no
                        // primary and a manual 12.4 gives 12.4.
                        EmailAddress = userProfile.EmailAddress,
                        Gender = userProfile.Gender == 0 ? Gender.Male : Gender.Female,
                        GivenName = userProfile.FirstName,
                        FamilyName = userProfile.LastName,
                        Handicap = (decimal?)userProfile.PrimaryHandicap ?? (decimal?)userProfile.ManualHandicap ?? 0,
                        PlayerCustomerId = userGuid,
                        Role = GolfOutingPlayerRole.Golfer
                    }
                };
            try
            {
                await outingsService.AddPlayersToGolfOutingAsync(outingID, new AddGolfOutingPlayerRequest
                {
                    Players = players
                });
            }
            catch (ApiException apiException)
            {
                // Add Player Known Failures - Handle errors silently
                Alert alert;
                // Known failures are recognised by matching exact server message text, so any
                // change in that wording falls through to the generic error alert.
                if (apiException?.Content?.Contains("The specified user does not have permission to edit the golf outing.") == true)
                {
                    alert = new Alert.Builder()
                        .SetTitle(TextResource.RoundPrivate)
                        .SetMessage(TextResource.RoundPrivateDetail)
                        .Build();
                }
                else if (apiException?.Content?.Contains("The max number of players configured would be exceeded by this request.") == true)
                {
                    alert = new Alert.Builder()
                        .SetTitle(TextResource.RoundFull)
                        .SetMessage(TextResource.RoundFullDetail)
                        .Build();
                }
               else
                {
                    alert = new Alert.Builder()
                        .SetTitle("Error")
                        .SetMessage(TextResource.ErrorMessageApiError)
                        .Build();
                }
                // The alert is shown directly and the join stops here. A non-ApiException from the
                // add is not caught at this point and propagates to the caller.
                AlertUtil.PresentAlert(alert);
                return;
            }

            try
            {
                //Tee Groups
                var teeGroups = await outingsService.GetTeeGroups(outingID, outingRoundID);
                // The target is the first tee group whose player count is below its
                // MaxPlayerCount.
                var openTeeGroup = teeGroups.FirstOrDefault(group => group.Players.Count < group.MaxPlayerCount);
                if (openTeeGroup == null)
                {
                    //If our tee group id is 2 then we won't allow a 3rd tee group to be created
                    if (teeGroups.Count >= 2)
                    {
                        ShowNoMoreGroupsAvailableAlertAsync();
                        return;
                    }

                    //Add to bottom most group - "create" next group
                    var teeGroupName = PlayersGroupExtensions.GetGroupNameById(teeGroups.Count);
                    var result = await outingsService.CreateTeeGroup(outingID, outingRoundID,
                        new CreateGolfOutingRoundTeeGroupRequest
                        {
                            MaxPlayerCount = 4,
                            TeeGroupName = teeGroupName,
                            TeeOffTimeUtc = DateTime.UtcNow
                        });

                    //Tee Groups - Fetch updated list after group created
                    teeGroups = await outingsService.GetTeeGroups(outingID, outingRoundID);
                    // After the re-fetch, the first group with no players becomes the target. If
                    // no group is empty, openTeeGroup stays null and the later dereference throws
                    // into the catch below.
                    foreach (var group in teeGroups)
                    {
                        if (group.Players.Count == 0)
                        {
                            openTeeGroup = group;
                            break;
                        }
                    }
                }

                // The full player list is re-fetched to find the GolfOutingPlayerId the server
                // assigned to the user just added, matched by profile customer id.
                var outingPlayerList = await GetOutingPlayersAsync(outingID);
                var outingPlayer = outingPlayerList.FirstOrDefault(player =>
                    player.PlayerCustomerProfile?.CustomerId == userGuid);

                //Tee Group Assignment Request
                var assignPlayersToTeeGroupsRequest = new AssignPlayersToTeeGroupsRequest
                {
                    Assignments = new List<AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment>()
                };
                var playerTeeGroup = new AssignPlayersToTeeGroupsRequest.PlayerTeeGroupAssignment
                {
                    GolfOutingPlayerId = outingPlayer.GolfOutingPlayerId,
                    GolfOutingRoundTeeGroupId = openTeeGroup.TeeGroupId
                };
                assignPlayersToTeeGroupsRequest.Assignments.Add(playerTeeGroup);
                await outingsService.AssignPlayersToTeeGroup(outingID, outingRoundID,
                    assignPlayersToTeeGroupsRequest);
                // The round is re-read after the assignment so CreatePlayerRoundsAsync sees
                // current player rounds. That method takes the outing id and starting hole from
                // them.
                var outingRound = await outingsService.GetGolfOutingRound(outingID, outingRoundID);

                //Create player round
                await CreatePlayerRoundsAsync(outingRound, new List<GolfOutingPlayer> { outingPlayer }, openTeeGroup.TeeGroupId);

                RoundStartUtil.TryJoiningGroupRound(progressViewManager, userGuid, outingID, outingRoundID);
            }
            catch (Exception exception)
            {
                // Any failure after the add, including a missing group or player, runs the
                // caller's error action before logging.
                onErrorAction.Invoke();
                Console.WriteLine(exception);
            }
        }

        /// <summary>
        /// Builds a sheet-style alert with a single OK action of cancel style and shows it on the
        /// UI thread. This method returns void and does not await anything.
        /// </summary>
        public static void ShowNoMoreGroupsAvailableAlertAsync()
        {
            var alert = new Alert.Builder()
                .SetStyle(AlertStyle.Sheet)
                .SetTitle(TextResource.ScorecardAlertFullGroupTitle)
            .SetMessage(TextResource.ScorecardAlertFullGroupMessage)
                .AddAction(TextResource.DialogActionOK, AlertActionStyle.Cancel, null)
                .Build();

            PresentAlert(alert);
        }
        
        //Extensions-like methods
        public static void PresentAlert(Alert alert)
        {
            // Routes presentation through RunOnUiThread so this alert can be raised from a
            // background continuation.
            RunOnUiThread(() => { AlertUtil.PresentAlert(alert); }); 
        }

        public static void RunOnUiThread(Action action)
        {
            ThreadingUtil.RunOnUiThread(action);
        }
        #endregion

        #endregion

        #region Private Helpers

        #region Game handling

        /// <summary>
        /// Returns null when there is no cached round game or it has no outing. Without forceFetch,
        /// the cached outing is returned unchanged. With forceFetch, the outing is re-read from the
        /// server, stored on the round game, persisted to the cache, and the fresh copy is
        /// returned.
        /// </summary>
        public static async Task<GolfOutingDetail> GetOutingAsync(bool forceFetch = false)
        {
            var scoringService = Locator.Get<RoundScoringService>();
            var roundGame = await scoringService.GetRoundGame();
            if (roundGame?.GolfOuting == null)
            {
                return null;
            }

            if (forceFetch)
            {
                var outingsService = Locator.Get<IGolfOutingsService>();
                var updatedOuting = await outingsService.GetGolfOutingAsync(roundGame.GolfOuting.GolfOutingId);
                roundGame.GolfOuting = updatedOuting;
                await scoringService.UpdateCachedRoundGame(roundGame);
                return updatedOuting;
            }

            return roundGame.GolfOuting;
        }

        /// <summary>
        /// Works like GetOutingAsync but for the outing round, and returns null when the cached
        /// round id is missing. The forceFetch path also needs roundGame.GolfOuting, because the
        /// server call uses its GolfOutingId.
        /// </summary>
        public static async Task<GolfOutingRoundDetail> GetOutingRoundAsync(bool forceFetch = false)
        {
            var scoringService = Locator.Get<RoundScoringService>();
            var roundGame = await scoringService.GetRoundGame();
            if (roundGame?.GolfOutingRound?.GolfOutingRoundId == null)
            {
                return null;
            }

            if (forceFetch)
            {
                var outingsService = Locator.Get<IGolfOutingsService>();
                var updatedRound = await outingsService.GetGolfOutingRound(roundGame.GolfOuting.GolfOutingId,
                    roundGame.GolfOutingRound.GolfOutingRoundId);
                roundGame.GolfOutingRound = updatedRound;
                await scoringService.UpdateCachedRoundGame(roundGame);
                return updatedRound;
            }

            return roundGame.GolfOutingRound;
        }

        /// <summary>
        /// The outing is force-fetched first, so the flip is based on server state rather than a
        /// stale cache. For example, AllowPublicAccess true on the server sends false. The other
        /// editable fields are copied over, IsDraft is set to false, and a null JoinCode becomes an
        /// empty string. Returns false when no outing is cached or any step throws; the exception
        /// is reported.
        /// </summary>
        public static async Task<bool> ToggleRoundPublicAsync()
        {
            try
            {
                //Force update RoundGame data
                var outingDetail = await GetOutingAsync(true);
                var outingsService = Locator.Get<IGolfOutingsService>();

                //Update Outing
                if (outingDetail == null)
                {
                    return false;
                }

                var updatedOuting =
                    await outingsService.UpdateOuting(outingDetail.GolfOutingId, new EditGolfOutingRequest
                    {
                        //Toggle flag
                        AllowPublicAccess = !outingDetail.AllowPublicAccess,
                        AllowPublicSharingOfScores = outingDetail.AllowPublicSharingOfScores,
                        AllowNonAdminInvites = outingDetail.AllowNonAdminInvites,
                        //For toggle we want to ensure the round is "uncommitted" in terms of completion status
                        IsDraft = false,
                        JoinCode = outingDetail.JoinCode ?? string.Empty,
                        MaxPlayerCount = outingDetail.MaxPlayerCount,
                        Title = outingDetail.Title
                    });

                //Locally update data model
                var scoringService = Locator.Get<RoundScoringService>();
                var roundGame = await scoringService.GetRoundGame();
                // The server's response replaces the cached outing, so later calls to
                // GetOutingAsync without forceFetch see the new flag.
                if (roundGame != null)
                {
                    roundGame.GolfOuting = updatedOuting;
                    await scoringService.UpdateCachedRoundGame(roundGame);
                }
            }
            catch (Exception e)
            {
                ReportingUtil.ReportException(e, "Exception when toggling round publicity.");
                return false;
            }

            // True means the edit request succeeded. The local cache is updated only when a round
            // game exists.
            return true;
        }

        #endregion

        #endregion
    }
}
