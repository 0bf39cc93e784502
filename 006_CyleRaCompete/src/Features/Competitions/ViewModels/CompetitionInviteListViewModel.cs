/*
 * Shows a paged list of the people tied to one competition, chosen by the view manager's invite
 * status: Accepted lists the entries of the competition's first division, and other statuses list
 * invites. Load resets to page 1, refreshes the signed-in profile and the competition detail,
 * builds row items and hands them to the view manager. LoadMore then fetches the following pages
 * using the cached competition and the page counter. Each row carries callbacks that open an
 * action sheet and a confirmation, then revoke an invite or disqualify an entry, after which the
 * list reloads from page 1. Service calls run on the thread pool, and view-manager updates and
 * alerts go through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionInvite;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class CompetitionInviteListViewModel : BaseViewModel
    {        
        /// <summary>
        /// Signed-in profile, refreshed on every LoadAsync and set to null when the user is not
        /// authenticated; ShowModifyInvites reads it to decide whether the current user sent an
        /// invite.
        /// </summary>
        protected Cylera.Mobile.Services.Authentication.Models.UserProfile userProfile;
        /// <summary>
        /// Competition detail cached by LoadAsync; row building, LoadMoreAsync and
        /// RemovePlayerAsync read it, so Load must have completed before any of them runs.
        /// </summary>
        protected CompetitionDetail competition;

        protected ICompetitionInviteListViewManager ViewManager { get; set; }
        protected IBitmapPhotoRepository PhotoRepository { get; set; }
        protected IAuthenticationService AuthenticationService { get; set; }
        protected ICompetitionsService CompetitionService { get; set; }
        protected ICompetitionEntriesService CompetitionEntriesService { get; set; }
        protected ICompetitionInvitesService CompetitionInvitesService { get; set; }
        protected ICustomerProfileService ProfileService { get; set; }

        /// <summary>
        /// Page size for both services; a built page of exactly this many rows gets a trailing
        /// ViewItemMore marker.
        /// </summary>
        private readonly int itemsXPage = 20;
        /// <summary>
        /// One-based page counter: LoadAsync resets it to 1 and LoadMoreAsync increments it before
        /// each fetch.
        /// </summary>
        private int currentPage = 1;

        public CompetitionInviteListViewModel(
            ICompetitionInviteListViewManager viewManager,
            ICompetitionEntriesService competitionEntriesService,
            ICompetitionsService competitionService,
            ICompetitionInvitesService competitionInvitesService,
            IAuthenticationService authenticationService,
            ICustomerProfileService profileService,
            IBitmapPhotoRepository photoRepository) : base(viewManager)
        {
            // Every dependency is required; a null argument throws ArgumentNullException naming
            // that parameter.
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            PhotoRepository = photoRepository ?? throw new ArgumentNullException(nameof(photoRepository));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            CompetitionEntriesService = competitionEntriesService ?? throw new ArgumentNullException(nameof(competitionEntriesService));
            CompetitionService = competitionService ?? throw new ArgumentNullException(nameof(competitionService));
            CompetitionInvitesService = competitionInvitesService ?? throw new ArgumentNullException(nameof(competitionInvitesService));
            ProfileService = profileService ?? throw new ArgumentNullException(nameof(profileService));
        }

        public void Initialize()
        {
        }

        public void Load()
        {
            // The busy indicator is shown here and cleared at the end of LoadAsync, which runs on
            // the thread pool so the caller returns at once.
            RunOnUiThread(() => ViewManager.IsBusy(true));
            Task.Run(LoadAsync);
        }

        protected virtual async Task LoadAsync()
        {
            // A full reload always restarts paging, so a later LoadMore asks for page 2 again.
            currentPage = 1;
            try
            {
                // Whether a profile is available controls who may modify invites; with no session,
                // userProfile is null and no invite row offers more options.
                var loggedIn = await AuthenticationService.IsAuthenticated().ConfigureAwait(false);
                if (loggedIn)
                {
                    var profile = await AuthenticationService.GetUserProfileAsync(false).ConfigureAwait(false);
                    userProfile = profile;
                }
                else
                {
                    userProfile = null;
                }
                // The id is cast to int for this call, but the check below uses the original
                // value. The list is only built when the id is positive and the first division
                // exists; otherwise the busy indicator is simply cleared.
                competition = await CompetitionService.GetCompetitionDetailAsync((int) ViewManager.CompetitionId).ConfigureAwait(false);
                if (ViewManager.CompetitionId > 0 && competition?.Divisions[0] != null)
                {
                    var invites = new List<ViewItem>();
                    // Accepted golfers come from division entries, not from invites, so this
                    // branch calls the entries service for division 0.
                    if (ViewManager.InviteStatus == InviteStatus.Accepted)
                    {
                        try
                        {
                            var entries = (await CompetitionEntriesService.GetAllCompetitionEntriesAsync(competition.CompetitionId, competition.Divisions[0].DivisionId, currentPage, itemsXPage, false, false)
                                .ConfigureAwait(false))?.Items?.ToList();
                            invites.AddRange(BuildInvitesItems(entries));

                            // The marker is added when the built row count equals the page size.
                            // For example, 20 entries give 20 rows plus the marker, and 19 entries
                            // give no marker.
                            if (invites?.Count == itemsXPage)
                            {
                                invites.Add(new ViewItemMore());
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure here is only written to the console; the list stays empty
                            // and falls through to the empty-state row.
                            Console.WriteLine("Exception when building registration list " + e.Message);
                        }
                    }
                    else
                    {
                        // Pending and Declined lists come from the invites service filtered by the
                        // same status. Exceptions are dropped, and an empty list then shows the
                        // empty-state row.
                        try
                        {
                            var items = (await CompetitionInvitesService.GetCompetitionInvitesAsync(competition.CompetitionId, currentPage, itemsXPage, ViewManager.InviteStatus)
                                .ConfigureAwait(false))?.Items?.ToList();
                            if (items?.Count > 0)
                            {
                                invites.AddRange(BuildInvitesItems(items));

                                if (invites?.Count == itemsXPage)
                                {
                                    invites.Add(new ViewItemMore());
                                }
                            }
                        }
                        catch (Exception )
                        {

                        }
                    }

                    // An empty result shows one non-clickable row whose text comes from
                    // GetEmptyMessage for the current status.
                    if (invites?.Count == 0)
                    {
                        invites.Add(new InvitedEmptyItem()
                        {
                            Clickable = false,
                            Enabled = true,
                            Message = GetEmptyMessage(),
                        });
                    }
                    // The false flag marks a first-page result; LoadMoreAsync passes true for
                    // later pages.
                    RunOnUiThread(() => ViewManager.InvitesResponse(invites, false));
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            // Runs after the try/catch as well, so the indicator clears after success, after a
            // handled error, and when the id or division check fails.
            RunOnUiThread(() => ViewManager.IsBusy(false));
        }

        /// <summary>
        /// Maps division entries to friend rows whose tap opens the Remove sheet and whose avatar
        /// opens the public profile. A null or empty list yields an empty result.
        /// </summary>
        protected virtual List<BaseInviteItem> BuildInvitesItems(List<CompetitionDivisionEntry> entries)
        {
            // Handicap text appears only for handicap-enabled competitions; otherwise Hcp stays
            // null.
            var canSeeHandicap = competition?.IsHandicapEnabled() == true;
            var items = new List<BaseInviteItem>();

            if (entries?.Count > 0)
            {
                foreach (var item in entries)
                {
                    string ch = null;
                    if (canSeeHandicap)
                    {
                        ch = $"CH: {ScorecardUtil.GetChText(item.PlayingHandicap)}";
                    }

                    // A missing customer profile gives an empty CustomerId and an empty avatar
                    // path. ShowMoreOption follows the view manager's CanModifyInvites flag, and
                    // CourseName is set only for Match competitions.
                    var invite = new InvitedFriendItem()
                                          {
                                              Enabled = true,
                                              Clickable = true,
                                              CustomerId = item.CustomerProfile?.CustomerId.ToString() ?? string.Empty,
                                              ImageUrl = PhotoRepository.GetPhotoWebUrl(item.CustomerProfile?.AvatarUri ?? string.Empty),
                                              FullName = item.CustomerProfile.GetName(),
                                              Hcp = ch,
                                              Click = () => ShowMoreOptions(item),
                                              ShowProfileAction = () => ShowPublicProfile(item.GetCustomerId()),
                                              ShowMoreOption = ViewManager.CanModifyInvites,
                                              CourseName = competition.CompetitionType == CompetitionType.Match ? item.GolfCourse?.DisplayName : null
                                          };
                    // Initials are derived from the composed full name after the item is built.
                    invite.Initials = CommonTextUtil.Initials(invite.FullName);
                    items.Add(invite);
                }
            }
            return items;
        }

        /// <summary>
        /// True only when the list is not the Declined list, the competition's UTC end time is
        /// still in the future, and the signed-in user sent the invite.
        /// </summary>
        protected bool ShowModifyInvites(CompetitionInvite invite)
        {
            var status = ViewManager.InviteStatus != InviteStatus.Declined;
            // Both sides are in UTC. An end time one minute past the current UTC time passes; an
            // end time already passed hides the option.
            var availableDate = competition.EndTimeUtc > DateTime.Now.ToUniversalTime();
            var isCreator = false;
            // With no signed-in profile isCreator stays false. The GUID comparison ignores case,
            // so "ABC" matches a sender id "abc".
            if (userProfile != null)
            {
                foreach (var sender in invite.SentBy)
                {
                    if (userProfile.Guid.Equals(sender.Customer.CustomerId.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        isCreator = true;
                        break;
                    }
                }
            }

            // All three conditions must hold; any one false hides the more-options control on that
            // row.
            return status && isCreator && availableDate;
        }

        /// <summary>
        /// Builds one row per invite: a friend row when the invitee has a customer record, an email
        /// row when only an email is set, and nothing when neither is present.
        /// </summary>
        protected virtual List<BaseInviteItem> BuildInvitesItems(List<CompetitionInvite> items)
        {
            var invites = new List<BaseInviteItem>();
            foreach (var item in items)
            {
                if (item.InviteeCustomer != null)
                {
                    // Rows in the Declined list are not clickable. The name joins first and last
                    // name and trims, so first name "Ann" with a null last name becomes "Ann".
                    var invite = new InvitedFriendItem()
                                          {
                                              Enabled = true,
                                              Clickable = ViewManager.InviteStatus != InviteStatus.Declined,
                                              CustomerId = item.InviteeCustomer?.CustomerId.ToString() ?? string.Empty,
                                              ImageUrl = PhotoRepository.GetPhotoWebUrl(item.InviteeCustomer?.AvatarUri ?? string.Empty),
                                              FullName = $"{item.InviteeCustomer?.FirstName ?? string.Empty} {item.InviteeCustomer?.LastName ?? string.Empty}".Trim(),
                                              Click = () => ShowMoreOptions(item),
                                              ShowProfileAction = () => ShowPublicProfile(item.InviteeCustomer?.CustomerId.ToString()),
                                              ShowMoreOption = ShowModifyInvites(item)
                                          };
                    invite.Initials = CommonTextUtil.Initials(invite.FullName);
                    invites.Add(invite);
                }
                else if (!string.IsNullOrWhiteSpace(item.InviteeEmail))
                {
                    // The email's first character, upper-cased, serves as the initials. This row
                    // has no profile action because there is no customer to show.
                    var invite = new InvitedByEmailItem()
                                          {
                                              Enabled = true,
                                              Clickable = ViewManager.InviteStatus != InviteStatus.Declined,

                                              Email = item.InviteeEmail,
                                              Initials = item.InviteeEmail.Substring(0, 1).ToUpper(),
                                              Click = () => ShowMoreOptions(item),
                                              ShowMoreOption = ShowModifyInvites(item)
                                          };
                    invites.Add(invite);
                }
            }
            return invites;
        }

        /// <summary>
        /// Text for the empty-state row, chosen by the current status; any status other than the
        /// three listed gives an empty string.
        /// </summary>
        protected virtual string GetEmptyMessage()
        {
            switch (ViewManager.InviteStatus)
            {
                case InviteStatus.Pending:
                    return "Currently, there are no pending invites for this competition.";
                case InviteStatus.Accepted:
                    return "Currently, there are no golfers are registered for this competition.";
                case InviteStatus.Declined:
                    return "Currently, there are no declined invites for this competition.";
            }
            return string.Empty;
        }

        /// <summary>
        /// No busy indicator is shown for paging; the work runs on the thread pool.
        /// </summary>
        public void LoadMore()
        {
            Task.Run(LoadMoreAsync);
        }

        /// <summary>
        /// Fetches the next page with the same source rules as LoadAsync, using the cached
        /// competition and first division.
        /// </summary>
        protected virtual async Task LoadMoreAsync()
        {
            // The counter advances before the fetch and is not rolled back. If page 2 fails, the
            // next LoadMore asks for page 3.
            currentPage++;
            var invites = new List<ViewItem>();
            // Exceptions in either branch are dropped and leave the list empty, which removes the
            // load-more row below.
            if (ViewManager.InviteStatus == InviteStatus.Accepted)
            {
                try
                {
                    var entries = (await CompetitionEntriesService.GetAllCompetitionEntriesAsync(competition.CompetitionId, competition.Divisions[0].DivisionId, currentPage, itemsXPage, false, false)
                                    .ConfigureAwait(false))?.Items?.ToList();
                    if (entries?.Count > 0)
                    {
                        invites.AddRange(BuildInvitesItems(entries));

                        if (invites?.Count == itemsXPage)
                        {
                            invites.Add(new ViewItemMore());
                        }
                    }
                }
                catch (Exception )
                { }
            }
            else
            {
                try
                {
                    var items = (await CompetitionInvitesService.GetCompetitionInvitesAsync(competition.CompetitionId, currentPage, itemsXPage, ViewManager.InviteStatus)
                                    .ConfigureAwait(false))?.Items?.ToList();
                    if (items?.Count > 0)
                    {
                        invites.AddRange(BuildInvitesItems(items));

                        if (invites?.Count == itemsXPage)
                        {
                            invites.Add(new ViewItemMore());
                        }
                    }
                }
                catch (Exception )
                { }
            }

            // A non-empty page is appended through InvitesResponse with true. An empty or failed
            // page removes the load-more row, which ends paging.
            if (invites.Count > 0)
            {
                RunOnUiThread(() => ViewManager.InvitesResponse(invites, true));
            }
            else
            {
                RunOnUiThread(ViewManager.RemoveLoadMoreItem);
            }
        }

        /// <summary>
        /// Only pending invites get the Revoke sheet; tapping an accepted or declined invite row
        /// does nothing.
        /// </summary>
        protected virtual void ShowMoreOptions(CompetitionInvite invite)
        {
            Alert.Builder alertBuilder = null;
            // The builder is created and presented inside the UI-thread callback, so the alert is
            // built where it is shown.
            if (invite.Status == InviteStatus.Pending)
            {
                RunOnUiThread(() => {
                    alertBuilder = new Alert.Builder();
                    alertBuilder
                        .SetStyle(AlertStyle.Sheet)
                        .AddAction("Revoke Invite", AlertActionStyle.Destructive, alert =>
                            ShowRevokeInviteDialog(alert, invite))
                        .AddAction("Cancel", AlertActionStyle.Cancel, null);

                    AlertUtil.PresentAlert(alertBuilder.Build());
                });
            }
        }
        /// <summary>
        /// Entry rows always get a Remove sheet; choosing Remove opens a confirmation before
        /// anything is disqualified.
        /// </summary>
        private void ShowMoreOptions(CompetitionDivisionEntry entry)
        {
            Alert.Builder alertBuilder = null;
            RunOnUiThread(() => {
                alertBuilder = new Alert.Builder();
                alertBuilder
                    .SetStyle(AlertStyle.Sheet)
                    .AddAction("Remove", AlertActionStyle.Destructive, alert =>
                        ShowRemoveFromCompDialog(alert, entry))
                    .AddAction("Cancel", AlertActionStyle.Cancel, null);

                AlertUtil.PresentAlert(alertBuilder.Build());
            });
        }

        /// <summary>
        /// Runs the profile lookup off the UI thread; navigation happens only after the lookup
        /// returns.
        /// </summary>
        protected virtual void ShowPublicProfile(string customerId)
        {
            Task.Run(() => ShowPublicProfileAsync(customerId));
        }
        /// <summary>
        /// Turns a customer id into a profile id and opens that profile. IsLoading is set around
        /// the lookup, and a null profile or profile id ends the call without navigation.
        /// </summary>
        protected async Task ShowPublicProfileAsync(string customerId)
        {
            IsLoading = true;
            try
            {
                var profileId = (await ProfileService.GetCustomerProfileAsync(customerId))?.ProfileId;
                if (profileId != null)
                {
                    RunOnUiThread(() => ViewManager.ShowPublicProfile(profileId.Value));
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            IsLoading = false;
        }

        /// <summary>
        /// Second confirmation step; only its Remove action reaches RemovePlayer, and Cancel closes
        /// the dialog.
        /// </summary>
        protected virtual void ShowRemoveFromCompDialog(AlertAction alert, CompetitionDivisionEntry entry)
        {
            RunOnUiThread(() => {
                var b = new Alert.Builder();
                b.SetTitle("Are you sure?")
                 .SetMessage("This will remove the golfer from the competition and they will be unable to re-join.")
                 .AddAction("Remove", AlertActionStyle.Destructive, x => RemovePlayer(entry))
                 .AddAction("Cancel", AlertActionStyle.Cancel, null);
                AlertUtil.PresentAlert(b.Build());
            });
        }
        /// <summary>
        /// Confirmation before revoking; its Remove action calls RevokeInvite, and Cancel leaves
        /// the invite unchanged.
        /// </summary>
        protected virtual void ShowRevokeInviteDialog(AlertAction alert, CompetitionInvite invite)
        {
            RunOnUiThread(() => {
                var b = new Alert.Builder();
                b.SetTitle("Are you sure?")
                 .SetMessage("This will remove your invite and the golfer will be unable to join the competition.")
                 .AddAction("Remove", AlertActionStyle.Destructive, x => RevokeInvite(invite))
                 .AddAction("Cancel", AlertActionStyle.Cancel, null);
                AlertUtil.PresentAlert(b.Build());
            });
        }
        /// <summary>
        /// Shows the busy indicator, then revokes on the thread pool.
        /// </summary>
        protected virtual void RevokeInvite(CompetitionInvite invite)
        {
            RunOnUiThread(() => ViewManager.IsBusy(true));
            Task.Run(() => RevokeInviteAsync(invite));
        }
        /// <summary>
        /// Revokes by customer id for a registered invitee, otherwise by email. A successful call
        /// reloads the list from page 1 through Load.
        /// </summary>
        protected virtual async Task RevokeInviteAsync(CompetitionInvite invite)
        {
            if (invite.InviteeCustomer != null)
            {                
                try
                {
                    await CompetitionInvitesService.RevokeCompetitionInviteAsync((int)ViewManager.CompetitionId, invite.InviteeCustomer.CustomerId.ToString());
                    Load();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }                
            }
            else if (!string.IsNullOrWhiteSpace( invite.InviteeEmail))
            {
                // Email path for invitees without a customer record; the same competition id cast
                // is used as in the customer path.
                try
                {
                    await CompetitionInvitesService.RevokeCompetitionInviteByEmailAsync((int)ViewManager.CompetitionId, invite.InviteeEmail);
                    Load();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                
            }
            else
            {
                // An invite with neither a customer nor an email has nothing to revoke, so only
                // the busy indicator is cleared.
                RunOnUiThread(() => ViewManager.IsBusy(false));
            }
        }
        /// <summary>
        /// Shows the busy indicator and starts the disqualification on the thread pool.
        /// </summary>
        protected virtual void RemovePlayer(CompetitionDivisionEntry entry)
        {
            RunOnUiThread(() => ViewManager.IsBusy(true));
            Task.Run(() => RemovePlayerAsync(entry));
            
            // Reported straight after the task starts, before the removal has finished or
            // succeeded.
            AnalyticsFactory.ReportCompetitionEntryRemoved();
        }

        /// <summary>
        /// Disqualifies the entry in the competition's first division. A non-null result re-enables
        /// the invite option and reloads the list.
        /// </summary>
        protected virtual async Task RemovePlayerAsync(CompetitionDivisionEntry entry)
        {
            try
            {
                // The entry must carry a customer profile, because its customer id identifies whom
                // to disqualify.
                var disqResult = await CompetitionEntriesService.DisqualifyCompetitionEntryAsync(
                    (int)ViewManager.CompetitionId,
                    competition.Divisions[0].DivisionId,
                    entry.CustomerProfile.CustomerId.ToString());
                // A null result skips both the invite-option update and the reload, so the row
                // stays in the list.
                if (disqResult != null)
                {
                    RunOnUiThread(() => {
                        ViewManager.UpdateCanInviteOption?.Invoke(true);
                    });
                    Load();
                }
                // Reported whenever the call returns without throwing, even when the result was
                // null.
                AnalyticsFactory.ReportCompetitionParticipantDisqualified();

            }
            catch (Exception e)
            {
                HandleError(e);
            }
            // Runs after success, a null result and a handled error alike. A reload started above
            // will show and clear its own busy state.
            RunOnUiThread(() => ViewManager.IsBusy(false));
        }
    }
}
