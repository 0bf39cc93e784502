#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Services.Weather.Interfaces;
using CyleRa.Compete.Services.Weather.Models;
using CyleRa.Compete.Services.Weather.Util;
using CyleRa.Compete.Util;
using CyleRa.Services.Graph.Abstractions.V2.Models.Scoring.GolfCourse;

namespace CyleRa.Compete.CoursePlay.ViewModels;

/// <summary>
/// Defines the <see cref="RoundScoringGpsViewModel" />
/// </summary>
public class RoundScoringGpsViewModel : BaseViewModel
{
    #region Properties

    /// <summary>
    /// Gets the ViewManager
    /// </summary>
    protected IRoundScoringGpsViewManager ViewManager { get; }

    /// <summary>
    /// Gets or sets the RoundGameManager
    /// </summary>
    protected IRoundGameManager RoundGameManager { get; }

    /// <summary>
    /// Gets or sets the RoundSettingsService
    /// </summary>
    protected IRoundSettingsService RoundSettingsService { get; }

    /// <summary>
    /// Gets or sets the WeatherService
    /// </summary>
    protected IWeatherService WeatherService { get; }

    /// <summary>
    /// Gets or sets the AltimeterManager
    /// </summary>
    protected IDeviceAltimeterManager AltimeterManager { get; }

    /// <summary>
    /// Gets or sets the LatestWeatherData
    /// </summary>
    protected WeatherData? LatestWeatherData { get; set; }

    /// <summary>
    /// Gets or sets the LatestAltitudeData
    /// </summary>
    protected double? LatestAltitudeData { get; set; }

    /// <summary>
    /// Gets the WindSpeedText
    /// </summary>
    public string WindSpeedText => WeatherDataUtil.GetWindSpeedString(LatestWeatherData);

    /// <summary>
    /// Gets the WindDirectionText
    /// </summary>
    public string WindDirectionText => WeatherDataUtil.GetWindDirectionString(LatestWeatherData);

    /// <summary>
    /// Gets the WindAngleDegrees
    /// </summary>
    public double WindAngleDegrees => (double)(LatestWeatherData?.WindDirection ?? 0);

    /// <summary>
    /// Gets the WeatherUpdatedAtText
    /// </summary>
    public string WeatherUpdatedAtText => DateTimeUtil.GetUpdatedAtString(LatestWeatherData?.Timestamp);

    /// <summary>
    /// Gets the AltitudeValueText
    /// </summary>
    public string? AltitudeValueText { get; protected set; }

    /// <summary>
    /// Gets the AltitudeUnitsText
    /// </summary>
    public string? AltitudeUnitsText { get; protected set; }

    /// <summary>
    /// Gets the DistanceFrontText
    /// </summary>
    public string? DistanceFrontText { get; protected set; }

    /// <summary>
    /// Gets the DistanceBackText
    /// </summary>
    public string? DistanceBackText { get; protected set; }

    /// <summary>
    /// Gets the GrossToParText
    /// </summary>
    public string? GrossToParText { get; protected set; }

    /// <summary>
    /// Gets the NetToParText
    /// </summary>
    public string? NetToParText { get; protected set; }

    /// <summary>
    /// Gets whether the user is in a handicap scoring round
    /// </summary>
    public bool IsHandicapScoring => RoundGameManager?.RoundGame?.PlayerRound is not null && RoundGameManager.RoundGame.PlayerRound.IsHandicapScoring();

    /// <summary>
    /// Gets the DistanceItems
    /// </summary>
    public IList<GpsDistanceItem> DistanceItems { get; protected set; }

    /// <summary>
    /// Gets the DistanceItemCount (convenience for binding)
    /// </summary>
    public int DistanceItemCount => DistanceItems?.Count ?? 0;

