using System;
using System.Collections.Generic;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.AutoScoring.Models;
using CyleRa.Compete.Services.AutoScoring.StateMachines;
using Coordinate = CyleRa.Compete.Library.Coordinate;

namespace CyleRa.Compete.Services.AutoScoring.Agents
{
    /// <summary>
    /// Turns device locations into course activity for each hole of the course context: entering
    /// or leaving the hole's outline, and reaching its tees or green.
    /// </summary>
    public class CourseActivityAgent
    {
        /// <summary>
        /// Within this distance of the tees or green centre the player is approaching them.
        /// </summary>
        public const double ProximityRadiusMeters = 60d;

        /// <summary>
        /// Within this distance of the tees centre the player is on the tees.
        /// </summary>
        public const double TeesRadiusMeters = 15d;

        /// <summary>
        /// Within this distance of the green centre the player is on the green.
        /// </summary>
        public const double GreensRadiusMeters = 20d;

        /// <summary>
        /// An approach that has not reached the target area after this long is dropped.
        /// </summary>
        public static readonly TimeSpan ApproachTimeout = TimeSpan.FromMinutes(10);

        public event EventHandler<CourseActivity> ActivityUpdated;

        public bool IsMonitoringActivity { get; protected set; }

        protected IDeviceDataService DeviceDataService { get; }

        protected IList<HoleAreaTracker> HoleTrackers { get; private set; } = new List<HoleAreaTracker>();

        public CourseActivityAgent(IDeviceDataService deviceDataService)
        {
            DeviceDataService = deviceDataService ?? throw new ArgumentNullException(nameof(deviceDataService));
        }

        /// <summary>
        /// Starts tracking the holes of the new course afresh.
        /// </summary>
        public void NotifyCourseContextChanged(CourseContext courseContext)
        {
            var trackers = new List<HoleAreaTracker>();
            courseContext?.EnumerateHoleFeatures((holeNumber, hole) =>
            {
                if (hole != null)
                {
                    trackers.Add(new HoleAreaTracker(holeNumber, hole));
                }
            });

            HoleTrackers = trackers;
        }

        public void StartMonitoringActivity()
        {
            if (!IsMonitoringActivity)
            {
                DeviceDataService.DataUpdated += OnDeviceDataUpdated;
                IsMonitoringActivity = true;
            }
        }

        public void StopMonitoringActivity()
        {
            if (IsMonitoringActivity)
            {
                DeviceDataService.DataUpdated -= OnDeviceDataUpdated;
                IsMonitoringActivity = false;
            }
        }

        protected void OnDeviceDataUpdated(object sender, DeviceData data)
        {
            var coordinate = data?.Location?.Coordinate;
            if (coordinate == null || !coordinate.Value.IsValid || coordinate.Value.IsZero)
            {
                return;
            }

            NotifyLocationChanged(coordinate.Value, data.Time.ToUniversalTime());
        }

        /// <summary>
        /// Checks one position against every tracked hole and posts what changed.
        /// </summary>
        public void NotifyLocationChanged(Coordinate coordinate, DateTime timestamp)
        {
            var activities = new List<CourseActivity>();
            foreach (var tracker in HoleTrackers)
            {
                tracker.Update(coordinate, timestamp, activities);
            }

            foreach (var activity in activities)
            {
                ActivityUpdated?.Invoke(this, activity);
            }
        }

        /// <summary>
        /// The outline state of one hole and a tracker each for its tees and green.
        /// </summary>
        protected class HoleAreaTracker
        {
            public int HoleNumber { get; }

            public HoleContext Hole { get; }

            public bool? IsInsidePolygon { get; private set; }

            private readonly AreaTracker tees;
            private readonly AreaTracker greens;

            public HoleAreaTracker(int holeNumber, HoleContext hole)
            {
                HoleNumber = holeNumber;
                Hole = hole;
                tees = new AreaTracker(hole.TeesCenter, TeesRadiusMeters);
                greens = new AreaTracker(hole.GreensCenter, GreensRadiusMeters);
            }

            public void Update(Coordinate coordinate, DateTime timestamp, IList<CourseActivity> activities)
            {
                if (Hole.HolePolygon.IsValid)
                {
                    var inside = Polygons.ContainsPoint(Hole.HolePolygon, new Point2D(coordinate.Latitude, coordinate.Longitude));
                    if (inside != IsInsidePolygon)
                    {
                        IsInsidePolygon = inside;
                        activities.Add(Create(inside ? CourseActivityType.HolePolygonInside : CourseActivityType.HolePolygonOutside, timestamp));
                    }
                }

                if (tees.Update(coordinate, timestamp))
                {
                    activities.Add(Create(CourseActivityType.HoleTeesEntered, timestamp));
                }

                if (greens.Update(coordinate, timestamp))
                {
                    activities.Add(Create(CourseActivityType.HoleGreensEntered, timestamp));
                }
            }

            private CourseActivity Create(CourseActivityType type, DateTime timestamp)
            {
                return new CourseActivity { Type = type, HoleNumber = HoleNumber, Timestamp = timestamp };
            }
        }

        /// <summary>
        /// Drives an AreaTrackingSM for one target area from positions.
        /// </summary>
        protected class AreaTracker
        {
            private readonly Coordinate center;
            private readonly double radiusMeters;
            private readonly AreaTrackingSM stateMachine;
            private double distanceMeters = double.MaxValue;
            private DateTime proximitySince;
            private bool entered;

            public AreaTracker(Coordinate center, double radiusMeters)
            {
                this.center = center;
                this.radiusMeters = radiusMeters;
                stateMachine = new AreaTrackingSM.Builder()
                    .SetTargetAreaCheckFunc(() => distanceMeters <= this.radiusMeters)
                    .SetTransitionHandler(transition =>
                    {
                        if (transition.Destination == AreaTrackingState.Entered)
                        {
                            entered = true;
                        }
                    })
                    .Build();
            }

            /// <summary>
            /// Returns true when this position entered the target area.
            /// </summary>
            public bool Update(Coordinate coordinate, DateTime timestamp)
            {
                if (!center.IsValid || center.IsZero)
                {
                    return false;
                }

                distanceMeters = Coordinate.GetDistance(center, coordinate);
                entered = false;

                if (stateMachine.State == AreaTrackingState.Indeterminate && distanceMeters <= ProximityRadiusMeters)
                {
                    proximitySince = timestamp;
                    stateMachine.Fire(AreaTrackingTrigger.ThresholdCrossed);
                }
                else if (stateMachine.State == AreaTrackingState.InProximity && timestamp - proximitySince > ApproachTimeout)
                {
                    stateMachine.Fire(AreaTrackingTrigger.TimedOut);
                    return false;
                }

                stateMachine.Fire(AreaTrackingTrigger.CheckTargetArea);
                return entered;
            }
        }
    }
}
