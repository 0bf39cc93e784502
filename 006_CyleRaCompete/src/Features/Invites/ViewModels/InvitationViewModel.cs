/*
 * Turns the signed-in user's pending invitations into a flat list of view items for the
 * invitations screen, and sends accept and decline taps either to the invite service or to the
 * view manager. LoadAsync checks sign-in and starts the profile fetch. It then asks for
 * notification permission and refreshes the invitations. It waits for the profile before
 * OnInvitationsRefreshed builds the items, because that step reads ProfileTask.Result to drop
 * invites the user sent. Each item carries closures that call back into the accept and decline
 * methods. Service calls go through InvokeWithLoadingAsync, which reloads the list with
 * fetchLatest set once the call succeeds. Every view change is posted through RunOnUiThread.
 */
using Akavache;
using Golf.Abstractions.Paging;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.Invites.Models;
using CyleRa.Compete.Features.Invites.ViewManagers;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Compete.Services.Invites.Models;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SharedScorecard;
using CyleRa.Social.Media;
using Cylera.Mobile.Services.AuthenticationService;
using Cylera.Mobile.Services.Authentication.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Runtime;
using System.Collections.Concurrent;

namespace CyleRa.Compete.Features.Invites.ViewModels
{
    public class InvitationViewModel : BaseViewModel
    {
        /// <summary>
        /// Cache key read by CanRequestNotificationPermissionAsync; a stored value of true means
        /// the permission prompt is treated as already shown.
        /// </summary>
        public const string NotificationPermissionRequestedKey = "NotificationPermissionRequestedKey";
        public const string ShowSettingsPromptsKey = "ShowSettingsPromptsKey";

        /// <summary>
        /// Hides the base ViewManager with the invitation-specific interface; the as cast yields
        /// null when the base manager is of another type.
        /// </summary>
        protected new IInvitationViewManager ViewManager => BaseViewManager as IInvitationViewManager;
        protected ICompeteInvitationService InvitesService { get; }
        protected IAuthenticationService AuthService { get; }
        protected IBitmapPhotoRepository PhotoRepository { get; }
        protected IBlobCache Cache { get; }
        /// <summary>
        /// Set in LoadAsync and awaited there before OnInvitationsRefreshed reads its Result to
        /// filter out self-sent invites.
        /// </summary>
        protected Task<UserProfile> ProfileTask { get; set; }

        protected readonly string DefaultCourseImageUrl = CompetitionUtil.DefaulCourseImage;

        /// <summary>
        /// The view manager goes to the base class, and each service is checked so that a null
        /// argument throws ArgumentNullException at construction.
        /// </summary>
        public InvitationViewModel(IInvitationViewManager viewManager, ICompeteInvitationService invitesService, IBitmapPhotoRepository photoRepository, IAuthenticationService authService, IBlobCache cache) : base(viewManager)
        {
            InvitesService = invitesService ?? throw new ArgumentNullException(nameof(invitesService));
            AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
            Cache = cache ?? throw new ArgumentNullException(nameof(cache));
        }

        /// <summary>
        /// Fire-and-forget wrapper: the task is discarded, so LoadAsync must catch its own
        /// failures, which it does via HandleError.
        /// </summary>
        public virtual void Load(bool fetchLatest = false)
        {
            _ = Task.Run(() => LoadAsync(fetchLatest));
        }

        public virtual async Task LoadAsync(bool fetchLatest = false)
        {
            // IsLoading is reset after the catch block, so the spinner clears on both success and
            // failure.
            IsLoading = true;
            try
            {
                if (await AuthService.IsAuthenticated()) 
                {
                    // The profile fetch is started without awaiting, so it runs alongside the
                    // permission request and the refresh; it is awaited below before its result is
                    // used.
                    ProfileTask = AuthService.GetUserProfileAsync(false);
                    await ViewManager.CheckAndRequestNotificationPermissionAsync();

                    // fetchLatest is true when the reload follows an accept or decline, and false
                    // by default on a plain load.
                    var invitations = await InvitesService?.RefreshInvitationsAsync(fetchLatest);
                    await ProfileTask;
                    OnInvitationsRefreshed(invitations);
                }
                else
                {
                    RequireAuthentication();
                }
            }
            catch (Exception exception)
            {
                // A failure in any step, whether sign-in check, permission request, refresh or
                // profile, lands here, and the list is then not reloaded.
                HandleError(exception);
            }
            IsLoading = false;
        }