    #endregion
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RoundScoringGpsViewModel"/> class.
    /// </summary>
    /// <param name="viewManager">The <see cref="IRoundScoringGpsViewManager"/></param>
    /// <param name="roundGameManager">The <see cref="IRoundGameManager"/></param>
    /// <param name="roundSettingsService">The <see cref="IRoundSettingsService"/></param>
    /// <param name="weatherService">The <see cref="IWeatherService"/></param>
    /// <param name="altimeterManager">The <see cref="IDeviceAltimeterManager"/></param>
    public RoundScoringGpsViewModel(
        IRoundScoringGpsViewManager viewManager,
        IRoundGameManager roundGameManager,
        IRoundSettingsService roundSettingsService,
        IWeatherService weatherService,
        IDeviceAltimeterManager altimeterManager) : base(viewManager)
    {
        ViewManager = viewManager ?? throw new System.ArgumentNullException(nameof(viewManager));
        RoundGameManager = roundGameManager ?? throw new System.ArgumentNullException(nameof(roundGameManager));
        RoundSettingsService = roundSettingsService ?? throw new System.ArgumentNullException(nameof(roundSettingsService));
        WeatherService = weatherService ?? throw new System.ArgumentNullException(nameof(weatherService));
        AltimeterManager = altimeterManager ?? throw new System.ArgumentNullException(nameof(altimeterManager));

        // Unregistering first keeps each handler attached once, so a later RegisterEvents call on
        // the same instance cannot double up notifications.
        UnregisterEvents();
        RegisterEvents();
    }

    #endregion
    #region Methods

    /// <inheritdoc />
    public override void Dispose()
    {
        base.Dispose();

        // The handlers stay attached to the round game manager and settings service until this
        // runs, which keeps this instance reachable and reacting after the view is gone.
        UnregisterEvents();
    }

    /// <inheritdoc />
    public override void ViewActivated()
    {
        base.ViewActivated();

        // Removing before adding keeps exactly one altimeter subscription even when the view is
        // activated several times without an intervening deactivation.
        AltimeterManager.PressureAltitudeUpdated -= OnPressureAltitudeUpdated;
        AltimeterManager.PressureAltitudeUpdated += OnPressureAltitudeUpdated;
        AltimeterManager.StartUpdatingPressureAltitude();
    }

    /// <inheritdoc />
    public override void ViewDeactivated()
    {
        base.ViewDeactivated();

        // Altimeter readings are only taken while the view is active; the last reading stays in
        // LatestAltitudeData and is shown again on the next settings change.
        AltimeterManager.StopUpdatingPressureAltitude();
        AltimeterManager.PressureAltitudeUpdated -= OnPressureAltitudeUpdated;
    }

    /// <summary>
    /// Gets the head-up display wind angle from the given heading and the wind direction.
    /// </summary>
    /// <param name="headingDegrees"></param>
    /// <returns></returns>
    public double GetHeadingAdjustedWindAngle(double headingDegrees)
    {
        // The wind bearing is inverted before the heading is subtracted, then normalized to one
        // turn; the result is the wind angle relative to where the device points.
        return AngleMath.DegreesNormalize(GetCorrectedWindDirection(WindAngleDegrees) - headingDegrees);
    }

    /// <summary>
    /// Gets the corrected wind direction based on what way is considered "North" in iOS world
    /// </summary>
    /// <returns></returns>
    protected double GetCorrectedWindDirection(double windDirectionDegrees)
    {
        // NOTE: iOS and Android devices consider the North pole to be opposite of each other regarding cardinal
        // direction (while positive degrees from 0-359 are still the same perspective). We aren't sure why its
        // different, but because the wind direction is a cardinal (or compass) heading, we need to account for this.

        return AngleMath.DegreesInvert(windDirectionDegrees);
    }

