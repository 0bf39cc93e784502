/*
 * Builds a competition's page from the rows and primary button that the view model sends, and
 * turns taps on the page back into view model calls. The constructor keeps either a search code or
 * an id. Both stay as properties on the screen, which is passed to the view model as its view
 * manager. Start creates the view model only once, so later Start calls reuse it and its state,
 * but the click handlers are bound on every call. OnResume then asks the view model to load. Each
 * response replaces all the listed rows and swaps the button held in primary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Provider;
using Android.Widget;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Social.Media;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// A competition's page (C6-C9): what it is, who is in, and the actions the golfer may take
    /// (join with the join code and gender, leave, cancel, share, the leaderboard, edit, invite,
    /// start the round; after joining, the calendar and a tee time) (006's CompetitionDetailsViewModel).
    /// Opened with the competition's id, or its search code.
    /// </summary>
    public class CompetitionDetailsScreen : CompetitionScreen, ICompetitionDetailsViewManager
    {
        private CompetitionDetailsViewModel viewModel;
        /// <summary>
        /// The button from the latest CompetitionDetailResponse. While it is null, the primary
        /// control is hidden and a tap on it does nothing.
        /// </summary>
        private CompetitionDetailActionButtonItem primary;

        public CompetitionDetailsScreen(object competition)
        {
            // A string is taken as the search code, and CompetitionId stays 0. Anything else goes
            // through Convert.ToInt64: an int 42 becomes 42L, null becomes 0, and a value that
            // cannot convert throws.
            if (competition is string code)
            {
                CompetitionSearchCode = code;
            }
            else
            {
                CompetitionId = Convert.ToInt64(competition);
            }
        }

        protected override int Layout => Resource.Layout.screen_competition_details;

        public long CompetitionId { get; set; }

        public string CompetitionSearchCode { get; set; }

        /// <summary>
        /// Read by the next CompetitionDetailResponse, which clears it and then shows the
        /// registration confirmation.
        /// </summary>
        public bool ShowRegistrationModal { get; set; }

        public bool JoinRecentCreatedCompModal { get; set; }

        public bool ClearBackStack { get; set; }

        protected override void Start()
        {
            // Only the first Start builds and initializes the view model, so running Start again
            // does not reset the competition it already holds.
            if (viewModel == null)
            {
                viewModel = new CompetitionDetailsViewModel(this, Locator.Get<IAuthenticationService>(), Locator.Get<ISocialProfileService>(), Locator.Get<ICompetitionDetailsService>(),
                    Locator.Get<ICompetitionEntriesService>(), Locator.Get<ICompetitionInvitesService>(), Locator.Get<IBitmapPhotoRepository>());
                viewModel.Initialize();
            }

            // The handler reads primary when the button is tapped, not when it is bound. A tap
            // therefore always runs the button from the latest response.
            OnClick(Resource.Id.comp_detail_primary, () => primary?.Action?.Invoke());
            OnClick(Resource.Id.comp_detail_code_ok, () =>
            {
                // The panel is hidden before verifying. The text goes to the view model exactly as
                // typed, even when it is empty.
                Show(Resource.Id.comp_detail_code_panel, false);
                viewModel.VerifyJoinCompetitionCode(Find<EditText>(Resource.Id.comp_detail_code).Text);
            });
            OnClick(Resource.Id.comp_registered_calendar, viewModel.AddCompetitionToCalendar);
            OnClick(Resource.Id.comp_registered_book, viewModel.BookThisCourseForCompetition);
            OnClick(Resource.Id.comp_registered_close, () => Show(Resource.Id.comp_registered_panel, false));
        }

        /// <summary>
        /// Loads whenever the screen comes back (from the log-in, the profile, the edit or the invites).
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so the rows are requested again each time the screen comes
            // back.
            viewModel.Load();
        }

        public void CompetitionDetailResponse(List<BaseCompDetailItem> itemsList, CompetitionDetailActionButtonItem primaryActionBtn) => Ui(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.comp_detail_items);
            // The old rows are removed first, so a reload replaces them and does not append a
            // second copy.
            list.RemoveAllViews();
            foreach (var item in itemsList)
            {
                Add(list, item);
            }

            primary = primaryActionBtn;
            // A null button hides the primary control. Its text is still set, to null in that
            // case.
            Show(Resource.Id.comp_detail_primary, primary != null);
            SetText(Resource.Id.comp_detail_primary, primary?.ActionText);
            // The flag is cleared before the confirmation is shown, so a later reload will not
            // show it again.
            if (ShowRegistrationModal)
            {
                ShowRegistrationModal = false;
                ShowRegistrationConfirmation();
            }
        });

        public void ShowJoinCompetition(List<BaseJoinCompItem> joinCompItems) => Ui(() => ShowJoinSheet(joinCompItems));

        /// <summary>
        /// An update takes the same path as the first showing: the join sheet is shown again with
        /// the new items.
        /// </summary>
        public void UpdateJoinCompetitionModel(List<BaseJoinCompItem> joinCompItems) => ShowJoinCompetition(joinCompItems);

        public void ShowRegistrationConfirmation() => Ui(() =>
        {
            // The message is read from the view model when the panel opens, not stored on the
            // screen.
            SetText(Resource.Id.comp_registered_message, viewModel.JoinConfirmationMessage);
            Show(Resource.Id.comp_registered_panel, true);
        });

        public void AskForJoinCompetitionCode() => Ui(() =>
        {
            // The field is emptied each time, so a code typed earlier is not sent again by
            // mistake.
            Find<EditText>(Resource.Id.comp_detail_code).Text = string.Empty;
            Show(Resource.Id.comp_detail_code_panel, true);
        });

        public void ShowLoginView() => Ui(() => MainActivity.Current.ShowLoginView());

        public void ShowEditProfile() => Ui(() => Open(MainActivity.AccountEditScreen, null));

        public void ShowLeaderboard(long competitionId) => Ui(() => Open("live_leaderboard", competitionId));

        public void ShowCloseCompetition(long competitionId) => Ui(() => Open("close_competition", competitionId));

        /// <summary>
        /// Hands the competition to the device's calendar as an event to add.
        /// </summary>
        public void AddCompetitionToCalendar() => Ui(() =>
        {
            // The competition is read from the view model when the tap happens, so it is the one
            // loaded most recently.
            var competition = viewModel.Competition;
            // The start and end times are given the UTC kind before conversion. A DateTimeOffset
            // built from a time with no kind uses the device's offset, which would shift the event
            // by the local time zone.
            var calendar = new Intent(Intent.ActionInsert, CalendarContract.Events.ContentUri)
                .PutExtra(CalendarContract.Events.InterfaceConsts.Title, competition.Title)
                .PutExtra(CalendarContract.Events.InterfaceConsts.EventLocation, viewModel.GolfCourse?.CourseName ?? string.Empty)
                .PutExtra(CalendarContract.ExtraEventBeginTime, new DateTimeOffset(DateTime.SpecifyKind(competition.StartTimeUtc, DateTimeKind.Utc)).ToUnixTimeMilliseconds())
                .PutExtra(CalendarContract.ExtraEventEndTime, new DateTimeOffset(DateTime.SpecifyKind(competition.EndTimeUtc, DateTimeKind.Utc)).ToUnixTimeMilliseconds());
            MainActivity.Current.StartActivity(calendar);
        });

        public void OpenUrl(string url) => Ui(() => Browse(url));

        public void ShowInviteFriends(long competitionId, int divisionId) => Ui(() => Open("invite_friends", (competitionId, divisionId)));

        public void ShowRegistrationAndInvites(string easySearch, bool canModifyInvites, bool canInvite, long competitionId, int divisionId) => Ui(() =>
            Open("competition_invite_list", (easySearch, canModifyInvites, canInvite, competitionId, divisionId)));

        public void ShowCompetitionFormatInfo(string title, string info) => Ui(() => Inform(title, info));

        public void ShowEditCompetition(long competitionId) => Ui(() => Open("edit_competition", competitionId));

        /// <summary>
        /// Maps each item type to its row. A type not listed here adds nothing. Status and action
        /// rows are disabled rather than hidden.
        /// </summary>
        private void Add(LinearLayout list, BaseCompDetailItem item)
        {
            switch (item)
            {
                case CompetitionDetailHeaderItem header:
                    Row(list, Resource.Id.comp_detail_header, Line(header.CompetitionName, header.Dates, header.Hours, header.Visibility.GetLongName()));
                    // The edit row is added only when the header carries an edit action.
                    if (header.EditAction != null)
                    {
                        Row(list, Resource.Id.comp_detail_edit, GetString(Resource.String.comp_edit), header.EditAction);
                    }

                    break;
                case CompetitionDetailStatusBarItem bar:
                    foreach (var status in bar.Items)
                    {
                        // Each status entry gets its own row. Only the Disable state greys a row
                        // out; every other state leaves it tappable.
                        Row(list, Resource.Id.comp_status, status.ActionText, status.Action).Enabled = status.State != CompDetailStatusBarItemState.Disable;
                    }

                    break;
                case CompetitionDetailItem detail:
                    Row(list, Resource.Id.comp_detail_row, Line(detail.TitleText, detail.DescriptionText, detail.DetailText));
                    break;
                case CompetitionDetailFormatItem format:
                    Row(list, Resource.Id.comp_detail_format, Line(format.TitleText, format.DescriptionText), format.ShowInfoAction);
                    break;
                case CompetitionDetailInvitesItem invites:
                    // If there is at least one invite, the row shows the initials joined by
                    // spaces, so AB and CD give "AB CD". A null or empty invite list shows
                    // EmptyMessage.
                    Row(list, Resource.Id.comp_detail_invites, Line(invites.TitleText, invites.Count, invites.Invites?.Count > 0 ? string.Join(" ", invites.Invites.Select(i => i.Initials)) : invites.EmptyMessage), invites.Action);
                    break;
                case CompetitionDetailShareItem share:
                    // The id is filled into the comp_share_id format. The password line is null,
                    // and so left out, when the password is null or empty.
                    Row(list, Resource.Id.comp_detail_share, Line(share.Description, string.Format(GetString(Resource.String.comp_share_id), share.CompetitionId),
                        string.IsNullOrEmpty(share.Password) ? null : string.Format(GetString(Resource.String.comp_share_password), share.Password)), share.ShareAction);
                    break;
                case CompetitionDetailActionButtonItem action:
                    Row(list, Resource.Id.comp_detail_action, action.ActionText, action.Action).Enabled = action.Enable;
                    break;
                case CompetitionDetailHostItem host:
                    Row(list, Resource.Id.comp_detail_host, Line(host.TitleText, host.FullName));
                    break;
                case CompetitionDetailAboutItem about:
                    Row(list, Resource.Id.comp_detail_about, Line(about.TitleText, about.DescriptionText));
                    break;
            }
        }
    }
}
