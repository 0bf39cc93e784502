/*
 * Extends the round scoring map so that each time map items are placed, it also computes a hole
 * polygon and exposes it through HolePolygon. The polygon comes from the round's hole feature when
 * one is available.
 */
using CyleRa.Compete.Services.AutoScoring.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class DebugRoundScoringMapViewModel : RoundScoringMapViewModel
    {
        public Polygon2D HolePolygon { get; protected set; }

        public DebugRoundScoringMapViewModel(
            IRoundScoringMapViewManager viewManager,
            IRoundGameManager roundGameManager,
            IRoundSettingsService roundSettingsService,
            IDeviceLocationManager locationManager)
            : base(viewManager, roundGameManager, roundSettingsService, locationManager)
        {
        }

        protected override void PlaceMapItems()
        {
            base.PlaceMapItems();
            UpdatePolygon();
        }

        protected void UpdatePolygon()
        {
            var polygon = HoleGeometry.GetPolygonFromFeatures(RoundGameManager.GetHoleFeature());
            // The first call returns a nullable polygon. When it has no value, a polygon is built
            // from the shot, center and hole item coordinates instead.
            HolePolygon = polygon != null ? polygon.Value : HoleGeometry.GetPolygonFromFeatures(ShotItem.Coordinate, CenterItem.Coordinate, HoleItem.Coordinate);
        }

    }
}
