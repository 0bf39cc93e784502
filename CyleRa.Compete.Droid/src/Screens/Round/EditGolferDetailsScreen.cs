/*
 * Edits one golfer on the scorecard, page by page, with the view model deciding which page and
 * items to show. OnViewMade builds the view model from the request and wires the back, edit-guest
 * and name taps. The view model then redraws through UpdateUI, rebuilding the item list, and each
 * row calls back into the view model's actions. OnViewGone disposes and drops the view model,
 * which is why every tap handler goes through a null check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Widget;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Features.CoursePlay.ViewModels.Scorecard;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfOuting;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.SideGame;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// A golfer of the scorecard (006's EditGolferDetailsViewModel), page by page: the landing
    /// page (tees, handicap, change group, side-game buy-ins), the tees, the handicap, and a guest's
    /// name and e-mail. Opened from a scorecard's golfer row.
    /// </summary>
    public class EditGolferDetailsScreen : RoundScreen, IEditGolferDetailsViewManager
    {
        /// <summary>
        /// Key under which the screen is opened.
        /// </summary>
        public const string Name = "edit_golfer_details";

        private readonly Request request;
        private EditGolferDetailsViewModel viewModel;

        public EditGolferDetailsScreen(Request request)
        {
            // A request is required: every field of it feeds the view model's constructor.
            this.request = request ?? throw new ArgumentNullException(nameof(request));
        }

        protected override int LayoutId => Resource.Layout.screen_edit_golfer_details;

        protected override void OnViewMade()
        {
            viewModel = new EditGolferDetailsViewModel(this, request.IsGuest, request.Editable, request.Scorecard, request.SideGames);
            // The null-conditional calls make taps after OnViewGone do nothing.
            Tap(Resource.Id.round_edit_golfer_back, () => viewModel?.Back());
            Tap(Resource.Id.round_edit_golfer_edit_guest, () => viewModel?.UpdateViewState(EditGolferDetailsViewState.EditGuest));
            Tap(Resource.Id.round_edit_golfer_name, () => viewModel?.ShowPublicProfile());
            viewModel.Initialize();
        }

        protected override void OnViewGone()
        {
            viewModel?.Dispose();
            // Cleared so the tap handlers above stop reaching a disposed view model.
            viewModel = null;
        }

        public void IsBusy(bool showSpinner) => OnUi(() => Show(Resource.Id.round_edit_golfer_busy, showSpinner));

        /// <summary>
        /// Only the name is shown; the initials and image uri are not used by this screen.
        /// </summary>
        public void UpdateUserImageAndName(string name, string initials, string profileImageUri) => OnUi(() => SetText(Resource.Id.round_edit_golfer_name, name));

        /// <summary>
        /// The page's rows: a field's label and value, the tees (the chosen one checked) and their
        /// save button, the handicap to type, a guest's name and e-mail, a side game's buy-in switch.
        /// </summary>
        public void UpdateUI(bool refreshContainingView, bool showBackBtn, List<ViewItem> viewItems, string title, bool showEditGuestBtn) => OnUi(() =>
        {
            SetText(Resource.Id.round_edit_golfer_title, title);
            Show(Resource.Id.round_edit_golfer_back, showBackBtn);
            Show(Resource.Id.round_edit_golfer_edit_guest, showEditGuestBtn);
            // The page's items are all written into this one list.
            var list = List(Resource.Id.round_edit_golfer_items);
            foreach (var item in viewItems)
            {
                switch (item)
                {
                    case EditGolferSubMenuItem field:
                        // Every field row is tappable, but it is enabled only when the item says
                        // it is clickable.
                        Row(list, Resource.Id.round_edit_golfer_field, field.Label + ": " + field.CurrentValue, () => field.TriggerOnClick()).Enabled = field.Clickable;
                        break;
                    case SetupTeeMarkerItem tee:
                        // Only the checked tee gets the check-mark prefix.
                        var chosen = tee.Decoration == ViewItem.DecorationStyle.Checked;
                        Row(list, Resource.Id.round_edit_golfer_tee, (chosen ? "\u2713 " : string.Empty) + tee.SelectionText, () => tee.Click?.Invoke());
                        break;
                    case TeeSelectionSaveViewItem save:
                        Row(list, Resource.Id.round_edit_golfer_tee_notice, save.HandicapNotice);
                        Button(list, Resource.Id.round_edit_golfer_tee_save, save.ButtonText, save.SaveAction);
                        break;
                    case HandicapViewItem handicap:
                        // The handicap is written with the invariant culture, so 12.4 shows as
                        // "12.4" whatever the phone's locale.
                        var typed = Field(list, Resource.Id.round_edit_golfer_handicap, handicap.RawHandicap.ToString(CultureInfo.InvariantCulture));
                        Button(list, Resource.Id.round_edit_golfer_handicap_save, GetString(Resource.String.round_save), () =>
                        {
                            // Parsed with the same invariant culture; text that is not a number
                            // sends nothing and leaves the field as typed.
                            if (float.TryParse(typed.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                            {
                                handicap.SetHandicapAction(value);
                            }
                        });
                        break;
                    case EditGolferItem guest:
                        var first = Field(list, Resource.Id.round_edit_golfer_first_name, guest.FirstName);
                        var last = Field(list, Resource.Id.round_edit_golfer_last_name, guest.LastName);
                        var email = Field(list, Resource.Id.round_edit_golfer_email, guest.EmailAddress);
                        // The typed names and e-mail are read at tap time; the gender is passed
                        // back unchanged from the item.
                        Button(list, Resource.Id.round_edit_golfer_guest_save, GetString(Resource.String.round_save), () => guest.UpdateGolferAction(first.Text, last.Text, email.Text, guest.Gender));
                        Button(list, Resource.Id.round_edit_golfer_guest_cancel, GetString(Resource.String.round_cancel), guest.CancelAction);
                        break;
                    case ChallengeOptInViewItem buyIn:
                        var toggle = new Switch(list.Context) { Id = Resource.Id.round_edit_golfer_buy_in, Text = buyIn.SideGameLabel + " " + buyIn.ChallengeAmount, Checked = buyIn.ToggleState, Enabled = buyIn.ToggleEnabled };
                        // The switch waits, disabled, until the buy-in has gone through.
                        toggle.CheckedChange += (s, e) =>
                        {
                            // Disabled at once so the golfer cannot flip the switch again while
                            // the buy-in is in progress. The callback then restores the state the
                            // item reports, which may still be disabled.
                            toggle.Enabled = false;
                            buyIn.OnToggle(toggle.Checked, () => toggle.Enabled = buyIn.ToggleEnabled);
                        };
                        list.AddView(toggle);
                        break;
                }
            }
        });

        /// <summary>
        /// Creates an editable field, appends it to the list and returns it so a save button can
        /// read the typed text later; null text becomes empty.
        /// </summary>
        private static EditText Field(LinearLayout list, int id, string text)
        {
            var field = new EditText(list.Context) { Id = id, Text = text ?? string.Empty };
            list.AddView(field);
            return field;
        }

        /// <summary>
        /// A null action leaves the button tappable but doing nothing.
        /// </summary>
        private static void Button(LinearLayout list, int id, string text, Action tap)
        {
            var button = new Button(list.Context) { Id = id, Text = text };
            button.Click += (s, e) => tap?.Invoke();
            list.AddView(button);
        }

        public void OpenChangeGroup(long currentGroupId, IList<GolfOutingRoundTeeGroup> groups, RecentSocialInteractionProfileEntryBase golferProfile, RoundGolferItem golferItem) =>
            Open(ChangeGroupScreen.Name, new ChangeGroupScreen.Request(groups, golferItem, null));

        /// <summary>
        /// Closing simply goes back to the scorecard.
        /// </summary>
        public void Close() => GoBack();

        /// <summary>
        /// The scorecard under this screen builds itself again when it comes back, so it shows
        /// the change then.
        /// </summary>
        public void RefreshParentView()
        {
        }

        /// <summary>
        /// Widened to long, the id type the public profile screen is opened with.
        /// </summary>
        public void ShowPublicProfile(int profileID) => Open(MainActivity.PublicProfileScreen, (long)profileID);

        /// <summary>
        /// The golfer's scorecard and what the scorecard allows: whether they are a guest, whether
        /// the page may be edited, and the round's side games.
        /// </summary>
        public record Request(bool IsGuest, bool Editable, PlayerScorecard Scorecard, IList<CasualPlaySideGameDetail> SideGames);
    }
}
