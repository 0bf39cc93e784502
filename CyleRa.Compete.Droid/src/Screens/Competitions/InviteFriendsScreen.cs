/*
 * Builds the list of golfers to invite to one division of a competition and sends the invites. The
 * screen keeps its own list in items. The view model replaces that list through FriendsResponse
 * and SearchResponse, and the screen edits it in place to add an e-mail invite or drop the
 * load-more entry. Each change redraws all the rows through Render. Typing in the search box asks
 * the view model to search or to clear, the e-mail panel checks an address before handing it over,
 * and Send disables its button before the view model sends.
 */
using System.Collections.Generic;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Social.Media;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// Inviting golfers to a competition (C13): friends to tick, found by name, and e-mail
    /// addresses to add; Send invites them all (006's InviteFriendsViewModel).
    /// </summary>
    public class InviteFriendsScreen : CompetitionScreen, IInviteFriendsViewManager
    {
        private InviteFriendsViewModel viewModel;
        /// <summary>
        /// Starts empty, so Render and the e-mail insert work before the first response arrives.
        /// </summary>
        private List<ViewItem> items = new List<ViewItem>();

        /// <summary>
        /// Opens the invites of a competition's division.
        /// </summary>
        public InviteFriendsScreen((long CompetitionId, int DivisionId) division)
        {
            CompetitionId = division.CompetitionId;
            DivisionId = division.DivisionId;
        }

        protected override int Layout => Resource.Layout.screen_invite_friends;

        public long CompetitionId { get; }

        public int DivisionId { get; }

        protected override void Start()
        {
            // ??= keeps an existing view model if Start runs again, but the handlers below are
            // attached and Initialize runs on each Start.
            viewModel ??= new InviteFriendsViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ICompetitionEntriesService>(), Locator.Get<ICompetitionInvitesService>(),
                Locator.Get<ICustomerFriendsService>(), Locator.Get<IBitmapPhotoRepository>());
            var search = Find<EditText>(Resource.Id.comp_invite_search);
            search.TextChanged += (s, e) =>
            {
                // Every change of text triggers a search. Blank or whitespace-only text clears the
                // search instead.
                if (string.IsNullOrWhiteSpace(search.Text))
                {
                    viewModel.ClearSearch();
                }
                else
                {
                    viewModel.Search(search.Text);
                }
            };
            OnClick(Resource.Id.comp_invite_email_add, AddEmail);
            OnClick(Resource.Id.comp_invite_send, () =>
            {
                // The button is disabled before sending, so further taps do nothing until
                // something enables it again.
                ChangeStateToActionBtn(false);
                viewModel.SendInvites();
            });
            viewModel.Initialize();
        }

        /// <summary>
        /// Loads whenever the screen comes back, as from the log-in it may ask for.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Load runs on every resume, so the list is fetched again after a log-in or a return
            // to this screen.
            viewModel.Load();
        }

        /// <summary>
        /// fetched is ignored. Friends and search results are shown the same way.
        /// </summary>
        public void FriendsResponse(List<ViewItem> resultItems, bool fetched) => SearchResponse(resultItems);

        public void SearchResponse(List<ViewItem> resultItems) => Ui(() =>
        {
            // The list passed in becomes items itself, so later inserts and removals change that
            // same list object.
            items = resultItems;
            Render();
        });

        public void ShowAddNewInviteByEmail() => Ui(() =>
        {
            // The field is emptied each time the panel opens, so no earlier address is offered
            // again.
            Find<EditText>(Resource.Id.comp_invite_email).Text = string.Empty;
            Show(Resource.Id.comp_invite_email_panel, true);
        });

        /// <summary>
        /// The new address goes under the e-mail invites, ticked.
        /// </summary>
        public void AddNewInviteByEmail(InviteEmailItem emailInvite) => Ui(() =>
        {
            // For example, with items [header, add-by-email, e-mail item, header, friend], the
            // last e-mail entry is at index 2, so the new address goes in at 3, under the others.
            // With none found, FindLastIndex gives -1 and the address goes in at 0, the top.
            var last = items.FindLastIndex(i => i is InviteEmailItem || i is AddInviteByEmailItem);
            items.Insert(last + 1, emailInvite);
            Render();
        });

        /// <summary>
        /// The argument is ignored, and all rows are redrawn.
        /// </summary>
        public void UpdateInviteCell(InviteItem invite) => Ui(Render);

        /// <summary>
        /// Delegates to ChangeStateToActionBtn, which does the move onto the UI thread.
        /// </summary>
        public void UpdateSenInviteButton(bool active) => ChangeStateToActionBtn(active);

        public void ChangeStateToActionBtn(bool active) => Ui(() => Find<Button>(Resource.Id.comp_invite_send).Enabled = active);

        public void InvitesSended() => Ui(Back);

        public void RemoveLoadMoreItem() => Ui(() =>
        {
            // Removes every load-more entry, not just the last one.
            items.RemoveAll(i => i is ViewItemMore);
            Render();
        });

        /// <summary>
        /// Shows a one-choice picker titled with the address. The choice reads remove or add,
        /// depending on whether the address is on the list, and picking it runs the item's
        /// ModifyAction.
        /// </summary>
        public void ShowEmailInviteToModify(InviteEmailItem invite) => Ui(() =>
            Pick(invite.Email, new[] { invite }, i => GetString(i.IsOnInviteList ? Resource.String.comp_invite_remove : Resource.String.comp_invite_add), i => i.ModifyAction()));

        public void ShowLoginView() => Ui(() => MainActivity.Current.ShowLoginView());

        public void NavigateBack() => Ui(Back);

        /// <summary>
        /// Adds the typed address unless it is on the list already.
        /// </summary>
        private void AddEmail()
        {
            var field = Find<EditText>(Resource.Id.comp_invite_email);
            // Trimmed first, so an address of only spaces counts as empty. A null Text also ends
            // up as empty.
            var email = field.Text?.Trim();
            if (string.IsNullOrEmpty(email) || !viewModel.VerifyEmail(email))
            {
                // An empty field gets the empty message. An address that VerifyEmail rejects gets
                // the taken message.
                field.Error = GetString(string.IsNullOrEmpty(email) ? Resource.String.comp_invite_email_empty : Resource.String.comp_invite_email_taken);
                return;
            }

            field.Error = null;
            Show(Resource.Id.comp_invite_email_panel, false);
            // The panel closes and the error clears before the view model receives the address.
            viewModel.AddNewInviteByEmail(email);
        }

        /// <summary>
        /// Not wrapped in Ui itself. Every caller in this class runs it inside Ui.
        /// </summary>
        private void Render()
        {
            var list = Find<LinearLayout>(Resource.Id.comp_invite_items);
            list.RemoveAllViews();
            // Load-more entries and items of other types are not drawn.
            foreach (var item in items)
            {
                switch (item)
                {
                    case InviteFriendHeaderItem header:
                        Row(list, Resource.Id.comp_section, header.Title);
                        break;
                    case AddInviteByEmailItem add:
                        Row(list, Resource.Id.comp_invite_by_email, add.Title, add.Click);
                        break;
                    case InviteEmailItem email:
                        // A ticked address shows the ticked text. An unticked one passes null to
                        // Line.
                        Row(list, Resource.Id.comp_invite_row, Line(email.Email, email.IsOnInviteList ? Ticked : null), email.Click);
                        break;
                    case InviteFriendItem friend:
                        // A friend already on the list shows the ticked text in place of the
                        // invite button's title.
                        Row(list, Resource.Id.comp_invite_row, Line(friend.FullName, friend.Address, friend.IsOnInviteList ? Ticked : friend.InviteBtnTitle), friend.Click);
                        break;
                }
            }
        }

        private string Ticked => GetString(Resource.String.comp_invite_ticked);
    }
}
