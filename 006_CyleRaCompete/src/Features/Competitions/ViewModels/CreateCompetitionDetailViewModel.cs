/*
 * Drives the screen where an organiser fills in a new competition's details: title, start and end
 * times, golfer count, tees, format, handicap, entry fee, payout, rules and the invite toggle.
 * LoadAsync fetches the supported formats, payout types and the first selected course in parallel,
 * then BuildItems turns the service's shared Configuration into an ordered list of view items for
 * the view manager. Row callbacks write user changes straight back into that Configuration and
 * refresh single rows by their current index in Items. SaveCompetition validates the collected
 * values and, only if every check passes, copies the remaining fields into Configuration and opens
 * the confirmation screen.
 */
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using CyleRa.Social.Services;

namespace CyleRa.Compete.Features.Competitions.ViewModels;

/// <summary>
/// Items is the single ordered row list shared with the view; rows are always looked up by type
/// (and, for dates, by the Start flag) and their index is recomputed with IndexOf before each
/// UpdateRowData, because inline picker rows can be inserted or removed and shift positions.
/// </summary>
public class CreateCompetitionDetailViewModel : BaseViewModel, ISelectCompetitionFormat
{
    #region Protected Properties

    protected ICreateCompetitionDetailViewManager ViewManager { get; }
    protected ICompetitionSetupService CompetitionSetupService { get; }
    protected IGolfCoursesService CoursesService { get; }
    protected List<ViewItem> Items { get; set; }
    protected IObscenityFilterService ObscenityFilterService;
    /// <summary>
    /// Holds the detail of the first selected course, or null when no course was selected; a null
    /// value hides the tee rows and skips tee validation on save.
    /// </summary>
    protected GolfCourseDetail selectedCourse;
    /// <summary>
    /// Null when the service's selected format is not among the supported formats returned during
    /// BuildItems.
    /// </summary>
    protected GameFormat? selectedGameFormat;

    #endregion

    #region Public Properties

    public List<SelectableItem<GameFormat>> GameFormats { get; protected set; }
    public List<SelectableItem<PaymentType>> PaymentTypes { get; protected set; }

    #endregion

    #region Constructors