        /// <summary>
        /// Returns true when no flag has been stored: a missing key raises KeyNotFoundException,
        /// which is swallowed, leaving false and so returning true. This method only reads the key
        /// and never writes it.
        /// </summary>
        public virtual async Task<bool> CanRequestNotificationPermissionAsync()
        {
            bool hasRequestedPermission = false;
            try
            {
                hasRequestedPermission = await Cache.GetObject<bool>(NotificationPermissionRequestedKey);
            }
            catch (KeyNotFoundException) { }
            

            return !hasRequestedPermission;
        }

        /// <summary>
        /// Builds a flat list with section headers: the first invitation of each kind adds its
        /// header before it, and typesSeen stops repeats. For example, [friend, competition,
        /// friend] gives FriendHeader, friend, CompetitionHeader, competition, friend, and the sort
        /// below then reorders these by priority.
        /// </summary>
        protected virtual void OnInvitationsRefreshed(IList<InvitationBase> list)
        {
            IList<ViewItem> items = new List<ViewItem>();
            if (list != null && list.Count > 0)
            {
                ISet<string> typesSeen = new HashSet<string>();
                foreach (var invitation in list)
                {
                    if (invitation is FriendInvitation friendInvitation)
                    {
                        string type = nameof(FriendInvitation);
                        if (!typesSeen.Contains(type))
                        {
                            items.Add(new FriendRequestHeaderViewItem());
                            typesSeen.Add(type);
                        }
                        items.Add(GetFriendRequestItem(friendInvitation));
                    }
                    else if (invitation is GraphInvitation graphInvitation)
                    {
                        // Ignore the invite if the sender is you
                        if (graphInvitation.InviteData?.SentBy?.FirstOrDefault()?.Customer != null)
                        {
                            // Compares only the first SentBy entry, as a string, with the profile
                            // Guid, ignoring case. Reading Result here relies on LoadAsync having
                            // awaited ProfileTask first.
                            var customerId = (graphInvitation.InviteData?.SentBy?.FirstOrDefault()?.Customer)?.CustomerId;
                            if (customerId.ToString().Equals((ProfileTask?.Result?.Guid), StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                        }

                        // Graph invitations whose data is neither a competition nor an outing
                        // invite fall through and add no item.
                        if (graphInvitation?.InviteData is CompetitionInvite competitionInvite)
                        {
                            string type = nameof(CompetitionInvite);
                            if (!typesSeen.Contains(type))
                            {
                                items.Add(new CompetitionInviteHeaderViewItem());
                                typesSeen.Add(type);
                            }
                            items.Add(GetCompetitionInviteItem(competitionInvite));
                        }
                        else if (graphInvitation?.InviteData is GolfOutingInvite outingInvite)
                        {
                            string type = nameof(GolfOutingInvite);
                            if (!typesSeen.Contains(type))
                            {
                                items.Add(new GolfOutingInviteHeaderViewItem());
                                typesSeen.Add(type);
                            }
                            items.Add(GetOutingInviteItem(outingInvite));
                        }
                    }
                }
            }

            // Also reached when every invitation was skipped as self-sent, so the screen always
            // gets at least one item.
            if (items.Count == 0)
            {
                items.Add(new InviteEmptyViewItem());
            }

            // Every item added above must implement IInvitePriority, since the as cast would
            // otherwise yield null. OrderBy is stable, so items of equal priority keep their
            // insertion order.
            items = items.OrderBy(x => (x as IInvitePriority).Priority).ToList();
            ReloadInvites(items);
        }

        /// <summary>
        /// Picks the first sender that is neither suppressed nor revoked; returns null when none
        /// qualifies or the invite or its list is null.
        /// </summary>
        protected InviteSender GetInviteSender(InviteBase invite)
        {
            return invite?.SentBy?.FirstOrDefault(x => !x.Suppressed && !x.Revoked);
        }

        /// <summary>
        /// The item's actions capture friendRequest, so a tap acts on the request as it was when
        /// the list was built.
        /// </summary>
        protected FriendRequestViewItem GetFriendRequestItem(FriendInvitation friendInvitation)
        {
            FriendRequest friendRequest = friendInvitation?.InviteData;
            CustomerProfileSummary customer = friendRequest?.SenderCustomerProfile;
            string photoUrl = PhotoRepository?.GetPhotoWebUrl(customer?.AvatarUri);

            return new FriendRequestViewItem()
            {
                Data = friendRequest,
                SenderPhotoUrl = photoUrl,
                AcceptInviteAction = () => AcceptFriendRequest(friendRequest),
                DeclineInviteAction = () => DeclineFriendRequest(friendRequest),
            };
        }

        protected virtual void AcceptFriendRequest(FriendRequest friendRequest)
        {
            // SenderCustomerProfile must be present; the id is read synchronously before the
            // background call begins.
            Guid customerId = friendRequest.SenderCustomerProfile.CustomerId;
            InvokeWithLoadingAsync(() => InvitesService?.AcceptFriendRequestAsync(customerId));
        }

        protected virtual void DeclineFriendRequest(FriendRequest friendRequest)
        {
            Guid customerId = friendRequest.SenderCustomerProfile.CustomerId;
            InvokeWithLoadingAsync(() => InvitesService?.DeclineFriendRequestAsync(customerId));
        }

        /// <summary>
        /// Combines sender photo, formatted dates and entry fee; the fee formatter needs a non-null
        /// CompetitionSummary.
        /// </summary>
        protected CompetitionInviteViewItem GetCompetitionInviteItem(CompetitionInvite competitionInvite)
        {
            InviteSender inviteSender = GetInviteSender(competitionInvite);
            string photoUrl = PhotoRepository?.GetPhotoWebUrl(inviteSender?.Customer?.AvatarUri);
            string dates = GetInviteDateFormatted(competitionInvite?.CompetitionSummary);
            string entryFee = GetEntryFeeFormatted(competitionInvite?.CompetitionSummary);
            return new CompetitionInviteViewItem()
            {
                Data = competitionInvite,
                SenderPhotoUrl = photoUrl,
                Dates = dates,
                EntryFee = entryFee,
                AcceptInviteAction = () => AcceptCompetitionInvite(competitionInvite),
                DeclineInviteAction = () => DeclineCompetitionInvite(competitionInvite),
            };
        }

        /// <summary>
        /// Accepting makes no service call here; it opens the competition's invite details on the
        /// UI thread.
        /// </summary>
        protected void AcceptCompetitionInvite(CompetitionInvite competitionInvite)
        {
            int competitionId = competitionInvite.CompetitionSummary.CompetitionId;
            
            RunOnUiThread(() =>
            {
                ViewManager?.ShowInviteDetails(competitionId);
            });
        }

        protected void DeclineCompetitionInvite(CompetitionInvite competitionInvite)
        {
            int referenceId = competitionInvite.CompetitionSummary.CompetitionId;
            // The decline runs in the background; the analytics event below is reported straight
            // away, without waiting for the call to finish.
            InvokeWithLoadingAsync(() => InvitesService?.DeclineInviteRequestAsync(InviteType.CompetitionInvite, referenceId));
            AnalyticsFactory.ReportCompetitionInviteDeclined();
        }

        protected GroupScoringInviteViewItem GetOutingInviteItem(GolfOutingInvite outingInvite)
        {
            InviteSender inviteSender = GetInviteSender(outingInvite);
            string photoUrl = PhotoRepository?.GetPhotoWebUrl(inviteSender?.Customer?.AvatarUri);
            return new GroupScoringInviteViewItem()
            {
                Data = outingInvite,
                SenderPhotoUrl = photoUrl,
                AcceptInviteAction = () => AcceptOutingInvite(outingInvite),
                DeclineInviteAction = () => DeclineOutingInvite(outingInvite),
            };
        }

        /// <summary>
        /// Joins using the first round of the outing's paginated round summaries. It needs the
        /// invitee id plus a non-null, non-zero outing id and round id. Otherwise, for example with
        /// GolfOutingId 0, it reports an exception tagged with the invite id and shows an error
        /// alert.
        /// </summary>
        protected void AcceptOutingInvite(GolfOutingInvite outingInvite)
        {
            int? roundId = outingInvite?.GolfOutingDetail?.RoundSummariesPaginated?.Items?.FirstOrDefault()?.GolfOutingRoundId;
            int? gouId = outingInvite?.GolfOutingDetail?.GolfOutingId;
            Guid? playerId = outingInvite?.InviteeCustomer.CustomerId;

            if (playerId.HasValue && gouId.HasValue && gouId != 0 && roundId.HasValue && roundId != 0)
            {
                RoundStartUtil.TryJoiningGroupRound(ViewManager, playerId.Value, gouId.Value, roundId.Value);
                return;
            }

            Exception noRoundException = new("Invite missing data.");
            ReportingUtil.ReportException(noRoundException, $"InviteID: {outingInvite?.InviteId}");

            var alert = new Alert.Builder()
                .SetTitle(TextResource.InviteError)
                .SetMessage(TextResource.ErrorMessageRoundGeneric)
                .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                .Build();
            AlertUtil.PresentAlert(alert);
        }

        /// <summary>
        /// Asks for confirmation first; only the destructive action sends the decline, and Cancel
        /// does nothing.
        /// </summary>
        protected void DeclineOutingInvite(GolfOutingInvite outingInvite)
        {
            Alert alert = new Alert.Builder()
                .SetTitle(TextResource.DeclineGroupInviteTitle)
                .SetMessage(TextResource.DeclineGroupInviteMessage)
                .AddAction(TextResource.DeclineGroupInvite,
                           AlertActionStyle.Destructive,
                           (action) =>
                           {
                               // The pattern fails when any link in the chain is null, and that
                               // case is reported instead of sent.
                               if (outingInvite?.GolfOutingDetail?.GolfOutingId is int referenceId)
                               {
                                   InvokeWithLoadingAsync(() => InvitesService?.DeclineInviteRequestAsync(InviteType.GolfOutingInvite, referenceId));
                                   AnalyticsFactory.ReportGroupScoringInviteDeclined();
                               }
                               else
                               {
                                   Exception noGolfOutingIdException = new();
                                   ReportingUtil.ReportException(noGolfOutingIdException, $"Failed to get the outingID from GolfOutingInvite ID == {outingInvite?.InviteId}");
                               }
                           })
                .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                .Build();
            PresentAlert(alert);
        }

        /// <summary>
        /// Builds the same item type as GetOutingInviteItem but for a shared scorecard invite,
        /// wiring it to the obsolete scorecard handlers.
        /// </summary>
        protected GroupScoringInviteViewItem GetGroupScoringInviteItem(SharedScorecardInvite scorecardInvite)
        {
            InviteSender inviteSender = GetInviteSender(scorecardInvite);
            string photoUrl = PhotoRepository?.GetPhotoWebUrl(inviteSender?.Customer?.AvatarUri);
            return new GroupScoringInviteViewItem()
            {
                Data = scorecardInvite,
                SenderPhotoUrl = photoUrl,
                AcceptInviteAction = () => AcceptScorecardInvite(scorecardInvite),
                DeclineInviteAction = () => DeclineScorecardInvite(scorecardInvite),
            };
        }

        [Obsolete("Use AcceptOutingInvite instead")]
        protected void AcceptScorecardInvite(SharedScorecardInvite scorecardInvite)
        {
            if (scorecardInvite?.InviteePlayerRoundId is int roundId)
            {
            }
        }

        /// <summary>
        /// Same confirmation flow as DeclineOutingInvite, but it sends the scorecard's
        /// SharedScorecardId with the SharedScoreCard invite type.
        /// </summary>
        [Obsolete("Use DeclineOutingInvite")]
        protected void DeclineScorecardInvite(SharedScorecardInvite scorecardInvite)
        {
            Alert alert = new Alert.Builder()
                .SetTitle(TextResource.DeclineGroupInviteTitle)
                .SetMessage(TextResource.DeclineGroupInviteMessage)
                .AddAction(TextResource.DeclineGroupInvite,
                           AlertActionStyle.Destructive,
                           (action) =>
                           {
                               int referenceId = scorecardInvite.SharedScorecardId;
                               InvokeWithLoadingAsync(() => InvitesService?.DeclineInviteRequestAsync(InviteType.SharedScoreCard, referenceId));
                               AnalyticsFactory.ReportGroupScoringInviteDeclined();
                           })
                .AddAction(TextResource.DialogActionCancel, AlertActionStyle.Cancel, null)
                .Build();
            PresentAlert(alert);
        }

        /// <summary>
        /// Returns at once; the work runs on a background task. A null func or a null returned task
        /// skips the reload. A failed task goes to HandleError without a reload, and success
        /// triggers Load(fetchLatest: true).
        /// </summary>
        protected void InvokeWithLoadingAsync(Func<Task> func)
        {
            _ = Task.Run(async () =>
            {
                IsLoading = true;
                try
                {
                    Task task = func?.Invoke();
                    if (task != null)
                    {
                        await task;
                        Load(fetchLatest: true);
                    }
                }
                catch (Exception exception)
                {
                    HandleError(exception);
                }
                IsLoading = false;
            });
        }
        /// <summary>
        /// Values are formatted as stored, without conversion from UTC, using invariant month names
        /// and then uppercased. With no start date it returns empty. Mar 5 to Mar 8 gives "MAR 5 -
        /// 8". The same day, or no end date, gives "MAR 5". Mar 30 to Apr 2 gives "MAR 30 - APR 2".
        /// The same month in different years also takes the full form.
        /// </summary>
        protected virtual string GetInviteDateFormatted(CompetitionSummary cSummary)
        {
            DateTime? startDate = cSummary?.StartTimeUtc;
            DateTime? endDate = cSummary?.EndTimeUtc;
            if (!startDate.HasValue)
            {
                return string.Empty;
            }

            string startDateStr = startDate?.ToString("MMM d", CultureInfo.InvariantCulture);
            bool hasEndDate = endDate.HasValue;
            // Year is checked with month and with DayOfYear so that dates a year apart don't count
            // as the same month or day.
            bool endDateSameMonth = hasEndDate && startDate?.Year == endDate?.Year && startDate?.Month == endDate?.Month;
            bool endDateSameDay = hasEndDate && startDate?.Year == endDate?.Year && startDate?.DayOfYear == endDate?.DayOfYear;
            if (endDateSameMonth && !endDateSameDay)
            {
                return $"{startDateStr} - {endDate?.Day}".ToUpper(CultureInfo.InvariantCulture);
            }
            else if (!hasEndDate || endDateSameDay)
            {
                return startDateStr.ToUpper(CultureInfo.InvariantCulture);
            }
            return $"{startDateStr} - {endDate?.ToString("MMM d", CultureInfo.InvariantCulture)}".ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shows "Free" unless both the minimum and maximum fee are above zero, so a minimum of 0
        /// with a maximum of 20 still reads "Free". Equal fees show one amount; different fees show
        /// a range. :C uses the current culture's currency format, for example "$10.00" under
        /// en-US. cSummary must not be null.
        /// </summary>
        protected virtual string GetEntryFeeFormatted(CompetitionSummary cSummary)
        {
            string result = "Free";
            if (cSummary.MaximumEntryFee > 0 && cSummary.MinimumEntryFree > 0)
            {
                if (cSummary.MaximumEntryFee != cSummary.MinimumEntryFree)
                {
                    result = $"Entry: {cSummary.MinimumEntryFree:C} - {cSummary.MaximumEntryFee:C}";
                }
                else
                {
                    result = $"Entry: {cSummary.MinimumEntryFree:C}";
                }
            }

            return result;
        }

        /// <summary>
        /// Hands the finished items to the view manager on the UI thread.
        /// </summary>
        protected virtual void ReloadInvites(IList<ViewItem> items)
        {
            RunOnUiThread(() =>
            {
                ViewManager?.ReloadInvitations(items);
            });
        }

        /// <summary>
        /// Shows the sign-in prompt with the round-invitations title and description on the UI
        /// thread.
        /// </summary>
        protected virtual void RequireAuthentication()
        {
            RunOnUiThread(() =>
            {
                ViewManager.RequireAuthentication(TextResource.SignInRoundInvitationsTitle, TextResource.SignInRoundInvitationsDescription);
            });
        }
    }
}
