/*
 * Lays out competition setup as rows built from the view model's card groups. It answers the view
 * model's calls by opening pickers, the date editor, the course search or the new competition's
 * details. The first OnResume lets the view model build its items. On later resumes it compares
 * the course the round setup service holds with the one held when the course search opened, and
 * passes on a newly picked course. Every change redraws the whole list. The create button is
 * disabled on tap, and only ActivatePrimaryBtn enables it again.
 */
using System;
using System.Collections.Generic;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Bootstrapping;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.Competitions.ViewModels;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.ScoringEngine.Interfaces;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using Android.Widget;

namespace CyleRa.Compete.Droid.Screens.Competitions
{
    /// <summary>
    /// The one-screen competition setup (C2), opened from the Play tab: course, privacy, name and
    /// rules, dates, fee and the advanced settings as cards (006's SetupCompetitionViewModel); the
    /// course is picked on the course search and taken over when the golfer comes back.
    /// </summary>
    public class SetupCompetitionScreen : CompetitionScreen, ISetupCompetitionViewManager
    {
        private SetupCompetitionViewModel viewModel;
        /// <summary>
        /// The selected course when the course search was opened. OnResume compares it by reference
        /// to tell whether another course was picked.
        /// </summary>
        private GolfCourse courseBeforeSearch;
        /// <summary>
        /// True only from ShowCourseSelectView until the next OnResume, so a selected course that
        /// changed for some other reason is not taken over.
        /// </summary>
        private bool searchingCourse;

        protected override int Layout => Resource.Layout.screen_setup_competition;

        public Action<long, List<ViewItem>> UpdateCompFormatListAction { get; set; }

        protected override void Start()
        {
            // If Start runs again, the existing view model and its items are kept.
            viewModel ??= new SetupCompetitionViewModel(this, Locator.Get<ICompetitionSetupService>(), Locator.Get<IGolfCoursesService>(), Locator.Get<IAuthenticationService>(), Locator.Get<IDeviceLocationManager>());
            SetText(Resource.Id.comp_setup_create, viewModel.PrimaryBtnText);
            OnClick(Resource.Id.comp_setup_create, () =>
            {
                // Disabled before the action runs, so a second tap cannot start it again. The view
                // model turns it back on through ActivatePrimaryBtn.
                Find<Button>(Resource.Id.comp_setup_create).Enabled = false;
                viewModel.PerformPrimaryAction();
            });
        }

        /// <summary>
        /// Sets the competition up the first time (and after a log-in); back from the course search,
        /// takes the course picked there.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            // Null items mean setup has not been built yet. The early return skips UpdateUi, whose
            // loop would fail on a null list.
            if (viewModel.CompSetupItems == null)
            {
                viewModel.ViewActivated();
                return;
            }

            var picked = Locator.Get<IRoundSetupService>().SelectedGolfCourse;
            // A null selection or the same course object as before leaves the current course
            // unchanged.
            if (searchingCourse && picked != null && picked != courseBeforeSearch)
            {
                viewModel.OnSelectedCourseChanged(new CourseItem(picked));
            }

            // Cleared on every resume, so a later resume that does not come from the search takes
            // no course.
            searchingCourse = false;
            UpdateUi();
        }

        public void UpdateUi() => Ui(() =>
        {
            var list = Find<LinearLayout>(Resource.Id.comp_setup_items);
            list.RemoveAllViews();
            foreach (var card in viewModel.CompSetupItems)
            {
                // Every top-level item must be a CompSetupCardGroupItem; any other type makes this
                // cast throw.
                foreach (var item in ((CompSetupCardGroupItem)card).CompSetupItems)
                {
                    Add(list, item);
                }
            }
        });

        /// <summary>
        /// A single card's change redraws all rows, since the rows are rebuilt from the items each
        /// time.
        /// </summary>
        public void UpdateCardItem(int position) => UpdateUi();

        /// <summary>
        /// The rows are all shown at once: there is nothing to scroll to.
        /// </summary>
        public void ScrollToPosition(int position)
        {
        }

        public void OnNotAuthenticated() => Ui(() => MainActivity.Current.ShowLoginView());

        public void NavigateBack() => Ui(Back);

        public void ShowCourseSelectView() => Ui(() =>
        {
            // Remembered before the search opens, so OnResume can tell a new pick from an
            // unchanged selection.
            courseBeforeSearch = Locator.Get<IRoundSetupService>().SelectedGolfCourse;
            searchingCourse = true;
            Open(CoursePlay.CoursePlayLandingScreen.CourseSearchScreen, null);
        });

        public void ShowModifyDateTime(CompSetupSelectDateTimeItem item) => Ui(() => EditDate(item.Data, item.DateTimeChangedAction));

        /// <summary>
        /// Time and date both use the one editor on the item's value and its change callback.
        /// </summary>
        public void ShowSelectTime(CompSetupSelectDateTimeItem item) => ShowModifyDateTime(item);

        public void ShowSelectDate(CompSetupSelectDateTimeItem item) => ShowModifyDateTime(item);

        public void ShowMarkerSelectionView(IList<TeeMarker> markers, string selected, Gender gender, Action<TeeMarker> handler) => Ui(() =>
            Pick(GetString(gender == Gender.Female ? Resource.String.comp_womens_tees : Resource.String.comp_mens_tees), markers, m => m.Name, handler));

