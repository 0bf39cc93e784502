/*
 * Picks golfers and guests for either a round's group or a competition division's invites. Which
 * one depends on the constructor used, since that sets exactly one of the two requests. OnViewMade
 * builds the matching view model, wires the search, done, guest-form and card buttons, and then
 * initializes and loads the view model. The view model pushes rows through LoadItems and
 * LoadMoreItems and updates single golfers through UpdateItemRow. The rows map links each golfer
 * item to its row so its text can change in place. The guest form shares the modifying and gender
 * fields between ShowForm, the gender buttons and AddGuest.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Widget;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Features.Friends.ViewModels;
using CyleRa.Compete.Social.Models;
using CyleRa.Services.Graph.Abstractions.V1.Models.Form;
using CyleRa.Services.Graph.Abstractions.V2.Models.Customer.SocialInteraction;
using Cylera.Mobile.Services.Common.Droid.Util;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Gender = CyleRa.Services.Graph.Abstractions.V1.Models.Customer.Gender;

namespace CyleRa.Compete.Droid.Screens.Round
{
    /// <summary>
    /// The friends-and-guests picker (006's GroupFriendListViewModel for a round's group, or
    /// CompInvitesFriendListViewModel for a competition's invites): recent golfers and friends to
    /// tick, a search, and the guest form (typed, or filled from a contact the phone picks); the
    /// selection below the list, confirmed with done.
    /// </summary>
    public class FriendListScreen : RoundScreen, IBaseFriendListViewManager, IAutoFillFromContact
    {
        /// <summary>
        /// Key for opening the picker for a round's group.
        /// </summary>
        public const string GroupName = "group_friend_list";
        /// <summary>
        /// Key for opening the picker for a competition's invites.
        /// </summary>
        public const string CompInvitesName = "comp_invites_friend_list";

        private readonly GroupRequest group;
        private readonly CompInvitesRequest invites;
        /// <summary>
        /// Holds only rows built since the last LoadItems, so updates reach items on screen now.
        /// </summary>
        private readonly Dictionary<CustomerProfileViewItem, TextView> rows = new Dictionary<CustomerProfileViewItem, TextView>();
        private BaseFriendListViewModel viewModel;
        /// <summary>
        /// The guest being changed; null while the form adds a new guest.
        /// </summary>
        private RecentSocialInteractionOffPlatformContactProfileEntry modifying;
        /// <summary>
        /// The golfer whose card is open, read when a card button is tapped.
        /// </summary>
        private CustomerProfileDetailViewItem detail;
        /// <summary>
        /// The gender chosen in the guest form, kept between the gender taps and AddGuest.
        /// </summary>
        private Gender? gender;
        /// <summary>
        /// Raised while the screen empties the search box itself, so that change does not start a
        /// search.
        /// </summary>
        private bool clearingSearch;

        public FriendListScreen(GroupRequest group)
        {
            this.group = group ?? throw new ArgumentNullException(nameof(group));
        }

        public FriendListScreen(CompInvitesRequest invites)
        {
            this.invites = invites ?? throw new ArgumentNullException(nameof(invites));
        }

        protected override int LayoutId => Resource.Layout.screen_group_friend_list;

        /// <summary>
        /// The confirmed selection goes to the opener, then the picker closes.
        /// </summary>
        public Action<IList<RecentSocialInteractionProfileEntryBase>> SelectedItemsCallback => group == null ? null : selection =>
        {
            group.Confirmed(selection);
            GoBack();
        };

        protected override void OnViewMade()
        {
            if (group != null)
            {
                // The group's current golfers are preselected and other groups' golfers blocked,
                // and adding by e-mail is always offered.
                var groupList = new GroupFriendListViewModel(this) { BlockedPlayers = group.Blocked, DisclaimerText = group.Disclaimer, SelectionLimit = group.SelectionLimit, ShowAddFriendByEmail = true };
                // The group's current golfers are set as selected before the view model is stored
                // and initialized.
                groupList.SetSelectedItems(group.Selected);
                viewModel = groupList;
                SetText(Resource.Id.round_friends_title, group.Title);
            }
            else
            {
                viewModel = new CompInvitesFriendListViewModel(this) { CompetitionId = invites.CompetitionId, DivisionId = invites.DivisionId };
                // Competition invites have no title, so the title view is hidden.
                Show(Resource.Id.round_friends_title, false);
            }

            // Set before Initialize so contact picks fill this screen's form.
            viewModel.AutoFillForm = this;
            Find<EditText>(Resource.Id.round_friends_search).TextChanged += (s, e) => Searched();
            Tap(Resource.Id.round_friends_done, () => viewModel?.SendFriendSelection());
            Tap(Resource.Id.round_friends_form_contacts, () => viewModel?.PromptForContact());
            Tap(Resource.Id.round_friends_form_add, AddGuest);
            Tap(Resource.Id.round_friends_form_cancel, () => Show(Resource.Id.round_friends_form, false));
            // The male and female buttons trigger the view model's first and second gender items,
            // so GenderList needs at least two entries.
            Tap(Resource.Id.round_friends_form_male, () => viewModel?.GenderList[0].TriggerOnClick());
            Tap(Resource.Id.round_friends_form_female, () => viewModel?.GenderList[1].TriggerOnClick());
            Tap(Resource.Id.round_friends_detail_primary, () => RunDetailAction(card => card.PrimaryAction));
            Tap(Resource.Id.round_friends_detail_secondary, () => RunDetailAction(card => card.SecondaryAction));
            Tap(Resource.Id.round_friends_detail_close, () => Show(Resource.Id.round_friends_detail, false));
            // Initialize comes before Load, and both run after every handler is wired.
            viewModel.Initialize();
            viewModel.Load();
        }

        protected override void OnViewGone()
        {
            // Drops the view model and the row map, so later callbacks neither reach a released
            // view model nor update rows that are gone.
            Release(viewModel);
            viewModel = null;
            rows.Clear();
        }

        public void IsBusy(bool isBusy) => ShowBusy(Resource.Id.round_friends_busy, isBusy);

        private void Searched()
        {
            var text = Find<EditText>(Resource.Id.round_friends_search).Text;
            // Ignores the change made by ClearSearchField and any typing after the view model is
            // gone.
            if (clearingSearch || viewModel == null)
            {
                return;
            }

            // Blank or whitespace-only text clears the search rather than searching for spaces.
            if (string.IsNullOrWhiteSpace(text))
            {
                viewModel.ClearSearch();
            }
            else
            {
                viewModel.Search(text);
            }
        }

        #region The list

        public void LoadItems(List<ViewItem> items) => OnUi(() =>
        {
            // The map is emptied because this call rebuilds all rows.
            rows.Clear();
            AddRows(List(Resource.Id.round_friends_items), items);
            RefreshFooterView();
            // The footer and selection count are refreshed with each full load.
            RefreshSelectionLabel();
        });

        public void LoadMoreItems(List<ViewItem> items) => OnUi(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.round_friends_items);
            var more = list.FindViewById(Resource.Id.round_friends_more);
            // Drops the old "more" row so the next page follows the last golfer; the new page adds
            // its own "more" row if there is another.
            if (more != null)
            {
                list.RemoveView(more);
            }

            // Unlike LoadItems, the map is not cleared here, so earlier golfers stay updatable.
            AddRows(list, items);
        });

        private void AddRows(LinearLayout list, IEnumerable<ViewItem> items)
        {
            foreach (var item in items)
            {
                switch (item)
                {
                    case HeaderFriendListItem header:
                        Row(list, Resource.Id.round_friends_header, header.TitleLabel);
                        break;
                    case GroupDisclaimerItem disclaimer:
                        Row(list, Resource.Id.round_friends_disclaimer, disclaimer.Title);
                        break;
                    case AddEmailItem email:
                        Row(list, Resource.Id.round_friends_add_email, email.TitleLabel + " " + email.ActionLabel, () => email.TriggerOnClick());
                        break;
                    case AddButtonRow buttons:
                        foreach (var button in buttons.Items.OfType<CircleButtonItem>())
                        {
                            // Add-guest and QR images get their own row ids; any other image is
                            // treated as the share-link button.
                            var id = button.Image == ImageIcon.AddGuest ? Resource.Id.round_friends_add_guest
                                : button.Image == ImageIcon.QRCode ? Resource.Id.round_friends_scan : Resource.Id.round_friends_share_link;
                            Row(list, id, button.Title, () => button.TriggerOnClick());
                        }

                        break;
                    case CustomerProfileViewItem golfer:
                        var row = Row(list, Resource.Id.round_friends_golfer, GolferText(golfer), () => golfer.TriggerOnClick());
                        // A disabled golfer row shows but ignores taps.
                        row.Enabled = golfer.Enabled;
                        // Keyed by the item, so a later UpdateItemRow with the same item finds
                        // this row.
                        rows[golfer] = row;
                        break;
                    // Tapping the "more" row asks the view model for the next page.
                    case ViewItemMore:
                        Row(list, Resource.Id.round_friends_more, GetString(Resource.String.round_more), () => viewModel?.LoadMore());
                        break;
                    case EmptyFriendListMessageItem empty:
                        Row(list, Resource.Id.round_friends_empty, empty.Title + " " + empty.SubTitle);
                        Row(list, Resource.Id.round_friends_empty_action, empty.ActionLabel, () => empty.Click?.Invoke());
                        break;
                }
            }
        }

        private static string GolferText(CustomerProfileViewItem golfer) =>
            golfer.NameText + (golfer.Decoration == ViewItem.DecorationStyle.Checked ? " \u2713" : string.Empty) + (golfer is CompInviteProfileViewItem invited ? " " + invited.State : string.Empty);

        public void UpdateItemRow(CustomerProfileViewItem item) => OnUi(() =>
        {
            // An item with no row on screen changes nothing but the footer.
            if (rows.TryGetValue(item, out var row))
            {
                row.Text = GolferText(item);
            }

            RefreshFooterView();
        });

        public void UpdateItemsRow(List<CustomerProfileViewItem> items)
        {
            // A null list updates nothing; each item posts its own UI update.
            foreach (var item in items ?? new List<CustomerProfileViewItem>())
            {
                UpdateItemRow(item);
            }
        }

        /// <summary>
        /// The unselected golfer itself is not used; the footer is rebuilt from the view model's
        /// selection.
        /// </summary>
        public void UnselectedItem(RecentSocialInteractionProfileEntryBase item) => RefreshFooterView();

        /// <summary>
        /// The golfers selected so far, below the list; a tap shows the golfer's card.
        /// </summary>
        public void RefreshFooterView() => OnUi(() =>
        {
            var list = List(Resource.Id.round_friends_selected);
            // Lists the view model's current selection; with no view model, the list is left
            // without golfers.
            foreach (var selected in viewModel?.SelectedViewItems ?? new List<CustomerProfileViewItem>())
            {
                Row(list, Resource.Id.round_friends_selected_golfer, selected.NameText, () => selected.TriggerOnClick());
            }
        });

        public void RefreshSelectionLabel() => OnUi(() =>
        {
            var count = viewModel?.SelectedItems?.Count ?? 0;
            // With a limit the label reads count over limit, for example 3 of 4 picked shows
            // "3/4"; otherwise it is just the count.
            SetText(Resource.Id.round_friends_selection, viewModel?.SelectionLimit is int limit ? $"{count}/{limit}" : count.ToString());
        });

        public void OnSelectedItemsFull() => OnUi(() => SetText(Resource.Id.round_friends_selection, GetString(Resource.String.round_selection_full)));

        public void ClearSearchField() => OnUi(() =>
        {
            // The flag is raised only around the programmatic change, so the TextChanged handler
            // skips it.
            clearingSearch = true;
            SetText(Resource.Id.round_friends_search, string.Empty);
            clearingSearch = false;
        });

        public void ShowPopupFriendDetail(CustomerProfileDetailViewItem item) => OnUi(() =>
        {
            detail = item;
            SetText(Resource.Id.round_friends_detail_name, item.NameText);
            SetText(Resource.Id.round_friends_detail_primary, item.PrimaryText);
            SetText(Resource.Id.round_friends_detail_secondary, item.SecondaryText);
            // Each card button shows only when the card has an action for it.
            Show(Resource.Id.round_friends_detail_primary, item.PrimaryAction != null);
            Show(Resource.Id.round_friends_detail_secondary, item.SecondaryAction != null);
            Show(Resource.Id.round_friends_detail, true);
        });

        /// <summary>
        /// A card action runs before or after the card closes, as it asks.
        /// </summary>
        private void RunDetailAction(Func<CustomerProfileDetailViewItem, ConditionalAction> pick)
        {
            // With no card open, nothing runs; the card is still hidden.
            var action = detail == null ? null : pick(detail);
            // Actions marked to run before closing run while the card is still showing; the rest
            // run after it is hidden.
            if (action?.IsPerformAfterClose == false)
            {
                action.PrimaryAction?.Invoke();
            }

            Show(Resource.Id.round_friends_detail, false);
            if (action?.IsPerformAfterClose == true)
            {
                action.PrimaryAction?.Invoke();
            }
        }

        #endregion

        #region The guest form

        public void ShowAddNewInviteByEmail() => OnUi(() => ShowForm(null));

        public void ShowModifyInviteByEmail(RecentSocialInteractionOffPlatformContactProfileEntry contact) => OnUi(() => ShowForm(contact));

        private void ShowForm(RecentSocialInteractionOffPlatformContactProfileEntry contact)
        {
            // A null contact means a new guest; otherwise the form edits that contact.
            modifying = contact;
            gender = contact?.OffPlatformContact?.Gender;
            SetText(Resource.Id.round_friends_form_title, contact == null ? viewModel.GuestInviteSectionTitle : viewModel.GuestInviteSectionModifyTitle);
            Find<TextView>(Resource.Id.round_friends_form_description).TextFormatted = HtmlUtil.CreateHtmlSpan(viewModel.GuestInviteSectionDescription);
            SetText(Resource.Id.round_friends_form_add, viewModel.GuestInviteSectionActionTitle);
            SetText(Resource.Id.round_friends_form_first, contact?.OffPlatformContact?.FirstName ?? string.Empty);
            SetText(Resource.Id.round_friends_form_last, contact?.OffPlatformContact?.LastName ?? string.Empty);
            SetText(Resource.Id.round_friends_form_email, contact?.OffPlatformContact?.EmailAddress ?? string.Empty);
            SetText(Resource.Id.round_friends_form_handicap, contact?.OffPlatformContact?.Handicap?.ToString(CultureInfo.InvariantCulture) ?? string.Empty);
            Find<TextView>(Resource.Id.round_friends_form_email).Error = null;
            Find<TextView>(Resource.Id.round_friends_form_first).Error = null;
            Show(Resource.Id.round_friends_form_extra, viewModel.IsExtraDataRequired);
            // With no stored gender, Male is highlighted and becomes the chosen gender.
            RefreshSelectedGender(gender ?? Gender.Male);
            Show(Resource.Id.round_friends_form, true);
        }

        /// <summary>
        /// Adds the typed guest (or saves the guest being changed) when the view model accepts the
        /// e-mail and name; otherwise the field says why.
        /// </summary>
        private void AddGuest()
        {
            var first = Find<EditText>(Resource.Id.round_friends_form_first).Text;
            var last = Find<EditText>(Resource.Id.round_friends_form_last).Text;
            var email = Find<EditText>(Resource.Id.round_friends_form_email).Text;
            // The e-mail check comes first and stops the add on failure with its own error
            // message.
            if (!viewModel.VerifyEmail(email, modifying))
            {
                Find<TextView>(Resource.Id.round_friends_form_email).Error = GetString(Resource.String.round_guest_email_taken);
                return;
            }

            // Names are checked only when the view model needs extra guest data. The check uses
            // first and last joined and trimmed, so a first name with an empty last name is
            // checked on its own.
            if (viewModel.IsExtraDataRequired && !viewModel.VerifyName((first + " " + last).Trim(), modifying))
            {
                Find<TextView>(Resource.Id.round_friends_form_first).Error = GetString(Resource.String.round_guest_name_taken);
                return;
            }

            // A handicap that does not parse leaves the value at 0.
            float.TryParse(Find<EditText>(Resource.Id.round_friends_form_handicap).Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var handicap);
            // The form closes before the guest is passed on.
            Show(Resource.Id.round_friends_form, false);
            if (modifying == null)
            {
                // The gender is sent only when extra data is required; otherwise it is null.
                viewModel.AddNewInviteByEmail(email, first, last, handicap, viewModel.IsExtraDataRequired ? gender : null);
                return;
            }

            // An existing guest is changed in place on the contact object and then handed back.
            modifying.OffPlatformContact.FirstName = first;
            modifying.OffPlatformContact.LastName = last;
            modifying.OffPlatformContact.EmailAddress = email;
            modifying.OffPlatformContact.Handicap = (decimal)handicap;
            // A form with no gender chosen keeps the contact's own gender.
            modifying.OffPlatformContact.Gender = gender ?? modifying.OffPlatformContact.Gender;
            viewModel.ModifiedInviteByEmail(modifying);
        }

        public void RefreshSelectedGender(Gender gender) => OnUi(() =>
        {
            // Stores the choice for AddGuest and highlights the matching button; any other value
            // highlights neither.
            this.gender = gender;
            Find<TextView>(Resource.Id.round_friends_form_male).Selected = gender == Gender.Male;
            Find<TextView>(Resource.Id.round_friends_form_female).Selected = gender == Gender.Female;
        });

        public void AutoFillFromContact(Contact contact) => OnUi(() =>
        {
            SetText(Resource.Id.round_friends_form_first, contact.GivenName ?? string.Empty);
            SetText(Resource.Id.round_friends_form_last, contact.FamilyName ?? string.Empty);
            // Only the contact's first e-mail is used; missing names or e-mails become empty text.
            SetText(Resource.Id.round_friends_form_email, contact.Emails?.FirstOrDefault()?.EmailAddress ?? string.Empty);
        });

        /// <summary>
        /// The app's page in the phone's settings, where contacts may be allowed.
        /// </summary>
        public void OpenAppSettings()
        {
            var intent = new Android.Content.Intent().SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);
            // Points at this app's own settings page through its package name.
            intent.Data = Android.Net.Uri.Parse("package:" + Context.PackageName);
            StartActivity(intent);
        }

        /// <summary>
        /// The phone's own answer for reading contacts (the device's permission setting).
        /// </summary>
        public bool ValidateContactPermissionNativeOs() => Permissions.CheckStatusAsync<Permissions.ContactsRead>().GetAwaiter().GetResult() == PermissionStatus.Granted;

        #endregion

        #region Elsewhere

        public void ShowLoginView() => MainActivity.Current?.ShowLoginView();

        public void NavigateBack() => GoBack();

        /// <summary>
        /// The share screen is opened without an argument.
        /// </summary>
        public void ShowShareScreen() => Open(Results.ShareRoundScreen.Name, null);

        /// <summary>
        /// The share task is discarded, so this returns before the share sheet closes.
        /// </summary>
        public void ShareLink(string url) => _ = Share.RequestAsync(new ShareTextRequest { Uri = url });

        public void ShowFindFriends() => Open(MainActivity.FindFriendsScreen, null);

        public void ShowPublicProfile(long profileId) => Open(MainActivity.PublicProfileScreen, profileId);

        #endregion

        /// <summary>
        /// The picker as a group's: its golfers (selected), the other groups' (blocked), the title,
        /// how many may be picked, a disclaimer, and what to do with the confirmed selection.
        /// </summary>
        public record GroupRequest(IList<RecentSocialInteractionProfileEntryBase> Selected, IList<RecentSocialInteractionProfileEntryBase> Blocked, string Title, int SelectionLimit, string Disclaimer,
            Action<IList<RecentSocialInteractionProfileEntryBase>> Confirmed);

        /// <summary>
        /// The picker as a competition division's invites.
        /// </summary>
        public record CompInvitesRequest(long CompetitionId, long DivisionId)
        {
            /// <summary>
            /// The request from what the competition's screen opens it with: this, or a tuple of
            /// the competition and division ids.
            /// </summary>
            public static CompInvitesRequest From(object argument) => argument as CompInvitesRequest
                ?? (argument is ITuple ids && ids.Length >= 2 ? new CompInvitesRequest(Convert.ToInt64(ids[0]), Convert.ToInt64(ids[1])) : new CompInvitesRequest(Convert.ToInt64(argument), 0));
        }
    }
}
