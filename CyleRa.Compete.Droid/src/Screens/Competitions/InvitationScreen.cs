/*
 * Shows the user's pending invites and lets each one be accepted or declined. Start only builds
 * the view model and wires the log-in button. Loading happens in OnResume, and the view model
 * answers in one of two ways. ReloadInvitations hides the sign-in panel and redraws every row,
 * while RequireAuthentication clears the rows and shows the sign-in panel. Each invite row is
 * followed by an accept row and a decline row whose clicks run the item's own actions, so the view
 * model decides what each answer does.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Invites.Models;
using CyleRa.Compete.Features.Invites.ViewManagers;
using CyleRa.Compete.Features.Invites.ViewModels;
using CyleRa.Compete.Services.Invites.Interfaces;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The Invites tab (C14): competition invites, group-play invites and friend requests to
    /// accept or decline (006's InvitationViewModel); accepting a competition invite opens the
    /// competition to join, a group-play invite joins the round.
    /// </summary>
    public class InvitationScreen : CompetitionScreen, IInvitationViewManager
    {
        private InvitationViewModel viewModel;

        protected override int Layout => Resource.Layout.screen_invitations;

        protected override void Start()
        {
            viewModel = new InvitationViewModel(this, Locator.Get<ICompeteInvitationService>(), Locator.Get<IBitmapPhotoRepository>(), Locator.Get<IAuthenticationService>(), Locator.Get<IBlobCache>());
            // The log-in button opens the app-wide log-in view. After log-in, the next resume
            // reloads the invites.
            OnClick(Resource.Id.comp_invites_log_in, () => MainActivity.Current.ShowLoginView());
        }

        /// <summary>
        /// Loads the latest whenever the tab comes back (signed in since, or back from a competition).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // The load runs on every resume, not just once in Start.
            viewModel.Load(true);
        }

        /// <summary>
        /// The device asks nothing before it shows notifications (the stand-in shows none): the
        /// request is kept as made, so it is made once.
        /// </summary>
        public async Task CheckAndRequestNotificationPermissionAsync()
        {
            // The flag is stored only when the view model says a request may be made. No system
            // prompt is shown here, so storing the flag is the whole request.
            if (await viewModel.CanRequestNotificationPermissionAsync())
            {
                // InsertObject returns an observable, and awaiting it (through
                // System.Reactive.Linq) waits until the cache write has completed.
                await Locator.Get<IBlobCache>().InsertObject(InvitationViewModel.NotificationPermissionRequestedKey, true);
            }
        }

        public void ReloadInvitations(IList<ViewItem> items) => Ui(() =>
        {
            // Hidden first, so the sign-in panel shown by RequireAuthentication never stays
            // visible over a reloaded list.
            Show(Resource.Id.comp_invites_sign_in, false);
            var list = Find<LinearLayout>(Resource.Id.comp_invitations);
            list.RemoveAllViews();
            foreach (var item in items)
            {
                // An item of any other type draws nothing.
                switch (item)
                {
                    case InviteHeaderViewItem header:
                        Row(list, Resource.Id.comp_section, header.Title);
                        break;
                    case InviteEmptyViewItem empty:
                        Row(list, Resource.Id.comp_empty, Line(empty.Title, empty.SubTitle));
                        break;
                    case CompetitionInviteViewItem competition:
                        // Five fields of the invite are joined into one row through Line.
                        Row(list, Resource.Id.comp_invitation, Line(competition.CompetitionName, competition.CourseName, competition.Dates, competition.EntryFee, competition.SenderFullName));
                        Answers(list, competition.PrimaryAction, competition.SecondaryAction);
                        break;
                    case GroupScoringInviteViewItem round:
                        Row(list, Resource.Id.comp_invitation, Line(round.CourseName, round.Date, round.SenderFullName));
                        Answers(list, round.PrimaryAction, round.SecondaryAction);
                        break;
                    case FriendRequestViewItem friend:
                        // Friend requests use AcceptInvite and DeclineInvite rather than the
                        // primary and secondary actions.
                        Row(list, Resource.Id.comp_invitation, Line(friend.SenderFullName, friend.SenderAddress));
                        Answers(list, friend.AcceptInvite, friend.DeclineInvite);
                        break;
                }
            }
        });

        /// <summary>
        /// The int id is widened to long, the same type the wizard passes when it opens the details
        /// screen.
        /// </summary>
        public void ShowInviteDetails(int competitionId) => Ui(() => Open("competition_details", (long)competitionId));

        public void RequireAuthentication(string title, string description) => Ui(() =>
        {
            // Rows are cleared so that no earlier invites stay visible behind the sign-in message.
            Find<LinearLayout>(Resource.Id.comp_invitations).RemoveAllViews();
            SetText(Resource.Id.comp_invites_sign_in_text, Line(title, description));
            Show(Resource.Id.comp_invites_sign_in, true);
        });

        /// <summary>
        /// Adds two plain rows under the invite just drawn: accept first, then decline, in that
        /// order on screen.
        /// </summary>
        private void Answers(LinearLayout list, Action accept, Action decline)
        {
            Row(list, Resource.Id.comp_invitation_accept, GetString(Resource.String.comp_accept), accept);
            Row(list, Resource.Id.comp_invitation_decline, GetString(Resource.String.comp_decline), decline);
        }
    }
}