        public void ShowCompFormatSelectView(int formatSelected) => Ui(() =>
            Pick(GetString(Resource.String.comp_format), viewModel.GameFormats, f => f.Label, f =>
            {
                f.Click();
                // After the chosen format's own click, the round type is brought into line with
                // it.
                viewModel.UpdateRoundType();
            }));

        public void ShowPayoutSelectView(int selected) => Ui(() => Pick(GetString(Resource.String.comp_payout), viewModel.PaymentTypes, p => p.Label, p => p.Click()));

        public void ActivatePrimaryBtn() => Ui(() => Find<Button>(Resource.Id.comp_setup_create).Enabled = true);

        public void ShowCompetitionsDetails(int competitionId) => Ui(() =>
        {
            // Leaves setup first, so the details screen opens in its place.
            Back();
            // The int id is widened to the long that the details screen is opened with.
            Open("competition_details", (long)competitionId);
        });

        private void Add(LinearLayout list, ViewItem item)
        {
            switch (item)
            {
                case CompSetupCourseItem course:
                    // A course row that is not clickable gets no handler. The date and tee rows
                    // follow the same rule.
                    Row(list, Resource.Id.comp_setup_course, Line(course.NameText, course.AddressText), course.Clickable ? course.Click : null);
                    break;
                case CompSetupPrivacyItem privacy:
                    // The picked option is stored on the item's Data before Click is called.
                    Row(list, Resource.Id.comp_setup_privacy, Line(privacy.TitleText, privacy.Data.GetLongName()), () => Pick(privacy.TitleText, privacy.Options, o => o.GetLongName(), o =>
                    {
                        privacy.Data = o;
                        privacy.Click();
                    }));
                    break;
                case CompSetupNameItem name:
                    // Each edit stores the text on the item, then calls the item's click. The
                    // rules field does the same.
                    Field(list, Resource.Id.comp_setup_name, name.PlaceholderText, name.Data, text =>
                    {
                        name.Data = text;
                        name.Click();
                    });
                    break;
                case CompSetupRulesItem rules:
                    Field(list, Resource.Id.comp_setup_rules, rules.PlaceholderText, rules.Data, text =>
                    {
                        rules.Data = text;
                        rules.Click();
                    });
                    break;
                case CompSetupStartDateItem start:
                    Row(list, Resource.Id.comp_setup_start, Line(start.TitleText, start.DateTimeSelectedFormatted), start.Clickable ? start.Click : null);
                    break;
                case CompSetupEndDateItem end:
                    Row(list, Resource.Id.comp_setup_end, Line(end.TitleText, end.DateTimeSelectedFormatted), end.Clickable ? end.Click : null);
                    break;
                case CompSetupEntryFeeItem fee:
                    // Unlike the other toggles, this one does not store the new state on Data;
                    // only Click is called. The amount field shows on a redraw only while Data is
                    // true.
                    Toggle(list, Resource.Id.comp_setup_fee_on, fee.TitleLabel, fee.Data, on => fee.Click());
                    if (fee.Data)
                    {
                        // The amount field starts empty. Text that does not parse, including empty
                        // text, sets the fee to 0. double.TryParse uses the current culture, so
                        // "12,5" reads as 12.5 where the comma is the decimal separator.
                        Field(list, Resource.Id.comp_setup_fee, fee.CurrencySymbol, null, text => fee.UpdateEntryFee(double.TryParse(text, out var amount) ? amount : 0));
                    }

                    break;
                case CompSetupPayoutItem payout:
                    Row(list, Resource.Id.comp_setup_payout, Line(payout.TitleText, payout.ValueText), payout.Click);
                    break;
                case CompSetupAdvancedSettingsItem advanced:
                    Row(list, Resource.Id.comp_setup_advanced, Line(advanced.TitleText, advanced.DetailText), advanced.Click);
                    break;
                case SetupTeeMarkerItem tee:
                    Row(list, Resource.Id.comp_setup_tee, Line(tee.NameText, tee.TeeNameText), tee.Clickable ? tee.Click : null);
                    break;
                case CompSetupGolfersItem golfers:
                    Field(list, Resource.Id.comp_setup_golfers, golfers.PlaceHolderText, golfers.DataText, text =>
                    {
                        // Text that is not a whole number in short range, such as "40000" or "",
                        // stores 0 golfers.
                        golfers.Data = short.TryParse(text, out var count) ? count : (short)0;
                        golfers.Click();
                    });
                    break;
                case CompSetupCompFormatItem format:
                    Row(list, Resource.Id.comp_setup_format, Line(format.TitleText, format.CompetitionFormatText), format.Click);
                    break;
                case CompSetupHandicapItem handicap:
                    Toggle(list, Resource.Id.comp_setup_handicap, Line(handicap.TitleText, handicap.HandicapPercentText), handicap.Data, on =>
                    {
                        handicap.Data = on;
                        // Turning handicap on sets 100 percent and turning it off sets 0; this row
                        // never sets a value in between.
                        handicap.HandicapPercent = on ? 100 : 0;
                        handicap.Click();
                    });
                    break;
                case CompSetupInviteItem invite:
                    Toggle(list, Resource.Id.comp_setup_invites, Line(invite.TitleText, invite.SubtitleText), invite.Data, on =>
                    {
                        invite.Data = on;
                        invite.Click();
                    });
                    break;
            }
        }
    }
}