    /// <summary>
    /// Executed after the RoundGame has been set
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnRoundGameLoaded(object? sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Executed after the SelectedHole is updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnSelectedHoleChanged(object? sender, System.EventArgs e)
    {
        // Distance items must be rebuilt before UpdateGpsStats runs, because that call fills their
        // distance text for the new hole.
        SetDistanceItems();
        UpdateScoreStats();
        UpdateGpsStats();
        // Weather is refreshed per hole, using the current shot coordinate rather than the hole's
        // coordinate.
        UpdateWeather();
    }

    /// <summary>
    /// Executed after the UserLocation is updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnUserLocationChanged(object? sender, System.EventArgs e)
    {
        UpdateGpsStats();
    }

    /// <summary>
    /// Executed after the RoundGame Player Rounds has been updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnRoundGameUpdated(object? sender, System.EventArgs e)
    {
        UpdateScoreStats();
    }

    /// <summary>
    /// Executed after the RoundSettings has beem updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void OnRoundSettingsChanged(object? sender, System.EventArgs e)
    {
        UpdateGpsStats();
        UpdateAltitudeStats();
    }

    /// <summary>
    /// Executed after the pressure altitude as been updated
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="pressureAltitude"></param>
    protected void OnPressureAltitudeUpdated(object? sender, double pressureAltitude)
    {
        LatestAltitudeData = pressureAltitude;

        UpdateAltitudeStats();
    }

    /// <summary>
    /// Registers Events
    /// </summary>
    protected void RegisterEvents()
    {
        RoundGameManager.RoundGameLoaded += OnRoundGameLoaded;
        RoundGameManager.RoundGameUpdated += OnRoundGameUpdated;
        // A score change and a round update share one handler, since both only need the to-par
        // text refreshed.
        RoundGameManager.RoundScoreChanged += OnRoundGameUpdated;
        RoundGameManager.SelectedHoleChanged += OnSelectedHoleChanged;
        RoundGameManager.UserLocationChanged += OnUserLocationChanged;
        RoundSettingsService.RoundSettingsChanged += OnRoundSettingsChanged;
    }

    /// <summary>
    /// Unregisters Events 
    /// </summary>
    protected void UnregisterEvents()
    {
        RoundGameManager.RoundGameLoaded -= OnRoundGameLoaded;
        RoundGameManager.RoundGameUpdated -= OnRoundGameUpdated;
        RoundGameManager.RoundScoreChanged -= OnRoundGameUpdated;
        RoundGameManager.SelectedHoleChanged -= OnSelectedHoleChanged;
        RoundGameManager.UserLocationChanged -= OnUserLocationChanged;
        RoundSettingsService.RoundSettingsChanged -= OnRoundSettingsChanged;
    }

    /// <summary>
    /// Updates the RoundScore Stats text
    /// </summary>
    protected void UpdateScoreStats()
    {
        var gross = RoundGameManager.GetRoundGrossToPar();
        GrossToParText = ScorecardUtil.GetToParText(gross);

        var net = RoundGameManager.GetRoundNetToPar();
        NetToParText = ScorecardUtil.GetToParText(net);

        RunOnUiThread(ViewManager.OnScoreStatsUpdated);
    }

    /// <summary>
    /// Updates the GPS Stats text
    /// </summary>
    protected void UpdateGpsStats()
    {
        var frontDistance = RoundGameManager.GetGreenFrontDistance();
        var frontValue = RoundSettingsUtil.GetDistanceValue(RoundSettingsService, frontDistance);
        // The "#" format rounds to a whole number with no decimals, and prints an empty string for
        // a value of zero.
        DistanceFrontText = frontValue is null ? TextResource.ValuePlaceholder : $"{frontValue:#}";

        var backDistance = RoundGameManager.GetGreenBackDistance();
        var backValue = RoundSettingsUtil.GetDistanceValue(RoundSettingsService, backDistance);
        DistanceBackText = backValue is null ? TextResource.ValuePlaceholder : $"{backValue:#}";

        UpdateDistanceItems();

        RunOnUiThread(ViewManager.OnGpsStatsUpdated);
    }

    /// <summary>
    /// Updates the Altitude Stats text
    /// </summary>
    protected void UpdateAltitudeStats()
    {
        var distance = RoundSettingsUtil.GetDistanceValue(RoundSettingsService, LatestAltitudeData);
        // The altitude is converted with the same distance setting, so its unit label comes from
        // that setting too.
        AltitudeUnitsText = RoundSettingsUtil.GetDistanceUnitText(RoundSettingsService); // NOTE: the units always match the Distance units
        // With no altimeter reading yet, LatestAltitudeData is null and the placeholder is shown.
        AltitudeValueText = distance is null ? TextResource.ValuePlaceholder : $"{distance:#}";

        RunOnUiThread(ViewManager.OnAltitudeStatsUpdated);
    }

    /// <summary>
    /// Sets the DistanceItems
    /// </summary>
    protected void SetDistanceItems()
    {
        // A new list replaces the old one on every hole change, so items from the previous hole
        // never linger.
        DistanceItems = new List<GpsDistanceItem>(); // always reset it

        var otherFeatures = RoundGameManager.GetHoleFeature()?.OtherFeatures;
        if (otherFeatures is null)
        {
            return;
        }

        foreach (var feature in otherFeatures)
        {
            // Features without a name are left out, since each item is shown by its name; their
            // distance text starts as the placeholder until UpdateDistanceItems runs.
            if (!string.IsNullOrEmpty(feature.Name))
            {
                DistanceItems.Add(new GpsDistanceItem()
                {
                    Data = feature,
                    Coordinate = feature.GetCoordinate(),
                    DistanceText = TextResource.ValuePlaceholder,
                });
            }
        }
    }

    /// <summary>
    /// Updates DistanceItems text
    /// </summary>
    protected void UpdateDistanceItems()
    {
        if (DistanceItems is null || DistanceItems.Count == 0 || RoundGameManager is null)
        {
            return;
        }

        // Every item is measured from the same shot coordinate; when there is none, all items show
        // the placeholder.
        var currentShotCoordinate = RoundGameManager.GetShotCoordinate();

        foreach (var item in DistanceItems)
        {
            if (item is null)
            {
                continue;
            }

            var text = TextResource.ValuePlaceholder;
            if (currentShotCoordinate is not null)
            {
                var distance = Coordinate.GetDistance(currentShotCoordinate.Value, item.Coordinate);
                var value = RoundSettingsService is null ? 0 : RoundSettingsUtil.GetDistanceValue(RoundSettingsService, distance) ?? 0;
                // A converted distance of zero, including a failed conversion, shows the
                // placeholder instead of an empty string.
                if (value != 0)
                {
                    text = $"{value:#}";
                }
            }

            item.DistanceText = text;
        }
    }

    /// <summary>
    /// Updates (attempts to update) the weather data
    /// </summary>
    protected void UpdateWeather()
    {
        // At most one weather request is in flight at a time; hole changes that arrive meanwhile
        // are dropped, not queued.
        if (_isUpdatingWeather)
            return;
            
        _isUpdatingWeather = true;

        // The request runs off the UI thread, so LatestWeatherData is written from a background
        // thread and views are only told through RunOnUiThread.
        Task.Run(async () =>
        {
            try
            {
                var coordinate = RoundGameManager.GetShotCoordinate();
                // Without a shot coordinate nothing is fetched and the previous weather data stays
                // in place.
                if (coordinate is not null)
                {
                    LatestWeatherData = await WeatherService.GetCurrentConditions(coordinate.Value);
                    RunOnUiThread(ViewManager.OnGpsWeatherUpdated);
                }
            }
            catch (System.Exception)
            {
                RunOnUiThread(ViewManager.OnGpsWeatherUnvailable);
            }
            
            // The flag is cleared on success and on failure alike, so a failed request does not
            // block later updates.
            _isUpdatingWeather = false;
        });
    }

    #endregion
    #region Fields

    private bool _isUpdatingWeather = false;

    #endregion
}
