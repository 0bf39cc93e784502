using System;
using System.Collections.Generic;
using CyleRa.Compete.Base.ViewModels;
using CyleRa.Compete.CoursePlay.Models;
using CyleRa.Compete.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.Util;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    /// <summary>
    /// Hole map: pins for the shot (the golfer's position once past the tee, else the tee), the aim
    /// point and the green, labels with the distances shot to aim and aim to green, and a view port
    /// looking from the shot down the hole. While active it feeds device fixes to the round.
    /// </summary>
    public class RoundScoringMapViewModel : BaseViewModel
    {
        /// <summary>
        /// Camera height per metre of shot-to-green distance, so the whole hole stays in view.
        /// </summary>
        protected const double AltitudePerMeter = 2.5;

        protected IRoundScoringMapViewManager ViewManager { get; }

        protected IRoundGameManager RoundGameManager { get; }

        protected IRoundSettingsService RoundSettingsService { get; }

        protected IDeviceLocationManager LocationManager { get; }

        public GpsShotPinItem ShotItem { get; } = new GpsShotPinItem();

        public GpsCenterPinItem CenterItem { get; } = new GpsCenterPinItem();

        public GpsHolePinItem HoleItem { get; } = new GpsHolePinItem();

        /// <summary>
        /// Halfway between shot and aim point, showing that distance.
        /// </summary>
        public GpsCenterFrontLabelItem CenterFrontLabelItem { get; } = new GpsCenterFrontLabelItem();

        /// <summary>
        /// Halfway between aim point and green, showing that distance.
        /// </summary>
        public GpsCenterBackLabelItem CenterBackLabelItem { get; } = new GpsCenterBackLabelItem();

        public IList<MapItem> MapItems => new List<MapItem> { ShotItem, CenterItem, HoleItem, CenterFrontLabelItem, CenterBackLabelItem };

        public MapViewPort ViewPort { get; protected set; }

        public RoundScoringMapViewModel(
            IRoundScoringMapViewManager viewManager,
            IRoundGameManager roundGameManager,
            IRoundSettingsService roundSettingsService,
            IDeviceLocationManager locationManager)
            : base(viewManager)
        {
            ViewManager = viewManager ?? throw new ArgumentNullException(nameof(viewManager));
            RoundGameManager = roundGameManager ?? throw new ArgumentNullException(nameof(roundGameManager));
            RoundSettingsService = roundSettingsService ?? throw new ArgumentNullException(nameof(roundSettingsService));
            LocationManager = locationManager ?? throw new ArgumentNullException(nameof(locationManager));
        }

        public override void Dispose()
        {
            base.Dispose();
            UnregisterEvents();
            LocationManager.StopUpdatingLocation();
        }

        public override void ViewActivated()
        {
            base.ViewActivated();

            // Removing first keeps one subscription however often the view comes back.
            UnregisterEvents();
            RegisterEvents();
            LocationManager.StartUpdatingLocation();

            ExecuteLoadingTask(async () =>
            {
                await RoundGameManager.LoadRoundDataIfNeededAsync(false);
                RefreshMap();
            });
        }

        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            UnregisterEvents();
            LocationManager.StopUpdatingLocation();
        }

        /// <summary>
        /// The golfer dragged the aim point: distances follow it and the device gives a tick.
        /// </summary>
        public void MoveCenterItem(Coordinate coordinate)
        {
            CenterItem.Coordinate = coordinate;
            CenterItem.Hidden = false;
            UpdateLabels();

            RunOnUiThread(() =>
            {
                ViewManager.EmitHapticFeedback();
                ViewManager.OnMapItemsUpdated();
            });
        }

        /// <summary>
        /// Places the pins for the selected hole; a pin without a coordinate is hidden. The aim
        /// point is the fairway centre, else halfway from shot to green.
        /// </summary>
        protected virtual void PlaceMapItems()
        {
            var shot = RoundGameManager.GetShotCoordinate();
            var hole = RoundGameManager.GetHoleCoordinate();
            var center = RoundGameManager.GetFairwayCoordinate()
                ?? (shot.HasValue && hole.HasValue ? (Coordinate?)Coordinate.GetMidPoint(shot.Value, hole.Value) : null);

            SetPin(ShotItem, shot);
            SetPin(HoleItem, hole);
            SetPin(CenterItem, center);

            UpdateLabels();
        }

        protected void UpdateLabels()
        {
            SetLabel(CenterFrontLabelItem, ShotItem, CenterItem);
            SetLabel(CenterBackLabelItem, CenterItem, HoleItem);
        }

        /// <summary>
        /// Looks from the shot towards the green, centred between them, high enough to show both.
        /// Left as it was when either is missing.
        /// </summary>
        protected void UpdateViewPort()
        {
            if (ShotItem.Hidden || HoleItem.Hidden)
            {
                return;
            }

            var distance = Coordinate.GetDistance(ShotItem.Coordinate, HoleItem.Coordinate);
            var altitude = Math.Max(distance, 1) * AltitudePerMeter;

            ViewPort = new MapViewPort
            {
                Center = Coordinate.GetMidPoint(ShotItem.Coordinate, HoleItem.Coordinate),
                Heading = Coordinate.GetBearing(ShotItem.Coordinate, HoleItem.Coordinate),
                Altitude = altitude,
                // Web-map zoom at which the camera's ground span fits the earth's circumference
                // 2^zoom times.
                ZoomLevel = Math.Clamp(Math.Log2(40075016d / altitude), 1, 21),
            };
        }

        protected void RefreshMap()
        {
            PlaceMapItems();
            UpdateViewPort();

            RunOnUiThread(() =>
            {
                ViewManager.OnMapViewPortUpdated();
                ViewManager.OnMapItemsUpdated();
            });
        }

        private static void SetPin(MapItem item, Coordinate? coordinate)
        {
            item.Hidden = !coordinate.HasValue;
            item.Coordinate = coordinate ?? Coordinate.Invalid();
        }

        private void SetLabel(MapLabelItem label, MapItem from, MapItem to)
        {
            label.Hidden = from.Hidden || to.Hidden;
            if (label.Hidden)
            {
                label.TitleText = null;
                label.SubtitleText = null;
                return;
            }

            var distance = RoundSettingsService.GetDistanceValue(Coordinate.GetDistance(from.Coordinate, to.Coordinate));
            label.Coordinate = Coordinate.GetMidPoint(from.Coordinate, to.Coordinate);
            label.TitleText = distance is null ? TextResource.ValuePlaceholder : $"{distance:0}";
            label.SubtitleText = RoundSettingsService.GetDistanceUnitText();
        }

        protected void RegisterEvents()
        {
            RoundGameManager.RoundGameLoaded += OnHoleChanged;
            RoundGameManager.SelectedHoleChanged += OnHoleChanged;
            RoundGameManager.UserLocationChanged += OnUserLocationChanged;
            RoundSettingsService.RoundSettingsChanged += OnRoundSettingsChanged;
            LocationManager.LocationUpdated += OnLocationUpdated;
        }

        protected void UnregisterEvents()
        {
            RoundGameManager.RoundGameLoaded -= OnHoleChanged;
            RoundGameManager.SelectedHoleChanged -= OnHoleChanged;
            RoundGameManager.UserLocationChanged -= OnUserLocationChanged;
            RoundSettingsService.RoundSettingsChanged -= OnRoundSettingsChanged;
            LocationManager.LocationUpdated -= OnLocationUpdated;
        }

        private void OnHoleChanged(object sender, EventArgs e) => RefreshMap();

        /// <summary>
        /// The shot pin may move to the golfer; the camera stays where it is.
        /// </summary>
        private void OnUserLocationChanged(object sender, EventArgs e)
        {
            PlaceMapItems();
            RunOnUiThread(ViewManager.OnMapItemsUpdated);
        }

        private void OnRoundSettingsChanged(object sender, EventArgs e)
        {
            UpdateLabels();
            RunOnUiThread(ViewManager.OnMapItemsUpdated);
        }

        private void OnLocationUpdated(object sender, LocationData location)
        {
            RoundGameManager.LastUserLocation = location;
        }
    }
}
