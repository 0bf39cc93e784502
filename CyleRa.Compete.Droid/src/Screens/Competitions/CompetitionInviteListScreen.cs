/*
 * Lists one competition division's golfers by status (registered, pending or declined) and lets
 * the host act on them. The constructor takes the search code, the rights, the id and the division
 * from a tuple. It also sets UpdateCanInviteOption so the view model can show or hide the invite
 * button later. Start builds a new view model on every call, wires the three status tabs, and
 * loads. Each tab sets InviteStatus and loads again. Responses fill items: a first page replaces
 * them, a further page is appended after the old More row is dropped, and Render redraws the whole
 * list from items.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Services.Graph.Abstractions.V2.Models.Invite;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// A competition's registrations and invites (C13): the golfers registered, invited and
    /// declined, revoking an invite or removing a golfer, and the way to invite more (006's
    /// CompetitionInviteListViewModel).
    /// </summary>
    public class CompetitionInviteListScreen : CompetitionScreen, ICompetitionInviteListViewManager
    {
        /// <summary>
        /// Used only to open invite_friends for this division.
        /// </summary>
        private readonly int divisionId;
        private CompetitionInviteListViewModel viewModel;
        /// <summary>
        /// Every page fetched for the current status. Render rebuilds the visible list from it each
        /// time.
        /// </summary>
        private List<ViewItem> items = new List<ViewItem>();
        /// <summary>
        /// Starts from the constructor's flag and is later set by UpdateCanInviteOption. Start uses
        /// it for the invite button's first visibility.
        /// </summary>
        private bool canInvite;

        /// <summary>
        /// Opens the list of a competition (its search code, id and division) with what the golfer may do there.
        /// </summary>
        public CompetitionInviteListScreen((string SearchCode, bool CanModifyInvites, bool CanInvite, long CompetitionId, int DivisionId) competition)
        {
            CompetitionSearchCode = competition.SearchCode;
            CanModifyInvites = competition.CanModifyInvites;
            canInvite = competition.CanInvite;
            CompetitionId = competition.CompetitionId;
            divisionId = competition.DivisionId;
            // The callback updates both the field and the button, so a later Start shows the same
            // state.
            UpdateCanInviteOption = can => Ui(() =>
            {
                canInvite = can;
                Show(Resource.Id.comp_invites_invite, can);
            });
        }

        protected override int Layout => Resource.Layout.screen_competition_invite_list;

        public string CompetitionSearchCode { get; set; }

        /// <summary>
        /// Starts on Accepted, so the first load shows registered golfers.
        /// </summary>
        public InviteStatus InviteStatus { get; set; } = InviteStatus.Accepted;

        public bool CanModifyInvites { get; set; }

        public Action<bool> UpdateCanInviteOption { get; set; }

        public long CompetitionId { get; set; }

        protected override void Start()
        {
            viewModel = new CompetitionInviteListViewModel(this, Locator.Get<ICompetitionEntriesService>(), Locator.Get<ICompetitionsService>(), Locator.Get<ICompetitionInvitesService>(),
                Locator.Get<IAuthenticationService>(), Locator.Get<ICustomerProfileService>(), Locator.Get<IBitmapPhotoRepository>());
            OnClick(Resource.Id.comp_invites_registered, () => ShowStatus(InviteStatus.Accepted));
            OnClick(Resource.Id.comp_invites_pending, () => ShowStatus(InviteStatus.Pending));
            OnClick(Resource.Id.comp_invites_declined, () => ShowStatus(InviteStatus.Declined));
            OnClick(Resource.Id.comp_invites_invite, () => Open("invite_friends", (CompetitionId, divisionId)));
            Show(Resource.Id.comp_invites_invite, canInvite);
            viewModel.Initialize();
            viewModel.Load();
        }

        public void InvitesResponse(List<ViewItem> invites, bool fetched = false) => Ui(() =>
        {
            // When fetched is false (a new status or a reload), the old rows are cleared. When it
            // is true, the page is added to the rows already held.
            if (!fetched)
            {
                items.Clear();
            }

            // The old More row is removed before appending, so only the More row of the newest
            // page, if it has one, remains at the end.
            items.RemoveAll(i => i is ViewItemMore);
            items.AddRange(invites);
            Render();
        });

        public void RemoveLoadMoreItem() => Ui(() =>
        {
            items.RemoveAll(i => i is ViewItemMore);
            Render();
        });

        /// <summary>
        /// The int profile id is widened to long for the profile screen.
        /// </summary>
        public void ShowPublicProfile(int profileId) => Ui(() => Open(MainActivity.PublicProfileScreen, (long)profileId));

        private void ShowStatus(InviteStatus status)
        {
            // The status is stored before Load, because this property is the only place the chosen
            // tab is kept.
            InviteStatus = status;
            viewModel.Load();
        }

        private void Render()
        {
            var list = Find<LinearLayout>(Resource.Id.comp_invites);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                switch (item)
                {
                    case InvitedFriendItem friend:
                        Row(list, Resource.Id.comp_invited, Line(friend.FullName, friend.Hcp, friend.CourseName), friend.ShowProfileAction);
                        break;
                    case InvitedByEmailItem email:
                        Row(list, Resource.Id.comp_invited, email.Email);
                        break;
                    case InvitedEmptyItem empty:
                        Row(list, Resource.Id.comp_empty, empty.Message);
                        break;
                    case ViewItemMore:
                        // More asks the view model for the next page, which comes back through
                        // InvitesResponse with fetched set.
                        Row(list, Resource.Id.comp_more_invites, GetString(Resource.String.comp_more), viewModel.LoadMore);
                        break;
                }

                // An invite item with ShowMoreOption set that is also clickable gets a second row,
                // under its own row, for its further actions.
                if (item is BaseInviteItem { ShowMoreOption: true } invite && invite.Clickable)
                {
                    Row(list, Resource.Id.comp_invited_more, GetString(Resource.String.comp_more_actions), invite.Click);
                }
            }
        }
    }
}