    public CreateCompetitionDetailViewModel(ICreateCompetitionDetailViewManager viewManager, ICompetitionSetupService competitionSetupService, IGolfCoursesService coursesService, IObscenityFilterService obscenityFilterService)
        : base(viewManager)
    {
        ViewManager = viewManager ?? throw new ArgumentNullException(nameof(ViewManager));
        CompetitionSetupService = competitionSetupService ?? throw new ArgumentNullException(nameof(competitionSetupService));
        CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));
        ObscenityFilterService = obscenityFilterService ?? throw new ArgumentNullException(nameof(obscenityFilterService));
    }

    #endregion

    #region ViewModel Action Methods

    /// <summary>
    /// Intentionally empty; loading is started separately through Load.
    /// </summary>
    public void Initialize()
    {

    }

    /// <summary>
    /// Runs the load on a thread pool thread so the caller returns immediately; busy state and
    /// errors are handled inside LoadAsync.
    /// </summary>
    public void Load()
    {
        _ = Task.Run(LoadAsync);
    }

    /// <summary>
    /// Validation runs on a background task because the obscenity checks are awaited; the busy
    /// indicator is shown first and cleared by the continuation below.
    /// </summary>
    public void SaveCompetition()
    {
        IsBusy(true);
        _ = Task.Run(async () =>
        {
            var configuration = CompetitionSetupService.Configuration;
            // Each row is found by its type, relying on BuildItems having created exactly one of
            // each of these four row types.
            var title = Items.FirstOrDefault(x => x is CompetitionTitleItem) as CompetitionTitleItem;
            var note = Items.FirstOrDefault(x => x is CompetitionNotesItem) as CompetitionNotesItem;
            var entryFee = Items.FirstOrDefault(x => x is CompetitionEntryFeeItem) as CompetitionEntryFeeItem;
            var golfersCount = Items.FirstOrDefault(x => x is CompetitionGolfersCountItem) as CompetitionGolfersCountItem;

            // UpdateData lets each row push pending edits from its cell into the item, so the
            // values read below reflect what the user last typed rather than what the row was
            // built with.
            title.UpdateData?.Invoke();
            note.UpdateData?.Invoke();
            entryFee.UpdateData?.Invoke();
            golfersCount.UpdateData?.Invoke();

            // Every failed check adds a bullet line instead of returning early, so one alert can
            // list all problems at once, joined with newlines.
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(title.Title))
            {
                errors.Add($"• Please enter a valid competition title.");
            }
            else
            {
                // The text filter is only called for a non-blank title, so empty input yields the
                // "valid title" message and never the wording message.
                var filterResult = await ObscenityFilterService.EvaluateText(title.Title);
                if (!filterResult.Passed)
                {
                    errors.Add($"• Competition title contains wording that is not allowed by our system.");
                }
            }


            // The golfer count must fall in the inclusive range from MinimumGolferCapacity to
            // MaximumGolferCapacity; both ends are allowed.
            if (golfersCount.GolfersCount < CompetitionDefaults.MinimumGolferCapacity || golfersCount.GolfersCount > CompetitionDefaults.MaximumGolferCapacity)
            {
                errors.Add($"• The number of golfers must be between {CompetitionDefaults.MinimumGolferCapacity} and {CompetitionDefaults.MaximumGolferCapacity}.");
            }

            // Equal start and end times also fail here, since the end must be strictly later.
            if (configuration.StartDateTimeUtc >= configuration.EndDateTimeUtc)
            {
                errors.Add($"• The competition finish date must occur after the start date.");
            }

            // Tee selection is only required when a course was loaded; without a course no tee
            // rows exist to fill.
            if (selectedCourse != null)
            {
                if (string.IsNullOrEmpty(configuration.MaleTeeMarker))
                {
                    errors.Add($"• Please select male tee.");
                }

                if (string.IsNullOrEmpty(configuration.FemaleTeeMarker))
                {
                    errors.Add($"• Please select female tee.");
                }
            }

            // A fee and a payout type are only demanded when the entry-fee switch is on; with it
            // off any stored amount is ignored by validation.
            if (entryFee.EntryFeeEnable && entryFee.EntryFee <= 0)
            {
                errors.Add($"• Please enter a valid entry fee.");
            }

            if (entryFee.EntryFeeEnable && configuration.PaymentType == PaymentType.Undefined)
            {
                errors.Add($"• Please choose a payout type.");
            }

            if (string.IsNullOrWhiteSpace(note?.Notes))
            {
                errors.Add($"• Please enter the competition rules and information.");
            }
            else
            {
                var filterResult = await ObscenityFilterService.EvaluateText(note?.Notes);
                if (!filterResult.Passed)
                {
                    errors.Add($"• Rules and information contains wording that is not allowed by our system.");
                }
            }

            // Nothing is written to Configuration on failure, so the user's partial edits stay in
            // the rows and the alert is shown on the UI thread.
            if (errors.Count > 0)
            {
                var errMsg = string.Join("\n", errors);
                var alert = new Alert.Builder()
                    .SetTitle("Unable to Setup Competition")
                    .SetMessage(errMsg)
                    .Build();

                RunOnUiThread(() => { AlertUtil.PresentAlert(alert); });
            }
            else
            {
                try
                {
                    // Title, capacity, fee and notes live only in their rows until this point; the
                    // other settings were already written to Configuration as the user changed
                    // them.
                    configuration.Title = title.Title;
                    // Capacity is narrowed to short and the fee is converted from the row's double
                    // to decimal; the range check above keeps the count within the allowed limits
                    // before the cast.
                    configuration.Capacity = (short)(golfersCount?.GolfersCount ?? CompetitionDefaults.MinimumGolferCapacity);
                    configuration.EntryFee = (decimal)(entryFee?.EntryFee ?? 0.0);
                    configuration.Notes = note.Notes;

                    // Navigation to the confirmation screen happens only after all four fields are
                    // stored, so that screen reads the completed Configuration.
                    RunOnUiThread(ViewManager.ShowCompetitionConfirmDetail);
                }
                catch (Exception e)
                {
                    HandleError(e);
                }
            }
        // The busy state is cleared only after the background validation task has finished,
        // whether it completed or threw.
        }).ContinueWith(_ => RunOnUiThread(() => { ViewManager.IsBusy(false); }));
    }

    /// <summary>
    /// Builds the list for the format picker: one selectable row per supported format followed by a
    /// description row for the format currently selected in the service.
    /// </summary>
    public List<ViewItem> GetGameFormatItems()
    {
        var result = new List<ViewItem>();
        result.AddRange(GameFormats);
        result.Add(GetGameFormatDescriptionItem(CompetitionSetupService.SelectedGameFormat));
        return result;
    }

    /// <summary>
    /// Expects to run off the UI thread: all view manager calls are marshalled through
    /// RunOnUiThread, and the busy indicator is cleared after the try block whether loading
    /// succeeded or failed.
    /// </summary>
    protected virtual async Task LoadAsync()
    {
        IsBusy(true);
        try
        {

            // Only the first selected course is used; with no selection the course task completes
            // with null so Task.WhenAll below can still await all three.
            var courseId = CompetitionSetupService.SelectedGolfCourses?.FirstOrDefault()?.CourseId;
            var courseResponseTask = courseId != null
                ? CoursesService.GetGolfCourseDetailAsync((int)courseId, false)
                : Task.FromResult<GolfCourseDetail>(null);

            var competitionFormatsTask = CompetitionSetupService.GetSupportedGameFormats();
            var competitionPayoutsTask = CompetitionSetupService.GetSupportedPaymentTypes();

            // The three requests run concurrently; reading .Result afterwards does not block
            // because WhenAll has already completed them, and any failure surfaces here and is
            // passed to HandleError.
            await Task.WhenAll(competitionPayoutsTask, competitionFormatsTask, courseResponseTask);
            var competitionFormats = competitionFormatsTask.Result;
            var competitionPayouts = competitionPayoutsTask.Result;
            selectedCourse = courseResponseTask.Result;

            // Each format becomes a selectable row whose id is the enum's integer value; a null
            // list from the service becomes an empty list so later AddRange calls never see null.
            GameFormats = competitionFormats?.Select(x =>
                ThisSelectableItem((int)x, x.GetName(), x, () =>
                {
                    UpdateGameFormat(x);
                })).ToList() ?? new();

            PaymentTypes = competitionPayouts?.Select(x =>
                ThisSelectableItem((int)x, x.GetName(), x, () => { UpdatePayout(x); })).ToList() ?? new();

            // GameFormats, PaymentTypes and selectedCourse must be set before this call, because
            // BuildItems reads selectedCourse to decide whether tee rows are added.
            Items = await BuildItems();

            RunOnUiThread(() =>
            {
                ViewManager.UpdateScreenTitle(CompetitionSetupService.SelectedVisibility.GetLongName());
                ViewManager.UpdateCompetitionDetail(Items);
            });
        }
        catch (Exception e)
        {
            HandleError(e);
        }
        RunOnUiThread(() => { ViewManager.IsBusy(false); });
    }

    /// <summary>
    /// Produces a non-clickable HTML row describing the format; Stroke and Stableford get a heading
    /// and explanation, while any other format yields only the empty body tags.
    /// </summary>
    protected ViewItem<string> GetGameFormatDescriptionItem(GameFormat gameFormat)
    {
        var result = new ViewItem<string>();
        result.Clickable = false;

        var text = "<body style='font-size: 17px;'>";
        switch (gameFormat)
        {
            case GameFormat.Stroke:
                text += "<b>Stroke</b><br/><br/>";
                text += "<p>Stroke play is the most classic form of competition golf. Every player counts the total number of strokes in their round and the golfer with the lowest total net score (gross score minus handicap) wins.</p>";
                break;
            case GameFormat.Stableford:
                text += "<b>Stableford</b><br/><br/>";
                text += $"<p>Stableford competition is based on points instead of strokes.  Points can be earned every time a golfer shoots bogey or better.</p>";
                text += $"<b>Points are awarded as follows:</b>";
                text += $"<ul>";
                text += $"<li>Albatross: 5 points</li>";
                text += $"<li>Eagle: 4 points</li>";
                text += $"<li>Birdie: 3 points</li>";
                text += $"<li>Par: 2 points</li>";
                text += $"<li>Bogey: 1 points</li>";
                text += $"<li>Double Bogey or worse: 0 points</li>";
                text += $"</ul>";
                break;
        }
        text += "</body>";

        result.Data = text;

        return result;
    }

    /// <summary>
    /// Row order here is the order shown on screen, and the inline date-time picker logic depends
    /// on each picker row sitting directly after its date row.
    /// </summary>
    protected virtual async Task<List<ViewItem>> BuildItems()
    {
        var configuration = CompetitionSetupService.Configuration;

        // Supported formats are fetched again here; if the service's SelectedGameFormat is not in
        // the list, both the id and the name shown on the format row are null.
        var gameFormats = await CompetitionSetupService.GetSupportedGameFormats();
        selectedGameFormat =
            gameFormats.FirstOrDefault(x =>
                x == (CompetitionSetupService.SelectedGameFormat));
        var selectedSpan = (long?)selectedGameFormat;
        var selectedGameFormatName = selectedGameFormat?.GetName();

        //create view item
        //defaul item
        var result = new List<ViewItem>
            {
                ViewItemFactory.Create<SpaceItem>(),
                new CompetitionTitleItem
                {
                    Clickable =true,
                    Click = () => { ResetCompetitionSelectDateTime();},
                    Enabled = true,
                    TitleLabel = "Title of Competition",
                    Title = configuration.Title
                },
                ViewItemFactory.Create<SpaceItem>(),
                new CompetitionDateItem
                {
                    Clickable = true,
                    Enabled = true,
                    Click = () => { SelectDateTimeAction(true); },
                    SelectDateAction = () => { ShowSelectDate(true); },
                    SelectTimeAction = () => { ShowSelectTime(true); },
                    Decoration =ViewItem.DecorationStyle.Detail,
                    Date = configuration.StartDateTimeUtc.ToLocalTime(),
                    Start = true,
                    TitleLabel = "Starts"
                },
                new CompetitionDateItem
                {
                    Clickable = true,
                    Enabled = true,
                    Click = () => { SelectDateTimeAction(false); },
                    SelectDateAction = () => { ShowSelectDate(false); },
                    SelectTimeAction = () => { ShowSelectTime(false); },
                    Decoration =ViewItem.DecorationStyle.Detail,
                    Date = configuration.EndDateTimeUtc.ToLocalTime(),
                    Start = false,
                    TitleLabel = "Ends"
                },
                ViewItemFactory.Create<SpaceItem>(),
                new CompetitionGolfersCountItem()
                {
                    Clickable = true,
                    Click = ResetCompetitionSelectDateTime,
                    Enabled = true,
                    TitleLabel = "Number of Golfers Competing",
                    GolfersCount = configuration.Capacity
                },
                ViewItemFactory.Create<SpaceItem>()
            };

        //golf course tees
        var currencySymbol = "$";
        // Tee rows are added only when a course was loaded, matching the save-time check that
        // requires tees only in that case.
        if (selectedCourse != null)
        {
            var markers = selectedCourse.TeeMarkers;
            var selectedMaleMarker = configuration.MaleTeeMarker;
            var selectedFemaleMarker = configuration.FemaleTeeMarker;

            // Stored tee names are matched against the course's markers by exact name; no match,
            // or a course without markers, leaves the row's Data null.
            TeeMarker maleMarker = markers?.FirstOrDefault(x => x.Name.Equals(selectedMaleMarker));

            TeeMarker femaleMarker = markers?.FirstOrDefault(x => x.Name.Equals(selectedFemaleMarker));

            // The item variables are declared as null first so the click lambdas can capture them;
            // a local cannot be used inside its own initializer, and both are assigned before any
            // click can fire.
            CompetitionSelectMarkerItem maleMarkerItem = null;
            CompetitionSelectMarkerItem femaleMarkerItem = null;

            maleMarkerItem = new CompetitionSelectMarkerItem
            {
                Clickable = true,
                Enabled = true,
                Click = () =>
                {
                    // The selection view calls back with the chosen marker, which updates both
                    // this row's Data and the configuration's male tee name.
                    SelectMarker(Gender.Male, (marker) =>
                    {
                        UpdateMaleMarker(maleMarkerItem, marker);
                    }
                    );
                },
                Decoration = ViewItem.DecorationStyle.Detail,
                Data = maleMarker,
                TitleLabel = "Men's Tees"
            };

            femaleMarkerItem = new CompetitionSelectMarkerItem
            {
                Clickable = true,
                Enabled = true,
                Click = () =>
                {
                    SelectMarker(Gender.Female, (marker) =>
                        UpdateFemaleMarker(femaleMarkerItem, marker)
                    );
                },
                Decoration = ViewItem.DecorationStyle.Detail,
                Data = femaleMarker,
                TitleLabel = "Women's Tees"
            };
            result.AddRange(
            [
                maleMarkerItem,
                femaleMarkerItem,
                ViewItemFactory.Create<SpaceItem>()
            ]);
        }

        // Most rows below use ResetCompetitionSelectDateTime as their click, so tapping them asks
        // the view manager to reset any date-time selection in progress.
        result.AddRange(
        [
            new CompetitionRoundTypeItem
            {
                Clickable =true,
                Enabled = true,
                Click = () => { SelectRoundType();},
                Decoration = ViewItem.DecorationStyle.Detail,
                TitleLabel = "Competition Format",
                RoundTypeId = selectedSpan,
                SelectedRoundType = selectedGameFormatName,
                HandicapValue = configuration.HandicapPercentage,
            },
            new CompetitionHandicapItem()
            {
                Clickable =true,
                Click = ResetCompetitionSelectDateTime,
                Enabled = true,
                TitleLabel = "Handicap Scoring",
                HandicapEnable = configuration.HandicapPercentage > 0,
                HandicapValue = configuration.HandicapPercentage,
                ModifiedHandicapAction = UpdateHandicap,
                ModifiedHandicapValueAction = UpdateHandicapValue
            },
            ViewItemFactory.Create<SpaceItem>(),
            new CompetitionEntryFeeItem
            {
                Clickable = true,
                Click = ResetCompetitionSelectDateTime,
                Enabled = true,
                TitleLabel = "Entry Fee?",
                ModifiedEntryFeeAction = UpdateEntryFee,
                EntryFeeEnable = configuration.EntryFee > 0,
                EntryFee = (double)configuration.EntryFee,
                CurrencySymbol = currencySymbol
            },
            new CompetitionPayoutItem
            {
                Clickable =true,
                Enabled = true,
                Click = () => { SelectPayout(); },
                Decoration = ViewItem.DecorationStyle.Detail,
                TitleLabel = "Payout Settings"
            },
            ViewItemFactory.Create<SpaceItem>(),
            new CompetitionNotesItem()
            {
                Clickable = true,
                Click = ResetCompetitionSelectDateTime,
                Enabled =true,
                TitleLabel = "Rules & Information",
                Notes = configuration.Notes,
            },
            ViewItemFactory.Create<SpaceItem>()
        ]);

        // The invite-friends toggle exists only for public competitions; for other visibilities
        // AllowNonAdminInvites keeps whatever value Configuration already holds.
        if (CompetitionSetupService.SelectedVisibility == CompetitionVisibility.Public)
        {
            result.Add(new CompetitionToggleItem()
            {
                TitleLabel = "Competitors can invite friends",
                DescriptionLabel = "Allow registered golfers to invite friends to this competition.",
                Active = CompetitionSetupService.Configuration.AllowNonAdminInvites,
                Clickable = true,
                Click = ResetCompetitionSelectDateTime,
                Enabled = true,
                ModifiedAction = UpdateCanIviteFriendsField
            });
        }
        return result;
    }

    #endregion

    #region Protected Methods

    protected virtual void ResetCompetitionSelectDateTime()
    {
        RunOnUiThread(ViewManager.ResetCompetitionSelectDateTime);
    }

    /// <summary>
    /// Builds a fresh inline picker for either the start or the end time; its earliest allowed
    /// value is now for the start, or the start time plus CompetitionSpanHours for the end, both in
    /// local time.
    /// </summary>
    private CompetitionSelectDateTimeItem CompetitionSelectDateTimeItem(bool startTime) =>
        new CompetitionSelectDateTimeItem
        {
            Clickable = false,
            DateTime = startTime? CompetitionSetupService.Configuration.StartDateTimeUtc.ToLocalTime() : CompetitionSetupService.Configuration.EndDateTimeUtc.ToLocalTime(),
            Start = startTime,
            Min = startTime ? System.DateTime.Now : CompetitionSetupService.Configuration.StartDateTimeUtc.ToLocalTime().AddHours(CompetitionDefaults.CompetitionSpanHours),
            DateTimeChangedAction = (x) => UpdateDateTime(startTime, x),
            RemoveCell = () => RemoveSelectDateTimeItem(startTime)
        };

    private void SelectDateTimeAction(bool startTime) =>
        RunOnUiThread(() => ViewManager.DateTimeItemSelected(CompetitionSelectDateTimeItem(startTime)));

    private void ShowSelectTime(bool startTime) =>
        RunOnUiThread(() => ViewManager.ShowSelectTime(CompetitionSelectDateTimeItem(startTime)));

    private void ShowSelectDate(bool startTime) =>
        RunOnUiThread(() => ViewManager.ShowSelectDate(CompetitionSelectDateTimeItem(startTime)));

    /// <summary>
    /// Toggles the inline picker under the chosen date row: if the next row is already that picker
    /// it is removed, otherwise a new picker is inserted there, and then any open picker for the
    /// other date is closed so at most one stays open.
    /// </summary>
    protected virtual void SelectDateTimeAction1(bool startTime)
    {
        var item = Items.FirstOrDefault(x => x is CompetitionDateItem && ((CompetitionDateItem)x).Start == startTime);
        var itemPos = Items.IndexOf(item);
        var added = true;
        try
        {
            // The picker belongs directly under its date row, so its index is always the date
            // row's index plus one.
            var posItem = itemPos + 1;
            if (Items[posItem] is CompetitionSelectDateTimeItem dateTimeItem && dateTimeItem.Start == startTime)
            {
                Items.RemoveAt(posItem);
                added = false;
            }
            else
            {
                CompetitionSelectDateTimeItem newDateTimeItem = CompetitionSelectDateTimeItem(startTime);

                Items.Insert(posItem, newDateTimeItem);
                added = true;
            }
        }
        catch
        {
        }

        // The view is told which position changed and whether a row was added or removed, so it
        // can animate that single row rather than reload the list.
        RunOnUiThread(() => ViewManager.UpdateCellItem(itemPos + 1, added));

        var isOpenedTimeItem =
            Items.FirstOrDefault(x => x is CompetitionSelectDateTimeItem && ((CompetitionSelectDateTimeItem)x).Start == !startTime);
        if (isOpenedTimeItem != null)
        {
            RemoveSelectDateTimeItem(!startTime);
        }
    }

    /// <summary>
    /// Removes the row right after the matching date row, where the picker is placed; any exception
    /// from the lookup or removal is swallowed and the view is then not notified.
    /// </summary>
    protected virtual void RemoveSelectDateTimeItem(bool startTime)
    {
        try
        {
            var item = Items.FirstOrDefault(x => x is CompetitionDateItem && ((CompetitionDateItem)x).Start == startTime);
            var itemPos = Items.IndexOf(item);
            Items.RemoveAt(itemPos + 1);

            RunOnUiThread(() => { ViewManager.UpdateCellItem(itemPos + 1, false); });
        }
        catch
        {
        }
    }

    /// <summary>
    /// Stores a picked time in Configuration as UTC, then keeps the end at least
    /// CompetitionShortSpanHours after the start.
    /// </summary>
    protected virtual void UpdateDateTime(bool startTime, System.DateTime dateTime)
    {
        if (startTime)
        {
            // A start in the past is raised to the current time before being stored.
            if (dateTime < System.DateTime.Now)
            {
                dateTime = System.DateTime.Now;
            }
            CompetitionSetupService.Configuration.StartDateTimeUtc = dateTime.ToUniversalTime();
        }
        else
        {
            CompetitionSetupService.Configuration.EndDateTimeUtc = dateTime.ToUniversalTime();
        }

        // The date row shows the local time as picked (or as clamped), and only that row is
        // refreshed.
        var item = Items.FirstOrDefault(x => x is CompetitionDateItem && ((CompetitionDateItem)x).Start == startTime);
        var itemPos = Items.IndexOf(item);
        if (item != null)
        {
            ((CompetitionDateItem)item).Date = dateTime;
            RunOnUiThread(() => { ViewManager.UpdateRowData(itemPos); });
        }

        // For example, with a start of 10:00 and an end of 10:30 on the same day, the span is
        // under CompetitionShortSpanHours, so the end becomes 10:00 plus that many hours and the
        // end row is refreshed; an end equal to or before the start is corrected the same way.
        if (CompetitionSetupService.Configuration.StartDateTimeUtc >= CompetitionSetupService.Configuration.EndDateTimeUtc
            || CompetitionSetupService.Configuration.EndDateTimeUtc - CompetitionSetupService.Configuration.StartDateTimeUtc <
            new System.TimeSpan(CompetitionDefaults.CompetitionShortSpanHours, 0, 0))
        {
            item = Items.FirstOrDefault(x => x is CompetitionDateItem && !((CompetitionDateItem)x).Start);
            itemPos = Items.IndexOf(item);
            if (item != null)
            {
                CompetitionSetupService.Configuration.EndDateTimeUtc = CompetitionSetupService.Configuration.StartDateTimeUtc.AddHours(CompetitionDefaults.CompetitionShortSpanHours);
                ((CompetitionDateItem)item).Date = CompetitionSetupService.Configuration.EndDateTimeUtc.ToLocalTime();
                RunOnUiThread(() => { ViewManager.UpdateRowData(itemPos); });
            }
        }
    }

    /// <summary>
    /// Resets any date-time selection, then gathers the tee data on a background task and opens the
    /// picker on the UI thread with the current choice preselected.
    /// </summary>
    protected virtual void SelectMarker(Gender gender, System.Action<TeeMarker> handler)
    {
        ResetCompetitionSelectDateTime();

        _ = Task.Run(() =>
        {
            IsBusy(true);
            try
            {
                // Only Male and Female have a stored tee name; any other gender opens the picker
                // with nothing preselected.
                string selected = null;
                switch (gender)
                {
                    case Gender.Male:
                        selected = CompetitionSetupService?.Configuration?.MaleTeeMarker;
                        break;
                    case Gender.Female:
                        selected = CompetitionSetupService?.Configuration?.FemaleTeeMarker;
                        break;
                    default:
                        selected = null;
                        break;
                }

                var teeMarkers = selectedCourse?.TeeMarkers;

                // Markers are filtered to the requested gender; with no loaded course both values
                // are null and the picker receives null.
                var markers = teeMarkers?.GetMarkersByGender(gender);

                RunOnUiThread(() =>
                {
                    ViewManager.ShowMarkerSelectionView(markers, selected, gender, handler);
                });

            }
            catch (Exception)
            {

            }

            // Busy is cleared after the picker has been posted to the UI thread, and also after
            // any swallowed exception.
            IsBusy(false);
        });
    }

    /// <summary>
    /// The picker receives the current payment type as its integer value so it can highlight it.
    /// </summary>
    protected virtual void SelectPayout()
    {
        ResetCompetitionSelectDateTime();
        RunOnUiThread(() => { ViewManager.ShowPayoutSelectView((int)CompetitionSetupService.Configuration.PaymentType); });
    }

    protected virtual void SelectRoundType()
    {
        ResetCompetitionSelectDateTime();
        RunOnUiThread(() => { ViewManager.ShowRoundTypeSelectView((int)CompetitionSetupService.SelectedGameFormat); });
    }

    /// <summary>
    /// The count is narrowed to short when stored.
    /// </summary>
    public void UpdateGolfersCount(int golfersCount)
    {
        CompetitionSetupService.Configuration.Capacity = (short)golfersCount;
    }

    /// <summary>
    /// The switch maps to an all-or-nothing percentage: on stores 100, off stores 0, and the format
    /// row is told the new value.
    /// </summary>
    protected virtual void UpdateHandicap(bool enable)
    {
        CompetitionSetupService.Configuration.HandicapPercentage = (byte)(enable ? 100 : 0);
        RunOnUiThread(() => ViewManager.UpdateCompetitionFormat(CompetitionSetupService.Configuration.HandicapPercentage));
    }

    /// <summary>
    /// Stores a specific handicap percentage from the row's value control, narrowed to byte, and
    /// sends it to the format row.
    /// </summary>
    protected virtual void UpdateHandicapValue(int handicapValue)
    {
        CompetitionSetupService.Configuration.HandicapPercentage = (byte)handicapValue;
        RunOnUiThread(() => ViewManager.UpdateCompetitionFormat(CompetitionSetupService.Configuration.HandicapPercentage));
    }

    protected virtual void UpdateCanIviteFriendsField(bool value)
    {
        ResetCompetitionSelectDateTime();
        CompetitionSetupService.Configuration.AllowNonAdminInvites = value;
    }

    /// <summary>
    /// The picked marker is shown on the row and its name is what Configuration keeps; save
    /// validation later checks only that this name is not empty.
    /// </summary>
    protected virtual void UpdateMaleMarker(CompetitionSelectMarkerItem item, TeeMarker marker)
    {
        item.Data = marker;
        CompetitionSetupService.Configuration.MaleTeeMarker = marker.Name;
    }

    protected virtual void UpdateFemaleMarker(CompetitionSelectMarkerItem item, TeeMarker marker)
    {
        item.Data = marker;
        CompetitionSetupService.Configuration.FemaleTeeMarker = marker.Name;
    }

    /// <summary>
    /// Records the new format in the service and the local field, then rebuilds the picker list
    /// with the matching description so the view can redraw it for the chosen format's id.
    /// </summary>
    public void UpdateGameFormat(GameFormat value)
    {
        CompetitionSetupService.SelectedGameFormat = value;
        selectedGameFormat =
            CompetitionSetupService.SelectedGameFormat;

        var result = new List<ViewItem>();
        result.AddRange(GameFormats);
        result.Add(GetGameFormatDescriptionItem(value));

        RunOnUiThread(() => ViewManager.UpdateCompFormatListAction?.Invoke((long)value, result));
    }

    /// <summary>
    /// Copies the chosen format's name to the format row; when nothing is selected the row gets a
    /// null name while the service falls back to Stroke.
    /// </summary>
    public void UpdateRoundType()
    {
        var item = Items.FirstOrDefault(x => x is CompetitionRoundTypeItem);
        var itemPos = Items.IndexOf(item);
        (item as CompetitionRoundTypeItem).SelectedRoundType =
            selectedGameFormat?.GetName();
        var gameFormat =
            selectedGameFormat ?? GameFormat.Stroke;
        CompetitionSetupService.SelectedGameFormat = gameFormat;
        RunOnUiThread(() => { ViewManager.UpdateRowData(itemPos); });
    }

    /// <summary>
    /// Switching the fee on preselects the HouseHoldsNonRefundable payout and switching it off sets
    /// Undefined; the fee amount is cleared in both cases.
    /// </summary>
    protected virtual void UpdateEntryFee(bool enable)
    {
        UpdateEntryFeeItem(enable);

        UpdatePayoutItem(enable ? PaymentType.HouseHoldsNonRefundable : PaymentType.Undefined);
    }

    /// <summary>
    /// Any change to the switch resets the amount to 0, so re-enabling requires a new fee before
    /// save validation passes.
    /// </summary>
    protected virtual void UpdateEntryFeeItem(bool enable)
    {
        var item = Items.FirstOrDefault(x => x is CompetitionEntryFeeItem) as CompetitionEntryFeeItem;
        if (item != null)
        {
            var itemPos = Items.IndexOf(item);
            item.EntryFeeEnable = enable;
            item.EntryFee = 0.0;
            RunOnUiThread(() => { ViewManager.UpdateRowData(itemPos); });
        }
    }

    /// <summary>
    /// The reverse link: picking HouseHoldsNonRefundable turns the fee switch on and any other
    /// payout turns it off, each time clearing the amount.
    /// </summary>
    public void UpdatePayout(PaymentType value)
    {
        UpdatePayoutItem(value);

        UpdateEntryFeeItem(value == PaymentType.HouseHoldsNonRefundable);
    }

    /// <summary>
    /// The row and Configuration are updated together, and only when a payout row exists in Items.
    /// </summary>
    protected virtual void UpdatePayoutItem(PaymentType value)
    {
        var item = Items.FirstOrDefault(x => x is CompetitionPayoutItem) as CompetitionPayoutItem;
        if (item != null)
        {
            var itemPos = Items.IndexOf(item);
            item.SelectedPayout = value.GetName();
            CompetitionSetupService.Configuration.PaymentType = value;
            RunOnUiThread(() => { ViewManager.UpdateRowData(itemPos); });
        }
    }

    /// <summary>
    /// Wraps a value as a clickable selectable row; the id and label are supplied by the caller,
    /// and the click handler may be null.
    /// </summary>
    internal static SelectableItem<T> ThisSelectableItem<T>(int id, string label, T data, System.Action clickHandler = null)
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

    #endregion
}
