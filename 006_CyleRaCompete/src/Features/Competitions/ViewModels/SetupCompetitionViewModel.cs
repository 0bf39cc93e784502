/*
 * Drives a competition setup screen: it builds three cards of view items (required, optional and
 * advanced settings) and writes user changes into the configuration held by the competition setup
 * service. On activation it checks authentication, resets the course, loads tee markers, game
 * formats and payment types, then rebuilds the card list and asks the view manager to redraw.
 * Click and value-change handlers are bound once in the constructor. Most of them update the
 * service configuration and then redraw one card, found by its index in CompSetupItems. The
 * primary action validates through the service, creates the competition, resets setup state and
 * navigates to its details. Much of the work runs on background tasks, and view calls are
 * marshalled through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using CyleRa.Compete.Alerts.Models;
using CyleRa.Compete.Alerts.Util;
using CyleRa.Compete.Base.Models;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewModels;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Competitions.Util;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Features.Competitions.Models;
using CyleRa.Compete.Library.ValueFormatters;
using CyleRa.Compete.Services.Analytics.Util;
using CyleRa.Compete.Services.Competitions.Interfaces;
using CyleRa.Compete.Services.Competitions.Util;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.GraphApi.Interfaces;
using CyleRa.Compete.Services.GraphApi.Util;
using CyleRa.Compete.Util;
using CyleRa.Mobile.Models.Enumerations;
using CyleRa.Services.Graph.Abstractions.V1.Models.Customer;
using Gender = CyleRa.Mobile.Models.Enumerations.Gender;
using CyleRa.Services.Graph.Abstractions.V2.Models.Competition;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;
using Cylera.Mobile.Services.AuthenticationService;
using Refit;
using Golf.Abstractions;

namespace CyleRa.Compete.Features.Competitions.ViewModels;

public class SetupCompetitionViewModel : BaseViewModel, ISelectCompetitionFormat
{
    public const int NotesCharLimit = 500;

    /// <summary>
    /// Set after the first unauthenticated refresh sends the user to login, so that a later refresh
    /// that is still unauthenticated navigates back instead of showing login again.
    /// </summary>
    protected bool backFromLogin;
    /// <summary>
    /// Format highlighted in the format list. It is only committed to the format item and the
    /// configuration when UpdateRoundType runs.
    /// </summary>
    public GameFormat gameFormatPreselected;

    /// <summary>
    /// Every service except the view manager passed to base is null-checked. Items are created once
    /// here and reused by BuildCompSetupItems on every refresh, so their handlers are bound only
    /// once.
    /// </summary>
    public SetupCompetitionViewModel(ISetupCompetitionViewManager baseViewManager, ICompetitionSetupService competitionSetupService,
        IGolfCoursesService coursesService, IAuthenticationService authService, IDeviceLocationManager deviceLocationManager) :
        base(baseViewManager)
    {
        CompetitionSetupService = competitionSetupService ??
                                  throw new ArgumentNullException(nameof(competitionSetupService));
        AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
        DeviceLocationManager = deviceLocationManager ?? throw new ArgumentNullException(nameof(deviceLocationManager));
        CoursesService = coursesService ?? throw new ArgumentNullException(nameof(coursesService));

        // The reset runs before any item is populated, so the values that BuildCompSetupItems
        // later copies into the items come from the reset configuration.
        CompetitionSetupService.ResetCompetitionSetup();

        CompRequieredDataCardItem = ViewItemFactory.Create<CompSetupCardGroupWithImageItem>();

        // The course and payout items use CreateForList with a tap action that opens a selection
        // view, rather than a Click handler that edits a value in place.
        CompCourseItem = ViewItemFactory.CreateForList<CompSetupCourseItem>(() => { RunOnUiThread(ViewManager.ShowCourseSelectView); });
        CompPrivacyItem = ViewItemFactory.Create<CompSetupPrivacyItem>();
        CompPrivacyItem.Click = UpdatePrivacySelection;
        CompNameItem = ViewItemFactory.Create<CompSetupNameItem>();
        CompNameItem.Click = UpdateCompetitionName;
        CompRulesItem = ViewItemFactory.Create<CompSetupRulesItem>();
        CompRulesItem.Click = UpdateCompetitionRules;

        CompOptionalDataCardItem = ViewItemFactory.Create<CompSetupCardGroupItem>();
        CompStartTimeItem = ViewItemFactory.Create<CompSetupStartDateItem>();
        // The start and end items share the same three handlers. Only the isStartDate flag
        // differs, and it is passed through to the shared picker-building code.
        CompStartTimeItem.Click = () => { ShowModifiedDateTimeItem(true); };
        CompStartTimeItem.SelectDateAction = () => { ShowSelectDate(true); };
        CompStartTimeItem.SelectTimeAction = () => { ShowSelectTime(true); };
        CompStartTimeItem.SetDetailDecoration();
        CompEndTimeItem = ViewItemFactory.Create<CompSetupEndDateItem>();
        CompEndTimeItem.Click = () => { ShowModifiedDateTimeItem(false); };
        CompEndTimeItem.SelectDateAction = () => { ShowSelectDate(false); };
        CompEndTimeItem.SelectTimeAction = () => { ShowSelectTime(false); };
        CompEndTimeItem.SetDetailDecoration();
        CompEntryFeeItem = ViewItemFactory.Create<CompSetupEntryFeeItem>();
        CompEntryFeeItem.Click = ActivateEntryFee;
        CompEntryFeeItem.UpdateEntryFee = UpdateEntryFee;

        CompPayoutItem = ViewItemFactory.CreateForList<CompSetupPayoutItem>(ShowPayoutSelectView);

        CompAdvanceSettingsCardItem = ViewItemFactory.Create<CompSetupCardGroupItem>();
        CompAdvancedSettingsItem = ViewItemFactory.Create<CompSetupAdvancedSettingsItem>();
        CompAdvancedSettingsItem.Click = ManageAdvancedSettings;
        CompAdvancedSettingsItem.SetDetailDecoration();

        // The tap passes a callback into SelectTeeMarker, so a marker chosen in the selection view
        // comes back through UpdateTeeMarker for the same gender.
        CompMaleTeeMarkerItem = ViewItemFactory.CreateForList<SetupTeeMarkerItem>(
            () => SelectTeeMarker(Gender.Male, marker => UpdateTeeMarker(Gender.Male, marker)));
        CompFemaleTeeMarkerItem = ViewItemFactory.CreateForList<SetupTeeMarkerItem>(
            () => SelectTeeMarker(Gender.Female, marker => UpdateTeeMarker(Gender.Female, marker)));
        CompGolfersItem = ViewItemFactory.Create<CompSetupGolfersItem>();
        CompGolfersItem.Click = UpdateCompGolfers;
        CompFormatItem = ViewItemFactory.CreateForList<CompSetupCompFormatItem>(() =>
        {
            RunOnUiThread(() =>
            {
                // The current format is cast to its integer value so that the selection view can
                // mark which entry is active.
                ViewManager.ShowCompFormatSelectView((int) CompFormatItem.Data);
            });
        });
        CompHandicapItem = ViewItemFactory.Create<CompSetupHandicapItem>();
        CompHandicapItem.Click = ActivatedHandicap;
        CompHandicapItem.UpdateHandicapPercentAction = UpdateHandicapPercent;
        CompInviteItem = ViewItemFactory.Create<CompSetupInviteItem>();
        CompInviteItem.Click = UpdateInviteOption;

        ViewTitleText = "Competition Setup";
        PrimaryBtnText = "Create Competition";
    }

    public ICompetitionSetupService CompetitionSetupService { get; }
    protected ICompetitionConfiguration CompConfig { get; set; }
    protected IAuthenticationService AuthService { get; }
    protected IDeviceLocationManager DeviceLocationManager { get; }
    protected IGolfCoursesService CoursesService { get; }

    /// <summary>
    /// Uses an as-cast, so this is null when the base manager does not implement
    /// ISetupCompetitionViewManager.
    /// </summary>
    public ISetupCompetitionViewManager ViewManager => BaseViewManager as ISetupCompetitionViewManager;

    public string ViewTitleText { get; set; }

    public string PrimaryBtnText { get; set; }

    /// <summary>
    /// Top-level list of the three cards. A card's position in this list is the index passed to
    /// UpdateCardItem and ScrollToPosition, so the list must be built before any handler that looks
    /// up an index runs.
    /// </summary>
    public IList<ViewItem> CompSetupItems { get; set; }

    /// <summary>
    /// Ordered from longest to shortest total yardage for the gender. Set to null when no course is
    /// selected.
    /// </summary>
    public IList<TeeMarker> MaleTeeDetails { get; protected set; }

    public IList<TeeMarker> FemaleTeeDetails { get; protected set; }

    public List<SelectableItem<PaymentType>> PaymentTypes { get; protected set; }


    protected CompSetupCardGroupWithImageItem CompRequieredDataCardItem { get; set; }
    protected CompSetupCourseItem CompCourseItem { get; set; }
    protected CompSetupPrivacyItem CompPrivacyItem { get; set; }
    protected CompSetupNameItem CompNameItem { get; set; }
    protected CompSetupRulesItem CompRulesItem { get; set; }


    protected CompSetupCardGroupItem CompOptionalDataCardItem { get; set; }
    protected CompSetupStartDateItem CompStartTimeItem { get; set; }
    protected CompSetupEndDateItem CompEndTimeItem { get; set; }
    protected CompSetupEntryFeeItem CompEntryFeeItem { get; set; }
    protected CompSetupPayoutItem CompPayoutItem { get; set; }


    protected CompSetupCardGroupItem CompAdvanceSettingsCardItem { get; set; }
    protected CompSetupAdvancedSettingsItem CompAdvancedSettingsItem { get; set; }
    protected SetupTeeMarkerItem CompMaleTeeMarkerItem { get; set; }
    protected SetupTeeMarkerItem CompFemaleTeeMarkerItem { get; set; }
    protected CompSetupGolfersItem CompGolfersItem { get; set; }
    protected CompSetupCompFormatItem CompFormatItem { get; set; }
    protected CompSetupHandicapItem CompHandicapItem { get; set; }
    protected CompSetupInviteItem CompInviteItem { get; set; }


    public override void ViewActivated()
    {
        base.ViewActivated();

        // Refreshes on every activation, so returning from login or from a selection view rebuilds
        // all items from the configuration.
        RefreshView(false);
    }

    /// <summary>
    /// The order of steps matters. CompConfig must exist before BuildCompSetupItems reads it, the
    /// course reset comes before GetTeeDetailsAsync reads the selected course, and formats and
    /// payment types must load before the items are built. When unauthenticated, the first pass
    /// shows login and the second pass leaves the screen.
    /// </summary>
    protected virtual void RefreshView(bool forceFetch)
    {
        ExecuteLoadingTask(async () =>
        {
            if (await AuthService.IsAuthenticated())
            {
                CreateCompConfiguration();

                await CompetitionSetupService.ResetGolfCourse();
                await GetTeeDetailsAsync();
                await GetSelectableDataAsync();
                CompSetupItems = BuildCompSetupItems();
                RunOnUiThread(ViewManager.UpdateUi);
            }
            else
            {
                if (!backFromLogin)
                {
                    RunOnUiThread(ViewManager.OnNotAuthenticated);
                    backFromLogin = true;
                }
                else
                {
                    RunOnUiThread(ViewManager.NavigateBack);
                }
            }
        }, true);
    }

    /// <summary>
    /// Uses the first selected course only. If no course is selected, both lists are cleared. If
    /// the details or their markers come back null, the previous lists are kept. Either way,
    /// defaults are then chosen and their names written to the configuration, so a null marker
    /// stores a null name.
    /// </summary>
    protected virtual async Task GetTeeDetailsAsync()
    {
        if (CompetitionSetupService.SelectedGolfCourses?.FirstOrDefault()?.CourseId is { } id)
        {
            var coursesDetail = await CoursesService.GetGolfCourseDetailAsync(id, false);
            if (coursesDetail?.TeeMarkers != null)
            {
                MaleTeeDetails = coursesDetail.TeeMarkers.GetMarkersByGender(Gender.Male)
                    .OrderByDescending(x => x.GetTotalDistanceYards(Gender.Male)).ToList();
                FemaleTeeDetails = coursesDetail.TeeMarkers.GetMarkersByGender(Gender.Female)
                    .OrderByDescending(x => x.GetTotalDistanceYards(Gender.Female)).ToList();
            }
        }
        else
        {
            MaleTeeDetails = null;
            FemaleTeeDetails = null;
        }

        // Example: markers of 6500, 6100 and 5400 yards sort in that order, so GetDefaultTeeMarker
        // picks the 6100-yard marker.
        CompMaleTeeMarkerItem.Data = GetDefaultTeeMarker(MaleTeeDetails);
        CompMaleTeeMarkerItem.Gender = Gender.Male;
        CompetitionSetupService.Configuration.MaleTeeMarker = CompMaleTeeMarkerItem.Data?.Name;
        CompFemaleTeeMarkerItem.Data = GetDefaultTeeMarker(FemaleTeeDetails);
        CompFemaleTeeMarkerItem.Gender = Gender.Female;
        CompetitionSetupService.Configuration.FemaleTeeMarker = CompFemaleTeeMarkerItem.Data?.Name;
    }

    protected virtual async Task GetSelectableDataAsync()
    {
        static SelectableItem<T> CreateSelectableItem<T>(int id, string label, T data, Action clickHandler = null) =>
            new SelectableItem<T> { Id = id, Label = label, Data = data, Clickable = true, Click = clickHandler };

        // Both requests start before the await so they run concurrently. Reading Result after
        // WhenAll does not block, because both tasks have completed by then.
        Task<IList<GameFormat>> competitionFormatsTask = CompetitionSetupService.GetSupportedGameFormats();
        Task<IList<PaymentType>> competitionPayoutsTask = CompetitionSetupService.GetSupportedPaymentTypes();
        await Task.WhenAll(competitionPayoutsTask, competitionFormatsTask);

        var gameFormats = competitionFormatsTask.Result;
        var paymentTypesfromDb = competitionPayoutsTask.Result;


        // Each item's Id is the enum's integer value. A click records the format as preselected
        // and redraws the list; it does not change the configuration. A null result from the
        // service becomes an empty list.
        GameFormats = gameFormats?.Select(x => CreateSelectableItem((int) x, x.GetName(), x, () =>
        {
            UpdateGameFormat(x);
        })).ToList() ?? new List<SelectableItem<GameFormat>>();
        PaymentTypes = paymentTypesfromDb?.Select(x => CreateSelectableItem((int) x, x.GetName(), x, () =>
        {
            UpdatePayout(x);
        })).ToList() ?? new List<SelectableItem<PaymentType>>();
    }


    /// <summary>
    /// A null or empty list gives null, a single marker gives that marker, and two or more give
    /// index 1. Because the lists are sorted by descending yardage, that is the second-longest tee.
    /// </summary>
    protected TeeMarker GetDefaultTeeMarker(IList<TeeMarker> list) =>
        list is { Count: > 0 } ? list.Count > 1 ? list[1] : list[0] : null;

    /// <summary>
    /// Sets each gated item's editability from CompConfig, copies configuration values into the
    /// items, and groups the items into three cards. The advanced card holds only its toggle, and
    /// the toggle's Data is reset to false, so every rebuild shows that card collapsed until
    /// ExpandAdvancedSettingsCard adds the other items.
    /// </summary>
    protected virtual IList<ViewItem> BuildCompSetupItems()
    {
        // Local function to set ViewItem's Clickable and Enabled settings.
        void SetViewItemEditable(ViewItem item, bool editable)
        {
            // Enabled and Clickable are set together so a locked item is inert, and its decoration
            // changes with it so the detail indicator only appears on items that can be tapped.
            item.Enabled = editable;
            item.Clickable = editable;

            if (editable)
            {
                item.SetDetailDecoration();
            }
            else
            {
                item.ClearDecoration();
            }
        }


        List<ViewItem> items = new List<ViewItem>();

        SetViewItemEditable(CompCourseItem, CompConfig.SelectedCourseEditable);
        SetViewItemEditable(CompStartTimeItem, CompConfig.StartDateEditable);
        SetViewItemEditable(CompEndTimeItem, CompConfig.StartDateEditable);
        SetViewItemEditable(CompAdvancedSettingsItem, true);
        SetViewItemEditable(CompMaleTeeMarkerItem, CompConfig.TeeMarkerEditable);
        SetViewItemEditable(CompFemaleTeeMarkerItem, CompConfig.TeeMarkerEditable);

        CompPrivacyItem.ClearDecoration();
        // Only these two visibility values are offered to the user.
        CompPrivacyItem.Options = new()
        {
            CompetitionVisibility.Private, CompetitionVisibility.LinkOnly
        };

        CompNameItem.ClearDecoration();

        // The fee is entered as whole currency units with at most four integer digits and no
        // fractional digits.
        CompEntryFeeItem.EntryFeeValue = new IntegerCurrencyValueFormatter(CompEntryFeeItem.CurrencySymbol)
        {
            MaximumIntegerDigits = 4,
            FractionDigits = 0
        };

        CompMaleTeeMarkerItem.NameText = "Men's Tees";
        CompFemaleTeeMarkerItem.NameText = "Women's Tees";
        CompAdvancedSettingsItem.Data = false;
        CompGolfersItem.Data = CompetitionSetupService.Configuration.Capacity;

        // Only an explicit true selects Stableford; a null or false value shows Stroke.
        CompFormatItem.Data = (CompetitionSetupService.Configuration.StablefordScoring == true)
            ? GameFormat.Stableford
            : GameFormat.Stroke;
        CompFormatItem.HandicapValue = CompetitionSetupService.Configuration.HandicapPercentage;
        // The handicap toggle is on when the stored percentage is above zero. For example, 0 shows
        // it off and 90 shows it on.
        CompHandicapItem.Data = CompetitionSetupService.Configuration.HandicapPercentage > 0;
        CompHandicapItem.HandicapPercent = CompetitionSetupService.Configuration.HandicapPercentage;
        CompInviteItem.Data = CompetitionSetupService.Configuration.AllowNonAdminInvites;
        CompPayoutItem.Data = CompetitionSetupService.Configuration.PaymentType;

        // Build nested cards.
        List<ViewItem> requireCardItems = new List<ViewItem>();

        // Only the first selected course is shown. With none selected, the item's Data is null,
        // which is the value passed to validation as "no course".
        var course = CompetitionSetupService.SelectedGolfCourses?.FirstOrDefault();
        CompCourseItem.Data = course != null ? new CourseItem(course) : null;
        requireCardItems.Add(CompCourseItem);

        CompPrivacyItem.Data = CompetitionSetupService.SelectedVisibility;
        requireCardItems.Add(CompPrivacyItem);
        requireCardItems.Add(CompNameItem);
        requireCardItems.Add(CompRulesItem);

        CompRequieredDataCardItem.CompSetupItems = requireCardItems;
        // Falls back to the default image when there is no course or the course has no medium
        // facility image.
        CompRequieredDataCardItem.BackgroundImageUrl = course?.GolfFacilityImageMedium ??
                                                       CompetitionUtil.DefaulCourseImage;
        items.Add(CompRequieredDataCardItem);

        List<ViewItem> optionalCardItems = new List<ViewItem>();

        // The configuration stores UTC times; the items display local time.
        CompStartTimeItem.Data = CompetitionSetupService.Configuration.StartDateTimeUtc.ToLocalTime();
        optionalCardItems.Add(CompStartTimeItem);

        CompEndTimeItem.Data = CompetitionSetupService.Configuration.EndDateTimeUtc.ToLocalTime();
        optionalCardItems.Add(CompEndTimeItem);

        // The fee toggle is on only when the stored fee is positive, and the formatter is loaded
        // with the same amount so the two agree.
        CompEntryFeeItem.Data = CompetitionSetupService.Configuration.EntryFee > 0;
        CompEntryFeeItem.EntryFeeValue.FloatValue = (float)CompetitionSetupService.Configuration.EntryFee;
        optionalCardItems.Add(CompEntryFeeItem);

        optionalCardItems.Add(CompPayoutItem);

        CompOptionalDataCardItem.CompSetupItems = optionalCardItems;
        items.Add(CompOptionalDataCardItem);

        List<ViewItem> advanceCardItems = new List<ViewItem>();

        advanceCardItems.Add(CompAdvancedSettingsItem);

        CompAdvanceSettingsCardItem.CompSetupItems = advanceCardItems;
        items.Add(CompAdvanceSettingsCardItem);
        return items;
    }

    /// <summary>
    /// An empty or null validation message means the setup is valid. The flag passed in tells the
    /// service whether a course item is set.
    /// </summary>
    public async Task<bool> CanSetupCompetitionAsync()
    {
        return string.IsNullOrEmpty(
            await CompetitionSetupService.ValidateCompetitionSetup(CompCourseItem.Data != null));
    }

    /// <summary>
    /// Attempts to create or save a Competition
    /// </summary>
    public void PerformPrimaryAction()
    {
        // IsLoading is raised before the task starts so the view shows loading at once, and the
        // finally block clears it on every path. A validation message is shown as an alert and the
        // primary button is re-enabled. Exceptions go to HandleError, which also re-enables the
        // button.
        IsLoading = true;
        Task.Run(async () =>
        {
            try
            {
                string result = await CompetitionSetupService.ValidateCompetitionSetup(CompCourseItem.Data != null);
                if (string.IsNullOrEmpty(result))
                {
                    var competition = await CompetitionSetupService.CreateCompetition();
                    // The competition id is already captured, so the setup state can be reset
                    // before navigating; a later setup screen then starts from a fresh
                    // configuration.
                    CompetitionSetupService.ResetCompetitionSetup();

                    RunOnUiThread(() => { ViewManager.ShowCompetitionsDetails(competition.CompetitionId); });
                    AnalyticsFactory.ReportCompetitionCreated(competition);
                }
                else
                {
                    var alert = new Alert.Builder()
                        .SetTitle("Unable to Setup Competition")
                        .SetMessage(result)
                        .Build();

                    RunOnUiThread(() => { AlertUtil.PresentAlert(alert); });

                    RunOnUiThread(ViewManager.ActivatePrimaryBtn);
                }
            } catch (Exception error)
            {
                HandleError(error);
            } finally
            {
                IsLoading = false;
            }
        });
    }

    /// <summary>
    /// For a setup exception, the alert text depends on the error kind. When creation failed with a
    /// Refit ApiException, the response body is parsed and its first error detail is shown only if
    /// it is flagged user-friendly. Any parse failure falls back to the generic message. Other
    /// exceptions go to the base handler. The primary button is re-enabled on every path.
    /// </summary>
    public override void HandleError(Exception error)
    {
        if (error is CompetitionSetupException compSetupError)
        {
            var alertBuilder = new Alert.Builder().SetTitle("Unable to Create Competition");

            switch (compSetupError.Error)
            {
                case CompetitionSetupError.FailedCreation:
                    if (compSetupError.InnerException is ApiException httpRequestError)
                    {
                        try
                        {
                            // Property names are matched case-insensitively, and the two custom
                            // converters are registered for reading the response wrapper and its
                            // result.
                            var options = new JsonSerializerOptions
                            {
                                PropertyNameCaseInsensitive = true,
                                Converters =
                                {
                                    new ResponseWrapperConverterFactory(),
                                    new ResponseResultConverter()
                                }
                            };

                            var response = JsonSerializer.Deserialize<ResponseWrapper<CompetitionDetail>>(
                                httpRequestError.Content, options);

                            var metadata = response?.ResultMetadata;
                            if (metadata?.ErrorDetails != null && metadata.ErrorDetails.Count > 0)
                            {
                                if (metadata.ErrorDetails.FirstOrDefault()?.IsUserFriendly == true)
                                {
                                    alertBuilder.SetMessage(metadata.ErrorDetails
                                        .FirstOrDefault()
                                        ?.ErrorMessage ?? TextResource.SetupCompetitionGenericErrorMessage);
                                    // This break leaves the switch, which skips the generic
                                    // message set below. If the first detail is user-friendly but
                                    // has no message, the generic text is used.
                                    break;
                                }
                            }

                            alertBuilder.SetMessage(TextResource.SetupCompetitionGenericErrorMessage);
                        } catch (Exception)
                        {
                            alertBuilder.SetMessage(TextResource.SetupCompetitionGenericErrorMessage);
                        }

                        break;
                    }

                    alertBuilder.SetMessage(TextResource.SetupCompetitionGenericErrorMessage);
                    break;
                case CompetitionSetupError.InvalidCompetitionSetup:
                    alertBuilder.SetMessage("The configured competition is not valid.");
                    break;
                default:
                    alertBuilder.SetMessage(TextResource.SetupCompetitionGenericErrorMessage);
                    break;
            }

            PresentAlert(alertBuilder.Build());
        }
        else
        {
            base.HandleError(error);
        }

        RunOnUiThread(ViewManager.ActivatePrimaryBtn);
    }

    public void OnSelectedCourseChanged(CourseItem courseItem)
    {
        // Runs on a background task. Tee markers are reloaded only when the course id changed.
        // When the advanced card is expanded, it is rebuilt so that the tee marker rows follow
        // whether a course is now selected. On error, the required card is still redrawn to show
        // whatever state was reached.
        Task.Run(async () =>
        {
            IsLoading = true;
            try
            {

            int? prevCourseId = CompCourseItem.Data?.CourseId;
            // Example: a previous id of null with a new id of 42 gives true, while 42 and 42 gives
            // false and keeps the current markers.
            bool updateTeeMarkers = prevCourseId != courseItem.CourseId;
            CompCourseItem.Data = courseItem;
            CompRequieredDataCardItem.BackgroundImageUrl =
                courseItem.Value?.GolfFacilityImageMedium ?? CompetitionUtil.DefaulCourseImage;

            // SelectedGolfCourses must be set before GetTeeDetailsAsync, which reads the first
            // selected course. A course item without a Value clears the selection.
            if (courseItem.Value != null)
            {
                CompetitionSetupService.SelectedGolfCourses = new List<GolfCourse> {courseItem.Data};
            }
            else
            {
                CompetitionSetupService.SelectedGolfCourses = new List<GolfCourse>();
            }

            if (updateTeeMarkers)
            {
                await GetTeeDetailsAsync();
            }

            RunOnUiThread(() =>
            {
                ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompRequieredDataCardItem));
            });

            if (updateTeeMarkers)
            {
                // A count above one means the card is expanded, because the collapsed card holds
                // only the toggle item.
                if (CompAdvanceSettingsCardItem.CompSetupItems?.Count > 1)
                {
                    ExpandAdvancedSettingsCard();
                    RunOnUiThread(() =>
                    {
                        ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompAdvanceSettingsCardItem));
                    });
                }
            }

            } catch (Exception error)
            {
                HandleError(error);
                RunOnUiThread(() =>
                {
                    ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompRequieredDataCardItem));
                });
            } finally
            {
                IsLoading = false;
            }
        });
    }


    /// <summary>
    /// Insert/remove optional feld to the stack according to the selected date field
    /// </summary>
    public void ShowOrHideUpdateDateTime(CompSetupSelectDateTimeItem item)
    {
        // Toggles an inline date picker. A picker of the same kind (start or end) that is already
        // in the card is removed. Otherwise every other picker is removed, so at most one is open,
        // and the new picker is inserted just after its date item. Example: with the card [Start,
        // End, Fee, Payout], opening the end picker gives [Start, End, picker, Fee, Payout].
        bool itemAdded = false;
        // Find if card contains the delecte time item
        ViewItem itemToRemove = CompOptionalDataCardItem.CompSetupItems.FirstOrDefault(x =>
            x is CompSetupSelectDateTimeItem compSetupSelectDateTimeItem &&
            compSetupSelectDateTimeItem.IsStartDate == item.IsStartDate);

        // delete items if found or insert
        if (itemToRemove != null)
        {
            CompOptionalDataCardItem.CompSetupItems.Remove(itemToRemove);
        }
        else // Item not in the list
        {
            // Remove all open items pickers items
            CompOptionalDataCardItem.CompSetupItems = CompOptionalDataCardItem.CompSetupItems
                .Where(x => !(x is CompSetupSelectDateTimeItem)).ToList();

            // Insert opened time pickers field
            ViewItem selectedDateItem =
                CompOptionalDataCardItem.CompSetupItems.FirstOrDefault(x => DateTimeItemPredicate(x, item.IsStartDate));
            // If no matching date item is found, IndexOf returns -1 and the picker is inserted at
            // index 0.
            int insertIndex = CompOptionalDataCardItem.CompSetupItems.IndexOf(selectedDateItem) + 1;
            CompOptionalDataCardItem.CompSetupItems.Insert(insertIndex, item);
            itemAdded = true;
        }

        int pos = CompSetupItems.IndexOf(CompOptionalDataCardItem);

        RunOnUiThread(() => { ViewManager.UpdateCardItem(pos); });
        // The card only scrolls into view when a picker was opened, not when one was closed.
        if (itemAdded)
        {
            RunOnUiThread(() => { ViewManager.ScrollToPosition(pos); });
        }
    }

    protected virtual void UpdatePrivacySelection()
    {
        // Acts only when the visibility actually changed. Switching to Private with no course data
        // resets the course through the service and reloads tee details. Every change turns
        // non-admin invites on in both the item and the configuration. An expanded advanced card
        // is rebuilt so that the invite row appears only for LinkOnly.
        if (CompetitionSetupService.SelectedVisibility != CompPrivacyItem.Data)
        {
            CompetitionSetupService.SelectedVisibility = CompPrivacyItem.Data;

            Task.Run(async () =>
            {
                if (CompetitionSetupService.SelectedVisibility == CompetitionVisibility.Private)
                {
                    if (CompCourseItem.Data?.Data == null)
                    {
                        await CompetitionSetupService.ResetGolfCourse();
                        var course = CompetitionSetupService.SelectedGolfCourses.FirstOrDefault();
                        CompCourseItem.Data = course != null ? new CourseItem(course) : null;
                        await GetTeeDetailsAsync();
                    }
                }

                CompInviteItem.Data = true;
                CompetitionSetupService.Configuration.AllowNonAdminInvites = true;

                if (CompAdvancedSettingsItem.Data)
                {
                    ExpandAdvancedSettingsCard();
                }

                RunOnUiThread(ViewManager.UpdateUi);
            });
        }
    }

    /// <summary>
    /// These handlers copy the item value straight into the configuration without checks. Checking
    /// is left to ValidateCompetitionSetup, which runs before creation.
    /// </summary>
    protected virtual void UpdateCompetitionName()
    {
        CompetitionSetupService.Configuration.Title = CompNameItem.Data;
    }

    protected virtual void UpdateCompetitionRules()
    {
        CompetitionSetupService.Configuration.Notes = CompRulesItem.Data;
    }

    protected virtual void UpdateCompGolfers()
    {
        CompetitionSetupService.Configuration.Capacity = CompGolfersItem.Data;
    }

    /// <summary>
    /// The payout type drives the fee toggle: only StripeTournament turns it on, and any other type
    /// zeroes the fee. The configured fee is then read back from the formatter so the two stay
    /// consistent. For example, choosing Free stores a fee of 0.
    /// </summary>
    protected virtual void UpdatePayout(PaymentType payout)
    {
        CompetitionSetupService.Configuration.PaymentType = payout;
        CompPayoutItem.Data = payout;
        CompEntryFeeItem.Data = payout == PaymentType.StripeTournament;
        if (!CompEntryFeeItem.Data)
        {
            CompEntryFeeItem.EntryFeeValue.FloatValue = 0;
        }

        CompetitionSetupService.Configuration.EntryFee = (decimal)CompEntryFeeItem.EntryFeeValue.FloatValue;
        RunOnUiThread(() => { ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompOptionalDataCardItem)); });
    }
    
    public List<SelectableItem<GameFormat>> GameFormats { get; protected set; }

    /// <summary>
    /// Only records the preselected format and redraws the list. The list is made of the format
    /// items followed by one description item for the highlighted format. UpdateRoundType is what
    /// commits the choice.
    /// </summary>
    protected virtual void UpdateGameFormat(GameFormat value)
    {
        gameFormatPreselected = value;

        var result = new List<ViewItem>();
        result.AddRange(GameFormats);
        result.Add(GetGameFormatDescriptionItem(value));
        RunOnUiThread(() => ViewManager.UpdateCompFormatListAction?.Invoke((int)value, result) );
    }

    /// <summary>
    /// Same shape as the list built in UpdateGameFormat, but the description is for the format
    /// currently selected in the service.
    /// </summary>
    public List<ViewItem> GetGameFormatItems()
    {
        var result = new List<ViewItem>();
        result.AddRange(GameFormats);
        result.Add(GetGameFormatDescriptionItem(CompetitionSetupService.SelectedGameFormat));
        return result;
    }
    
    protected virtual void UpdateInviteOption()
    {
        CompetitionSetupService.Configuration.AllowNonAdminInvites = CompInviteItem.Data;
    }

    protected virtual void ShowPayoutSelectView()
    {
        // The payout is cast to its integer value so that the selection view can preselect the
        // current type.
        RunOnUiThread(() => { ViewManager.ShowPayoutSelectView((int) CompPayoutItem.Data); });
    }

    protected virtual void UpdateHandicapPercent(int value)
    {
        // The value is cast to byte. In an unchecked context, a value outside 0 to 255 wraps
        // around; for example, 256 becomes 0. The format item shows the handicap item's own stored
        // percent.
        CompetitionSetupService.Configuration.HandicapPercentage = (byte)value;
        CompFormatItem.HandicapValue = CompHandicapItem.HandicapPercent;

        RunOnUiThread(() =>
        {
            ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompAdvanceSettingsCardItem));
        });
    }

    protected virtual void ActivatedHandicap()
    {
        // Toggling writes the handicap item's current percent into the configuration and mirrors
        // it on the format item.
        CompetitionSetupService.Configuration.HandicapPercentage = (byte)CompHandicapItem.HandicapPercent;
        CompFormatItem.HandicapValue = CompHandicapItem.HandicapPercent;

        RunOnUiThread(() =>
        {
            ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompAdvanceSettingsCardItem));
        });
    }

    public void UpdateRoundType()
    {
        // Commits the preselected format to the format item, the service, and the Stableford
        // scoring flag that BuildCompSetupItems reads on the next rebuild.
        CompFormatItem.Data = gameFormatPreselected;
        CompetitionSetupService.SelectedGameFormat = gameFormatPreselected;
        CompetitionSetupService.Configuration.StablefordScoring = gameFormatPreselected == GameFormat.Stableford;
        RunOnUiThread(() => { ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompAdvanceSettingsCardItem)); });
    }

    /// <summary>
    /// Builds a non-clickable HTML description. Stroke and Stableford get text; any other format
    /// gives only the empty body wrapper.
    /// </summary>
    protected ViewItem<string> GetGameFormatDescriptionItem(GameFormat gameFormat)
    {
        var item = new ViewItem<string>();
        item.Clickable = false;

        var html = "<body style='font-size: 17px;'>";

        switch (gameFormat)
        {
            case GameFormat.Stroke:
                html += "<b>Stroke</b><br/><br/>";
                html +=
                    "<p>Stroke play is the most classic form of competition golf. Every player counts the total number of strokes in their round and the golfer with the lowest total net score (gross score minus handicap) wins.</p>";
                break;
            case GameFormat.Stableford:
                html += "<b>Stableford</b><br/><br/>";
                html +=
                    "<p>Stableford competition is based on points instead of strokes.  Points can be earned every time a golfer shoots bogey or better.</p>";
                html += "<b>Points are awarded as follows:</b>";
                html += "<ul>";
                html += "<li>Albatross: 5 points</li>";
                html += "<li>Eagle: 4 points</li>";
                html += "<li>Birdie: 3 points</li>";
                html += "<li>Par: 2 points</li>";
                html += "<li>Bogey: 1 points</li>";
                html += "<li>Double Bogey or worse: 0 points</li>";
                html += "</ul>";
                break;
        }

        html += "</body>";

        item.Data = html;
        return item;
    }

    /// <summary>
    /// Modified DateTime item with delete option
    /// </summary>
    protected virtual void ShowModifiedDateTimeItem(bool isStartDate)
    {
        // Each of these three methods builds a fresh picker item from the current configuration,
        // so the picker always shows the latest stored times.
        var selectedDateTimeItem = BuildSelectDateTimeItem(isStartDate);
        RunOnUiThread(() => { ViewManager.ShowModifyDateTime(selectedDateTimeItem); });
    }

    protected virtual void ShowSelectTime(bool isStartDate)
    {
        var selectedDateTimeItem = BuildSelectDateTimeItem(isStartDate);
        RunOnUiThread(() => { ViewManager.ShowSelectTime(selectedDateTimeItem); });
    }

    protected virtual void ShowSelectDate(bool isStartDate)
    {
        var selectedDateTimeItem = BuildSelectDateTimeItem(isStartDate);
        RunOnUiThread(() => { ViewManager.ShowSelectDate(selectedDateTimeItem); });
    }

    protected virtual void UpdateEntryFee(double entryFee)
    {
        // Converting a double to decimal throws OverflowException for NaN, infinity, or values
        // outside the decimal range.
        CompetitionSetupService.Configuration.EntryFee = (decimal)entryFee;
    }

    protected virtual void ActivateEntryFee()
    {
        // Flips the fee toggle and zeroes the fee when it is turned off. The payout follows the
        // toggle (on gives StripeTournament, off gives Free), which is the reverse of the rule in
        // UpdatePayout. The card scrolls into view only when the fee is turned on.
        CompEntryFeeItem.Data = !CompEntryFeeItem.Data;
        if (!CompEntryFeeItem.Data)
        {
            CompEntryFeeItem.EntryFeeValue.FloatValue = 0;
        }

        CompetitionSetupService.Configuration.EntryFee = (decimal)CompEntryFeeItem.EntryFeeValue.FloatValue;
        CompPayoutItem.Data = CompEntryFeeItem.Data ? PaymentType.StripeTournament : PaymentType.Free;
        CompetitionSetupService.Configuration.PaymentType = CompPayoutItem.Data;

        int pos = CompSetupItems.IndexOf(CompOptionalDataCardItem);

        RunOnUiThread(() => { ViewManager.UpdateCardItem(pos); });
        if (CompEntryFeeItem.Data)
        {
            RunOnUiThread(() => { ViewManager.ScrollToPosition(pos); });
        }
    }

    protected virtual void ManageAdvancedSettings()
    {
        // Data is the expanded flag, read before it is flipped: true collapses the card to the
        // toggle only, and false expands it. The card scrolls into view only when it ends up with
        // more than the toggle.
        if (CompAdvancedSettingsItem.Data)
        {
            CompAdvanceSettingsCardItem.CompSetupItems = new List<ViewItem>
            {
                CompAdvancedSettingsItem
            };
        }
        else
        {
            ExpandAdvancedSettingsCard();
        }

        CompAdvancedSettingsItem.Data = !CompAdvancedSettingsItem.Data;

        int pos = CompSetupItems.IndexOf(CompAdvanceSettingsCardItem);

        RunOnUiThread(() => { ViewManager.UpdateCardItem(pos); });

        if (CompAdvanceSettingsCardItem.CompSetupItems.Count > 1)
        {
            RunOnUiThread(() => { ViewManager.ScrollToPosition(pos); });
        }
    }

    protected virtual void UpdateTeeMarker(Gender gender, TeeMarker marker)
    {
        // Stores the marker and its name for the given gender. Any other gender changes nothing
        // but still redraws the advanced card.
        switch (gender)
        {
            case Gender.Male:
                CompMaleTeeMarkerItem.Data = marker;
                CompMaleTeeMarkerItem.Gender = Gender.Male;
                CompetitionSetupService.Configuration.MaleTeeMarker = marker.Name;
                break;
            case Gender.Female:
                CompFemaleTeeMarkerItem.Data = marker;
                CompFemaleTeeMarkerItem.Gender = Gender.Female;
                CompetitionSetupService.Configuration.FemaleTeeMarker = marker.Name;
                break;
        }

        RunOnUiThread(() => { ViewManager.UpdateCardItem(CompSetupItems.IndexOf(CompAdvanceSettingsCardItem)); });
    }

    protected virtual void SelectTeeMarker(Gender gender, Action<TeeMarker> handler)
    {
        try
        {
            // Reads the stored marker name and the marker list for the gender and hands both, with
            // the callback, to the selection view. Any other gender passes an empty list and no
            // selection.
            string selected = null;
            IList<TeeMarker> markers = new List<TeeMarker>();

            switch (gender)
            {
                case Gender.Male:
                    selected = CompetitionSetupService?.Configuration?.MaleTeeMarker;
                    markers = MaleTeeDetails;
                    break;
                case Gender.Female:
                    selected = CompetitionSetupService?.Configuration?.FemaleTeeMarker;
                    markers = FemaleTeeDetails;
                    break;
                default:
                    selected = null;
                    break;
            }

            RunOnUiThread(() => { ViewManager.ShowMarkerSelectionView(markers, selected, gender, handler); });
        }
        catch (Exception)
        {
        }
    }


    /// <summary>
    /// Each view should init this object acording to what it displays
    /// </summary>
    protected virtual void CreateCompConfiguration()
    {
        // All four flags are true, so every item that BuildCompSetupItems gates is enabled and
        // decorated.
        CompConfig = new CompetitionConfiguration
        {
            SelectedCourseEditable = true,
            StartDateEditable = true,
            EndDateEditable = true,
            TeeMarkerEditable = true
        };
    }

    protected void ExpandAdvancedSettingsCard()
    {
        // Tee marker rows are included only when a course is selected, and the invite row only for
        // LinkOnly. For example, a selected course with LinkOnly gives seven items, while no
        // course with Private gives four.
        if (CompetitionSetupService.SelectedGolfCourses?.Count > 0)
        {
            CompAdvanceSettingsCardItem.CompSetupItems = new List<ViewItem>
            {
                CompAdvancedSettingsItem,
                CompMaleTeeMarkerItem,
                CompFemaleTeeMarkerItem,
                CompGolfersItem,
                CompFormatItem,
                CompHandicapItem
            };
        }
        else
        {
            CompAdvanceSettingsCardItem.CompSetupItems = new List<ViewItem>
            {
                CompAdvancedSettingsItem,
                CompGolfersItem,
                CompFormatItem,
                CompHandicapItem
            };
        }

        if (CompPrivacyItem.Data == CompetitionVisibility.LinkOnly)
        {
            CompAdvanceSettingsCardItem.CompSetupItems.Add(CompInviteItem);
        }
    }

    protected virtual CompSetupSelectDateTimeItem BuildSelectDateTimeItem(bool startTime)
    {
        // For the start time, the earliest allowed value is now. For the end time, it is the
        // stored start plus CompetitionSpanHours. Every picked value is routed back through
        // UpdateDateTime.
        var selectedDateTimeItem = new CompSetupSelectDateTimeItem
        {
            Clickable = false,
                IsStartDate = startTime,
                Data = startTime
                        ? CompetitionSetupService.Configuration.StartDateTimeUtc.ToLocalTime()
                        : CompetitionSetupService.Configuration.EndDateTimeUtc.ToLocalTime(),
                Min = !startTime
                        ? CompetitionSetupService.Configuration.StartDateTimeUtc.ToLocalTime()
                        .AddHours(CompetitionDefaults.CompetitionSpanHours)
                        : DateTime.Now,
                DateTimeChangedAction = (x) =>
                {
                    UpdateDateTime(startTime, x);
                }
        };

        return selectedDateTimeItem;
    }

    protected virtual void UpdateDateTime(bool startTime, DateTime dateTime)
    {
        // Times are stored in UTC. When the start changes and the end is not at least
        // CompetitionShortSpanHours (H) after it, the end is pushed to the start plus H and its
        // item is updated. Example: an end of 10:00 with a new start of 09:00 and H above one hour
        // gives an end of 09:00 plus H.
        if (startTime)
        {
            CompetitionSetupService.Configuration.StartDateTimeUtc = dateTime.ToUniversalTime();
            if (CompetitionSetupService.Configuration.StartDateTimeUtc >=
                CompetitionSetupService.Configuration.EndDateTimeUtc ||
                (CompetitionSetupService.Configuration.EndDateTimeUtc -
                 CompetitionSetupService.Configuration.StartDateTimeUtc <
                 TimeSpan.FromHours(CompetitionDefaults.CompetitionShortSpanHours)))
            {
                CompetitionSetupService.Configuration.EndDateTimeUtc =
                    CompetitionSetupService.Configuration.StartDateTimeUtc.AddHours(CompetitionDefaults
                        .CompetitionShortSpanHours);
                (CompOptionalDataCardItem.CompSetupItems.FirstOrDefault(x => x is CompSetupEndDateItem) as
                    CompSetupEndDateItem).Data = CompetitionSetupService.Configuration.EndDateTimeUtc.ToLocalTime();
            }

            (CompOptionalDataCardItem.CompSetupItems.FirstOrDefault(x => x is CompSetupStartDateItem) as
                CompSetupStartDateItem).Data = dateTime;
        }
        else
        {
            CompetitionSetupService.Configuration.EndDateTimeUtc = dateTime.ToUniversalTime();
            (CompOptionalDataCardItem.CompSetupItems.FirstOrDefault(x => x is CompSetupEndDateItem) as
                CompSetupEndDateItem).Data = dateTime;
        }


        // The optional card is redrawn after either branch, so the new times are shown.
        int pos = CompSetupItems.IndexOf(CompOptionalDataCardItem);
        RunOnUiThread(() => { ViewManager.UpdateCardItem(pos); });
    }


    /// <summary>
    /// Matches the start date item when isStartDate is true and the end date item otherwise. It is
    /// used to find the row that an opened picker is inserted after.
    /// </summary>
    protected bool DateTimeItemPredicate(ViewItem item, bool isStartDate)
    {
        if (isStartDate && item is CompSetupStartDateItem)
        {
            return true;
        }

        if (!isStartDate && item is CompSetupEndDateItem)
        {
            return true;
        }

        return false;
    }
}
