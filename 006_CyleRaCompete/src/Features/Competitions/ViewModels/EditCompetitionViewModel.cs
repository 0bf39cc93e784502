/*
 * Loads one competition for editing, shows its settings as a list of view rows and saves the
 * edited title, dates, format, visibility and capacity back through the competition services.
 * LoadAsync fetches the competition, its entries, the supported formats and the course, then
 * builds two update requests from the loaded values and the rows from the competition. Row click
 * handlers and the view manager's callbacks change those requests in place. SaveCompetitionAsync
 * reads the editable rows back into the requests, checks them, and sends the competition update
 * before the division update. Load must finish before any edit or save, since both use the
 * requests and Items it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Golf.Abstractions;
using Cylera.Mobile.Services.Authentication.Models;
using Cylera.Mobile.Services.AuthenticationService;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Features.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Features.Competitions.ViewModels
{
    public class EditCompetitionViewModel : BaseViewModel, ISelectCompetitionFormat
    {
        /// <summary>
        /// Built from the loaded default division; SaveCompetitionAsync sends it as the division
        /// update once the competition update has succeeded.
        /// </summary>
        protected CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionDivisionRequest updateCompetitionDivisionRequest;
        /// <summary>
        /// Built from the loaded competition and edited in place by the date, visibility and format
        /// handlers before it is sent on save.
        /// </summary>
        protected CyleRa.Services.Graph.Abstractions.V2.Contracts.Competition.UpdateCompetitionRequest updateCompetitionRequest;
        protected CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDetail competition;
        protected CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse.GolfCourse golfCourse;
        protected List<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionDivisionEntry> competitionEntries;
        protected DateTime compStartTime;
        protected DateTime compEndTime;
        /// <summary>
        /// Lowest golfer capacity the save check accepts, set by LoadAsync; the local of the same
        /// name in SaveCompetitionAsync is the requested capacity.
        /// </summary>
        protected int capacity;
        /// <summary>
        /// Format last picked in the format list; it reaches the request only when the
        /// parameterless UpdateRoundType runs.
        /// </summary>
        protected CyleRa.Services.Graph.Abstractions.V2.Models.Competition.GameFormat competitionFormatSelected;
        /// <summary>
        /// True when the competition starts in the future and the creator is the only entrant (or
        /// there are no entries). It unlocks the start date, visibility and format rows and widens
        /// the end-date limits.
        /// </summary>
        protected bool optionOne;
        protected CyleRa.Compete.Services.GraphApi.Interfaces.ICompetitionsService CompetitionsService { get; }
        protected CyleRa.Compete.Services.Competitions.Interfaces.ICompetitionSetupService CompetitionSetupService { get; }
        protected CyleRa.Compete.Services.GraphApi.Interfaces.ICompetitionEntriesService CompetitionEntriesService { get; }
        protected CyleRa.Compete.Services.GraphApi.Interfaces.IGolfCoursesService GolfCoursesService { get; }
        protected CyleRa.Social.Services.IObscenityFilterService ObscenityFilterService { get; }
        protected Cylera.Mobile.Services.AuthenticationService.IAuthenticationService AuthenticationService { get; }
        protected UserProfile UserProfile;
        public List<SelectableItem<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.GameFormat>> RoundTypeList { get; protected set; }
        public List<SelectableItem<CyleRa.Services.Graph.Abstractions.V2.Models.Competition.CompetitionVisibility>> VisibilityTypeList { get; protected set; }
        /// <summary>
        /// Rows shown by the view; edit handlers find rows here by type and report their index to
        /// UpdateRowData.
        /// </summary>
        protected List<ViewItem> Items { get; set; }
        protected IEditCompetitionViewManager ViewManager { get; }
        /// <summary>
        /// Every dependency is required, so a missing service fails at construction rather than at
        /// the first load or save.
        /// </summary>
        public EditCompetitionViewModel(IEditCompetitionViewManager viewManager, ICompetitionsService competitionsService, ICompetitionSetupService competitionSetupService, ICompetitionEntriesService competitionEntriesService, IObscenityFilterService obscenityFilterService, IAuthenticationService authenticationService, IGolfCoursesService golfCoursesService) : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            CompetitionsService = competitionsService ?? throw new ArgumentNullException(nameof(competitionsService));
            CompetitionSetupService = competitionSetupService ?? throw new ArgumentNullException(nameof(competitionSetupService));
            CompetitionEntriesService = competitionEntriesService ?? throw new ArgumentNullException(nameof(competitionEntriesService));
            ObscenityFilterService = obscenityFilterService ?? throw new ArgumentNullException(nameof(obscenityFilterService));
            AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            GolfCoursesService = golfCoursesService ?? throw new ArgumentNullException(nameof(golfCoursesService));
        }
        public void SaveCompetition()
        {
            // Runs the save in the background without awaiting it; SaveCompetitionAsync catches
            // its own exceptions and clears the busy state itself.
            Task.Run(() => SaveCompetitionAsync());
        }
        protected async Task SaveCompetitionAsync()
        {
            // The busy indicator is set on the UI thread first, and the matching reset at the end
            // runs after both catch blocks, so it is cleared on success, on a validation failure
            // and on an exception.
            RunOnUiThread(() => { ViewManager.IsBusy(true); });
            try
            {
                // Row values are copied into the requests only when the row exists; a missing row
                // leaves the value Load put in the request. The title is trimmed, so a title of
                // spaces becomes empty and fails the check below.
                if (Items.FirstOrDefault(x => x is CompetitionTitleItem) is CompetitionTitleItem competitionName)
                    updateCompetitionRequest.Title = competitionName.Title?.Trim() ?? string.Empty;
                // The row count is narrowed to short to match the division request's capacity.
                if (Items.FirstOrDefault(x => x is CompetitionGolfersCountItem) is CompetitionGolfersCountItem competitionGolfersCountItem)
                    updateCompetitionDivisionRequest.Capacity = (short)competitionGolfersCountItem.GolfersCount;
                if (Items.FirstOrDefault(x => x is CompetitionNotesItem) is CompetitionNotesItem competitionNotesItem)
                    updateCompetitionRequest.CompetitionNotes[CompetitionNoteType.Rules] = competitionNotesItem?.Notes?.Trim() ?? string.Empty;
                // Every failed check adds a bullet line instead of stopping, so one alert lists
                // all problems. For example, an empty title plus end before start gives two lines
                // joined by a newline.
                List<string> errors = new List<string>();
                if (string.IsNullOrWhiteSpace(updateCompetitionRequest.Title))
                {
                    errors.Add("•" + " Please enter a valid competition title.");
                }
                else if (!(await ObscenityFilterService.EvaluateText(updateCompetitionRequest.Title)).Passed)
                {
                    errors.Add("•" + " Competition title contains wording that is not allowed by our system.");
                }
                var capacity = updateCompetitionDivisionRequest.Capacity;
                // The lower bound is the number of golfers entered (at least 2), so capacity can
                // go down to the field already entered.
                if (capacity < this.capacity || capacity > CompetitionDefaults.MaximumGolferCapacity)
                {
                    errors.Add("•" + $" The number of golfers must be between {this.capacity} and {CompetitionDefaults.MaximumGolferCapacity}.");
                }
                // The check applies only when both times have values; with equal times the finish
                // is not after the start and it fails.
                DateTime? updateCompetitionRequestStartDateTimeUtc = updateCompetitionRequest.StartDateTimeUtc;
                DateTime? updateCompetitionRequestEndDateTimeUtc = updateCompetitionRequest.EndDateTimeUtc;
                if (updateCompetitionRequestStartDateTimeUtc.HasValue & updateCompetitionRequestEndDateTimeUtc.HasValue && updateCompetitionRequestStartDateTimeUtc.GetValueOrDefault() >= updateCompetitionRequestEndDateTimeUtc.GetValueOrDefault())
                {
                    errors.Add("•" + " The competition finish date must occur after the start date.");
                }
                // Rules come from the request's notes, filled from the notes row above, or left as
                // loaded when that row is absent.
                updateCompetitionRequest.CompetitionNotes.TryGetValue(CompetitionNoteType.Rules, out var rules);
                if (string.IsNullOrWhiteSpace(rules))
                {
                    errors.Add("•" + " Please enter the competition rules and information.");
                }
                else if (!(await ObscenityFilterService.EvaluateText(rules)).Passed)
                {
                    errors.Add("•" + " Rules and information contains wording that is not allowed by our system.");
                }
                // Any error stops the save entirely: nothing is sent, and the edit view stays open
                // under the alert.
                if (errors.Count > 0)
                {
                    string errorMessage = string.Join("\n", errors);
                    Alert titleAlert = new Alert.Builder().SetTitle("Unable to Setup Competition").SetMessage(errorMessage).Build();
                    RunOnUiThread(() => { AlertUtil.PresentAlert(titleAlert); });
                }
                else
                {
                    try
                    {
                        // The competition is replaced by the server's result, and its id and
                        // default division are then used for the division update. That update is
                        // not sent if the first call throws.
                        competition =
                            await CompetitionsService.UpdateCompetitionAsync(
                                competition.CompetitionId,
                                updateCompetitionRequest);

                        await CompetitionsService.UpdateCompetitionDivisionAsync(
                            competition.CompetitionId,
                            competition.GetDefaultDivision().DivisionId,
                            updateCompetitionDivisionRequest);
                        // The edit view closes only when both updates have returned without
                        // throwing.
                        RunOnUiThread(() => { ViewManager.CloseEditCompetitionView(); });
                    }
                    catch (Exception e)
                    {
                        HandleError(e);
                    }
                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            RunOnUiThread(() => { ViewManager.IsBusy(false); });
        }
        public void Initialize()
        {

        }
        public void Load()
        {
            Task.Run(() => LoadAsync());
        }
        protected async Task LoadAsync()
        {
            RunOnUiThread(() => { ViewManager.IsBusy(true); });
            try
            {
                // Without a competition id nothing is loaded, and the busy flag is simply set and
                // cleared.
                if (ViewManager.CompetitionId.HasValue)
                {
                    // Profile and competition are fetched at once; if either task faults, WhenAll
                    // throws and the outer catch handles it.
                    var taskUserProfileResponse = AuthenticationService.GetUserProfileAsync();
                    var taskCompetitionResponse = CompetitionsService.GetCompetitionDetailAsync((int)ViewManager.CompetitionId.Value);
                    await Task.WhenAll(taskCompetitionResponse, taskUserProfileResponse);
                    if (taskCompetitionResponse.Result != null)
                    {


                        competition = taskCompetitionResponse.Result;
                        // Entries for the default division are fetched in one page of up to
                        // int.MaxValue items, so the count below covers the whole field.
                        var response = await CompetitionEntriesService.GetAllCompetitionEntriesAsync(competition.CompetitionId, competition.GetDefaultDivision().DivisionId, 1, int.MaxValue);
                        competitionEntries = response.Items.ToList() ?? new List<CompetitionDivisionEntry>();


                        // Local copies of the loaded times; compEndTime becomes the end picker's
                        // minimum when optionOne is false.
                        compStartTime = competition.StartTimeUtc.ToLocalTime();
                        compEndTime = competition.EndTimeUtc.ToLocalTime();
                        // This is the lowest capacity the save check will accept: the golfers
                        // entered, floored at 2.
                        capacity = Math.Max(2, competitionEntries.Count(e => !e.IsWithdrawn && !e.IsDisqualified));

                        var competitionFormats = await CompetitionSetupService.GetSupportedGameFormats();
                        // The course is fetched only for course competitions with at least one
                        // course. BuildItems reads golfCourse for every non-solo competition.
                        if (competition.CompetitionType == CompetitionType.CourseCompetition)
                        {

                            if (competition.Courses?.Count > 0)
                                golfCourse = await GolfCoursesService
                                    .GetGolfCourseAsync(competition.GetDefaultCourse().CourseId);
                        }


                        // Each supported format becomes a row keyed by its enum value. Tapping it
                        // calls UpdateRoundType(format), which records the choice and shows its
                        // description but does not change the request yet.
                        RoundTypeList = competitionFormats?.Select(x => CreateSelectableItem((int)x, x.GetName(), x, () => UpdateRoundType(x))).ToList() ?? new List<SelectableItem<GameFormat>>();


                        // Two visibility choices are offered; picking one changes the visibility
                        // row's text and the request's join code.
                        VisibilityTypeList = new List<SelectableItem<CompetitionVisibility>>
                        {
                            CreateSelectableItem((int)CompetitionVisibility.Joinable, CompetitionVisibility.Joinable.GetShortName(), CompetitionVisibility.Joinable, () => UpdateVisibilityType(CompetitionVisibility.Joinable)),
                            CreateSelectableItem((int)CompetitionVisibility.JoinableByReservation, CompetitionVisibility.JoinableByReservation.GetShortName(), CompetitionVisibility.JoinableByReservation, () => UpdateVisibilityType(CompetitionVisibility.JoinableByReservation))
                        };
                        if (taskUserProfileResponse.Result != null)
                        {
                            UserProfile = taskUserProfileResponse.Result;
                        }
                        // Both requests must exist before the rows, because row handlers built by
                        // BuildItems write into them.
                        BuildUpdateCompetitionDivisionRequest();
                        BuildUpdateCompetitionRequest();
                        Items = BuildItems();
                        RunOnUiThread(() => { ViewManager.CompetitionItemsResponse(Items); });
                    }
                    else
                        HandleError(taskCompetitionResponse.Exception);


                }
            }
            catch (Exception e)
            {
                HandleError(e);
            }
            RunOnUiThread(() => { ViewManager.IsBusy(false); });
        }
        protected virtual void BuildUpdateCompetitionRequest()
        {
            // Starts as a field-for-field copy of the loaded competition, so fields the screen
            // never edits are sent back as loaded.
            updateCompetitionRequest = new UpdateCompetitionRequest
            {
                AllowNonAdminInvites = competition.AllowNonAdminInvites,
                JoinCode = competition.JoinCode,
                Title = competition.Title,
                CompetitionNotes = competition.CompetitionNotes,
                CompetitionType = competition.CompetitionType,
                EndDateTimeUtc = competition.EndTimeUtc,
                StartDateTimeUtc = competition.StartTimeUtc,
                GameFormat = competition.GameFormat,
                HandicapPercentage = competition.HandicapPercentage,
                HandicapSetting = competition.HandicapSetting
            };

        }
        protected virtual void BuildUpdateCompetitionDivisionRequest()
        {
            // Missing default-division values fall back to capacity 0, fee 0.00 and an empty name.
            this.updateCompetitionDivisionRequest = new UpdateCompetitionDivisionRequest
            {
                Capacity = (short?)this.competition.GetDefaultDivision()?.Capacity ?? 0,
                EntryFee = this.competition.GetDefaultDivision()?.EntryFee ?? 0.00M,
                Name = this.competition.GetDefaultDivision()?.Name ?? string.Empty
            };


        }
        private void UpdateVisibilityType(CompetitionVisibility visibility)
        {
            // The visibility row is found by its title text, so renaming "Competition Type" in
            // BuildItems would break this lookup.
            var cdi = Items.FirstOrDefault(x => x is CompetitionDetailItem ccvi && ccvi.TitleText.Equals("Competition Type", StringComparison.OrdinalIgnoreCase)) as CompetitionDetailItem;


            cdi.DetailText = visibility.GetShortName();
            var pos = Items.IndexOf(cdi);
            RunOnUiThread(() => { ViewManager.UpdateRowData(pos); });

            // Joinable competitions need no code, so the join code is cleared. The reservation and
            // invite-only cases get a freshly generated code each time one is picked.
            if (visibility == CompetitionVisibility.Joinable)
            {
                updateCompetitionRequest.JoinCode = string.Empty;
                return;
            }
            if (visibility == CompetitionVisibility.JoinableByReservation || visibility == CompetitionVisibility.InviteOnly)
            {
                updateCompetitionRequest.JoinCode = new JoinCodeGenerator().GenerateJoinCode();
            }
        }
        public void UpdateRoundType(GameFormat value)
        {
            // The list passed to the view is a new one: the format rows plus a description row for
            // the format just picked.
            competitionFormatSelected = value;
            List<ViewItem> newRoundTypeList = new List<ViewItem>();
            newRoundTypeList.AddRange(RoundTypeList);
            newRoundTypeList.Add(GetSelectedRoundTypeDescription(value));
            RunOnUiThread(() => ViewManager.UpdateCompFormatListAction?.Invoke(value, newRoundTypeList));
        }
        protected CyleRa.Compete.Base.Models.ViewItem<string> GetSelectedRoundTypeDescription(GameFormat type)
        {
            // Builds a non-clickable row holding an HTML body with the format's name and rules
            // text. Formats other than Stroke and Stableford get an empty body.
            ViewItem<string> item = new ViewItem<string> { Clickable = false };
            string rtd = "<body style='font-size: 17px;'>";

            if (type == GameFormat.Stroke)
            {
                rtd += "<b>Stroke</b><br/><br/>";
                rtd += "<p>Stroke play is the most classic form of competition golf. Every player counts the total number of strokes in their round and the golfer with the lowest total net score (gross score minus handicap) wins.</p>";
            }
            else if (type == GameFormat.Stableford)
            {
                rtd += "<b>Stableford</b><br/><br/>";
                rtd += "<p>Stableford competition is based on points instead of strokes.  Points can be earned every time a golfer shoots bogey or better.</p>";
                rtd += "<b>Points are awarded as follows:</b>";
                rtd += "<ul>";
                rtd += "<li>Albatross: 5 points</li>";
                rtd += "<li>Eagle: 4 points</li>";
                rtd += "<li>Birdie: 3 points</li>";
                rtd += "<li>Par: 2 points</li>";
                rtd += "<li>Bogey: 1 points</li>";
                rtd += "<li>Double Bogey or worse: 0 points</li>";
                rtd += "</ul>";
            }
            rtd += "</body>";
            item.Data = rtd;
            return item;
        }
        protected List<ViewItem> BuildItems()
        {
            bool soloCompetition = competition.CompetitionType == CompetitionType.SoloCompetition;
            List<ViewItem> items = new List<ViewItem>();


            // Counts as owner when nobody has entered, or when the single entry belongs to the
            // customer who created the competition. Two or more entries always make this false.
            bool isOwner = competitionEntries == null || competitionEntries.Count == 0 || competitionEntries.Count == 1 && competitionEntries[0].CustomerProfile.CustomerId.Equals(competition.CreatedByCustomerId);

            // Start is compared in local time against now; a competition that has already started
            // locks the editable rows even for its owner.
            optionOne = competition.StartTimeUtc.ToLocalTime() > DateTime.Now && isOwner;





            items.Add(ViewItemFactory.Create<SpaceItem>());
            items.Add(new CompetitionTitleItem
            {
                Enabled = true,
                TitleLabel = "Title of Competition",
                Title = competition.Title,
            });
            // Course name and address rows appear only for non-solo competitions.
            if (!soloCompetition)
            {
                items.Add(new CompetitionDetailItem
                {
                    Clickable = false,
                    Enabled = true,
                    TitleText = golfCourse.DisplayName,
                    DescriptionText = golfCourse.GetFormattedAddress()
                });
            }

            // The visibility row accepts taps and shows a detail arrow only when optionOne is set
            // and the competition is not solo.
            items.Add(new CompetitionDetailItem
            {
                Clickable = optionOne && !soloCompetition,
                Enabled = true,
                TitleText = "Competition Type",
                DetailText = competition.CompetitionVisibility.GetShortName(),
                Decoration = (optionOne && !soloCompetition) ? ViewItem.DecorationStyle.Detail : ViewItem.DecorationStyle.None,
                Click = optionOne ? () => ViewManager.ShowVisibilitySelectView(competition.CompetitionVisibility) : null
            });

            // The start row is editable only under optionOne; otherwise it has no handlers and
            // shows no detail arrow.
            var dateTimeCd = new CompetitionDateItem
            {
                Clickable = optionOne,
                Enabled = true,
                Decoration = optionOne ? ViewItem.DecorationStyle.Detail : ViewItem.DecorationStyle.None,
                Date = competition.StartTimeUtc.ToLocalTime(),
                Start = true,
                MinDate = DateTime.Now,
                TitleLabel = "Starts"
            };
            if (optionOne)
            {

                dateTimeCd.Click = () => SelectDateTimeAction(true);

                dateTimeCd.SelectDateAction = () => ShowSelectDate(true);
                dateTimeCd.SelectTimeAction = () => ShowSelectTime(true);

            }

            items.Add(dateTimeCd);



            // Under optionOne the end may be as early as the loaded start plus the short span;
            // otherwise the end can only move later than its current value.
            DateTime dateTimeNew = competition.StartTimeUtc.ToLocalTime();
            var shortCompetitionEndTime = dateTimeNew.AddHours(CompetitionDefaults.CompetitionShortSpanHours);
            // The end row is always editable, unlike the start row.
            items.Add(new CompetitionDateItem
            {
                Clickable = true,
                Enabled = true,
                Date = competition.EndTimeUtc.ToLocalTime(),
                Start = false,
                TitleLabel = "Ends",
                MinDate = (!optionOne) ? competition.EndTimeUtc.ToLocalTime() : shortCompetitionEndTime,
                Click = () => SelectDateTimeAction(false),
                SelectDateAction = () => ShowSelectDate(false),
                SelectTimeAction = () => ShowSelectTime(false),
                Decoration = ViewItem.DecorationStyle.Detail
            });


            items.Add(ViewItemFactory.Create<SpaceItem>());
            // The minimum shown counts every entry, floored at 2; for example 5 entries give 5 and
            // no entries give 2.
            items.Add(new CompetitionGolfersCountItem
            {
                Clickable = false,
                Enabled = true,
                TitleLabel = "How Many Golfers Competing",
                GolfersCount = competition.Divisions[0].Capacity.Value,
                MinGolfersCount = Math.Max(2, competitionEntries?.Count ?? 0)
            });
            items.Add(ViewItemFactory.Create<SpaceItem>());
            if (!soloCompetition)
            {
                // Each marker sets the tees for the genders in its mask, and later markers
                // overwrite earlier ones. A marker for both genders sets both; a gender with no
                // marker shows "None".
                var tees = competition.GetDefaultCourse()?.Markers ?? new List<CompetitionDivisionCourseMarker>();
                string malesTee = "None";
                string femalesTee = "None";
                foreach (var tee in tees)
                {
                    switch (tee.GenderMask)
                    {
                        case GenderMask.Male | GenderMask.Female:
                            malesTee = tee.MarkerName;
                            femalesTee = tee.MarkerName;
                            break;
                        case GenderMask.Male:
                            malesTee = tee.MarkerName;
                            break;
                        case GenderMask.Female:
                            femalesTee = tee.MarkerName;
                            break;
                    }
                }
                items.Add(new CompetitionDetailItem
                {
                    Clickable = false,
                    Enabled = true,
                    TitleText = "Men's Tees",
                    DetailText = malesTee
                });
                items.Add(new CompetitionDetailItem
                {
                    Clickable = false,
                    Enabled = true,
                    TitleText = "Women's Tees",
                    DetailText = femalesTee
                });
                items.Add(ViewItemFactory.Create<SpaceItem>());
            }
            // The format can be changed only under optionOne; otherwise it is a plain read-only
            // detail row.
            if (optionOne)
            {
                items.Add(new CompetitionRoundTypeItem
                {
                    Clickable = true,
                    Enabled = true,
                    Click = () => SelectRoundType(),
                    Decoration = ViewItem.DecorationStyle.Detail,
                    TitleLabel = "Competition Format",
                    RoundTypeId = (int)competition.GameFormat,
                    SelectedRoundType = competition.GameFormat.GetName(),
                    HandicapValue = competition.HandicapPercentage
                });
            }
            else
            {
                items.Add(new CompetitionDetailItem
                {
                    Clickable = false,
                    Enabled = true,
                    TitleText = "Competition Format",
                    DetailText = competition.GameFormat.GetName()
                });
            }
            // The fee is printed with the "F" format and reduced to a whole number when its last
            // two digits are "00". For example, 25.00 becomes "$25 Registration", 12.50 stays
            // "$12.50 Registration" and 0 shows "Free Entry".
            var shareableFee = competition.GetDefaultDivision().EntryFee;
            var shareableFeeTrimmed = shareableFee.ToString("F");
            if (shareableFeeTrimmed.Substring(shareableFeeTrimmed.Length - 2, 2).Equals("00"))
                shareableFeeTrimmed = ((int)shareableFee).ToString();
            items.Add(new CompetitionDetailItem
            {
                Clickable = false,
                Enabled = true,
                TitleText = "Entry Fee",
                DetailText = shareableFee > 0.00M ? $"${shareableFeeTrimmed} Registration" : "Free Entry"
            });
            items.Add(new CompetitionNotesItem
            {
                Clickable = false,
                Enabled = true,
                TitleLabel = "Rules & Information",
                Notes = competition.GetNotesValue(CompetitionNoteType.Rules)
            });
            return items;
        }

        private CompetitionSelectDateTimeItem CompetitionSelectDateTimeItem(bool startTime)
        {
            // The row for the requested end is found by its Start flag, and its current date seeds
            // the picker.
            CompetitionDateItem cd = Items.FirstOrDefault(x => x is CompetitionDateItem compDate && compDate.Start == startTime) as CompetitionDateItem;
            DateTime? minDate = null;

            // The start can be any time from now. Under optionOne the end must fall at least the
            // short span after the loaded start; otherwise it must fall at or after the loaded
            // end.
            if (startTime)
                minDate = DateTime.Now;
            else if (optionOne)
                minDate = competition.StartTimeUtc.ToLocalTime().AddHours(CompetitionDefaults.CompetitionShortSpanHours);
            else
                minDate = compEndTime;

            return new CompetitionSelectDateTimeItem
            {
                Clickable = false,
                Start = startTime,
                DateTime = cd.Date,
                Min = minDate,
                DateTimeChangedAction = (d) => UpdateDateTime(startTime, d),
                RemoveCell = () => ViewManager.RemoveSelectDateTimeItem(startTime)
            };
        }
        private void ShowSelectTime(bool startTime)
        {
            var item = CompetitionSelectDateTimeItem(startTime);
            RunOnUiThread(() => ViewManager.ShowSelectTime(item));
        }
        private void ShowSelectDate(bool startTime)
        {
            var item = CompetitionSelectDateTimeItem(startTime);
            RunOnUiThread(() => ViewManager.ShowSelectDate(item));
        }
        private void SelectDateTimeAction(bool startTime)
        {
            var item = CompetitionSelectDateTimeItem(startTime);
            RunOnUiThread(() => ViewManager.DateTimeItemSelected(item));
        }
        private void SelectRoundType()
        {
            RunOnUiThread(() => ViewManager.ShowRoundTypeSelectView(updateCompetitionRequest.GameFormat));
        }
        protected virtual void UpdateDateTime(bool startTime, DateTime dateTime)
        {
            // When the competition is locked, an end earlier than the loaded end is raised back to
            // it, matching the picker's minimum.
            if (!optionOne && !startTime && dateTime < competition.EndTimeUtc.ToLocalTime())
                dateTime = competition.EndTimeUtc.ToLocalTime();

            // The picked local time is stored in UTC in the request, and the row keeps the local
            // value.
            if (startTime)
                updateCompetitionRequest.StartDateTimeUtc = dateTime.ToUniversalTime();
            else
                updateCompetitionRequest.EndDateTimeUtc = dateTime.ToUniversalTime();

            ViewItem newItem = Items.FirstOrDefault(x => x is CompetitionDateItem && ((CompetitionDateItem)x).Start == startTime);
            int itemPos = Items.IndexOf(newItem);
            if (newItem != null)
            {
                ((CompetitionDateItem)newItem).Date = dateTime;
                RunOnUiThread(() => ViewManager.UpdateRowData(itemPos));
            }
            // After either end changes, an end at or before the start, or closer to it than the
            // short span, is moved to start plus the short span. For example, if the start moves
            // past the end, the end becomes start plus that span and its row is refreshed.
            if ((updateCompetitionRequest.StartDateTimeUtc >= updateCompetitionRequest.EndDateTimeUtc) || ((updateCompetitionRequest.EndDateTimeUtc - updateCompetitionRequest.StartDateTimeUtc) < new TimeSpan(CompetitionDefaults.CompetitionShortSpanHours, 0, 0)))
            {
                ViewItem newItemNew = Items.FirstOrDefault(x => x is CompetitionDateItem && ((CompetitionDateItem)x).Start == false);
                itemPos = Items.IndexOf(newItemNew);
                if (newItemNew != null)
                {
                    updateCompetitionRequest.EndDateTimeUtc = updateCompetitionRequest.StartDateTimeUtc.AddHours(CompetitionDefaults.CompetitionShortSpanHours);
                    ((CompetitionDateItem)newItemNew).Date = updateCompetitionRequest.EndDateTimeUtc.ToLocalTime();
                    RunOnUiThread(() => ViewManager.UpdateRowData(itemPos));
                }
            }
        }

        public void UpdateRoundType()
        {
            // Copies the last picked format into the request and onto the format row. It expects
            // the format row, which BuildItems adds only under optionOne, and a prior
            // UpdateRoundType(value) call to set the choice.
            var newItem = Items.FirstOrDefault(x => x is CompetitionRoundTypeItem);
            int itemPos = Items.IndexOf(newItem);
            var cRoundTypeItem = (newItem as CompetitionRoundTypeItem);
            cRoundTypeItem.SelectedRoundType = competitionFormatSelected.GetName();
            updateCompetitionRequest.GameFormat = competitionFormatSelected;
            RunOnUiThread(() => ViewManager.UpdateRowData(itemPos));
        }

        /// <summary>
        /// Builds the format list for display, with the description of the format currently in the
        /// request rather than the last one picked.
        /// </summary>
        public List<ViewItem> GetGameFormatItems()
        {
            List<ViewItem> newRoundTypeList = new List<ViewItem>();
            newRoundTypeList.AddRange(RoundTypeList);
            newRoundTypeList.Add(GetSelectedRoundTypeDescription(updateCompetitionRequest.GameFormat));
            return newRoundTypeList;
        }

        /// <summary>
        /// Creates a clickable selectable row; the id is the enum value of the data, as used by the
        /// format and visibility lists.
        /// </summary>
        internal static SelectableItem<T> CreateSelectableItem<T>(int id, string label, T data, Action clickHandler = null)
        {
            return new SelectableItem<T>
            {
                Id = id,
                Label = label,
                Data = data,
                Clickable = true,
                Click = clickHandler
            };
        }
    }
}
