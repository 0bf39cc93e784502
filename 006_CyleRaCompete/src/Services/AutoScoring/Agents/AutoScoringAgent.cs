/*
 * Counts strokes per hole from swing detections, using the device location to place each swing
 * inside a hole outline. SetCourseContext builds one scoring record per hole and passes the course
 * to the two activity agents. StartTrackingScores wires up the swing detector and agents, whose
 * events drive the counting, and StopTrackingScores undoes it. Course activity sets the hole in
 * play and is forwarded to the hole agent, whose finish and skip events close or reset a hole. All
 * scoring state is read and changed under one lock, and events are raised after that lock is
 * released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Services.AutoScoring.Models;

namespace CyleRa.Compete.Services.AutoScoring.Agents
{
    /// <summary>
    /// Estimates gross scores from detected swings: each swing inside a hole's outline adds a
    /// stroke to that hole, and finishing a hole posts an Arrived scoring activity so its estimate
    /// can be saved.
    /// </summary>
    public class AutoScoringAgent
    {
        public event EventHandler<ScoringActivity> ActivityUpdated;

        public bool IsTrackingScores { get; protected set; }

        protected IDeviceDataService DeviceDataService { get; }

        protected GolfSwingDetector GolfSwingDetector { get; }

        protected CourseActivityAgent CourseActivityAgent { get; }

        protected HoleActivityAgent HoleActivityAgent { get; }

        protected CourseContext CourseContext { get; private set; }

        /// <summary>
        /// Scoring state by hole number.
        /// </summary>
        protected IDictionary<int, ScoringContext> ScoringContexts { get; private set; } = new Dictionary<int, ScoringContext>();

        /// <summary>
        /// The hole the player was last seen playing, preferred when outlines overlap.
        /// </summary>
        protected int? CurrentHoleNumber { get; set; }

        /// <summary>
        /// Guards CourseContext, ScoringContexts, CurrentHoleNumber and the records inside the
        /// dictionary, since the swing handler, the activity handlers and the readers all touch
        /// them.
        /// </summary>
        private readonly object scoringLock = new object();

        public AutoScoringAgent(IDeviceDataService deviceDataService,
                                GolfSwingDetector golfSwingDetector,
                                CourseActivityAgent courseActivityAgent,
                                HoleActivityAgent holeActivityAgent)
        {
            DeviceDataService = deviceDataService ?? throw new ArgumentNullException(nameof(deviceDataService));
            GolfSwingDetector = golfSwingDetector ?? throw new ArgumentNullException(nameof(golfSwingDetector));
            CourseActivityAgent = courseActivityAgent ?? throw new ArgumentNullException(nameof(courseActivityAgent));
            HoleActivityAgent = holeActivityAgent ?? throw new ArgumentNullException(nameof(holeActivityAgent));
        }

        /// <summary>
        /// Sets the course being played; estimates start again from nothing.
        /// </summary>
        public void SetCourseContext(CourseContext courseContext)
        {
            // The new dictionary is built outside the lock and swapped in whole, so readers see
            // either the old course or the new one. A hole with no feature data still gets a
            // record with a default polygon. A null course leaves the dictionary empty, so no
            // swing is counted.
            var contexts = new Dictionary<int, ScoringContext>();
            courseContext?.EnumerateHoleFeatures((holeNumber, hole) =>
            {
                contexts[holeNumber] = new ScoringContext
                {
                    HoleNumber = holeNumber,
                    HolePolygon = hole?.HolePolygon ?? default
                };
            });

            lock (scoringLock)
            {
                CourseContext = courseContext;
                ScoringContexts = contexts;
                CurrentHoleNumber = null;
            }

            // The agents are told after the lock is released, so their work never runs while
            // scoring state is held.
            CourseActivityAgent.NotifyCourseContextChanged(courseContext);
            HoleActivityAgent.NotifyCourseContextChanged(courseContext);
        }

        public void StartTrackingScores()
        {
            // Returning early keeps the handlers from being attached twice, which would count
            // every swing twice.
            if (IsTrackingScores)
            {
                return;
            }

            // Handlers are attached before monitoring starts so that no event raised on start is
            // lost.
            GolfSwingDetector.Detected += OnSwingDetected;
            CourseActivityAgent.ActivityUpdated += OnCourseActivityUpdated;
            HoleActivityAgent.ActivityUpdated += OnHoleActivityUpdated;

            CourseActivityAgent.StartMonitoringActivity();
            HoleActivityAgent.StartMonitoringActivity();
            GolfSwingDetector.StartMonitoringActivity();

            IsTrackingScores = true;
        }

        public void StopTrackingScores()
        {
            if (!IsTrackingScores)
            {
                return;
            }

            // Monitoring stops before the handlers are detached, the reverse of the start order.
            GolfSwingDetector.StopMonitoringActivity();
            HoleActivityAgent.StopMonitoringActivity();
            CourseActivityAgent.StopMonitoringActivity();

            GolfSwingDetector.Detected -= OnSwingDetected;
            CourseActivityAgent.ActivityUpdated -= OnCourseActivityUpdated;
            HoleActivityAgent.ActivityUpdated -= OnHoleActivityUpdated;

            IsTrackingScores = false;
        }

        /// <summary>
        /// The swings counted on the hole so far; null when none were.
        /// </summary>
        public int? GetEstimatedGrossScore(int holeNumber)
        {
            lock (scoringLock)
            {
                // Null both for a hole the course does not list and for a hole with no counted
                // swings.
                return ScoringContexts.TryGetValue(holeNumber, out var context) ? context.EstimatedGrossScore : null;
            }
        }

        protected void OnSwingDetected(object sender, EventArgs e)
        {
            // A swing with no location fix cannot be placed on a hole and is dropped.
            var location = DeviceDataService.LatestData?.Location;
            if (location == null)
            {
                return;
            }

            ProcessSwingActivity(new SwingActivity
            {
                Timestamp = DateTime.UtcNow,
                TemplateLabel = GolfSwingDetector.ContinuousDTW?.CurrentPredictedTemplate?.Label,
                Coordinate = location.Coordinate
            });
        }

        /// <summary>
        /// Adds the swing as a stroke on the hole whose outline holds it, preferring the hole in
        /// play; swings outside every outline or on a finished hole are not counted.
        /// </summary>
        protected virtual void ProcessSwingActivity(SwingActivity swingActivity)
        {
            if (swingActivity == null)
            {
                return;
            }

            var point = new Point2D(swingActivity.Coordinate.Latitude, swingActivity.Coordinate.Longitude);

            lock (scoringLock)
            {
                var holes = ScoringContexts.Values
                    .Where(x => !x.DidFinishHole && Polygons.ContainsPoint(x.HolePolygon, point))
                    .ToList();

                // If a swing falls inside holes 3 and 4 while hole 4 is in play, hole 4 gets the
                // stroke. With no hole in play, or with the hole in play outside these outlines,
                // the first match the dictionary yields is used.
                var hole = holes.FirstOrDefault(x => x.HoleNumber == CurrentHoleNumber) ?? holes.FirstOrDefault();
                if (hole == null)
                {
                    return;
                }

                // The first stroke turns null into 1; later ones add to it.
                hole.EstimatedGrossScore = (hole.EstimatedGrossScore ?? 0) + 1;
                swingActivity.HoleNumber = hole.HoleNumber;
            }
        }

        protected void OnCourseActivityUpdated(object sender, CourseActivity courseActivity)
        {
            // Only reaching a hole's tees changes the hole in play; other course activity leaves
            // it as it was.
            if (courseActivity.Type == CourseActivityType.HoleTeesEntered)
            {
                lock (scoringLock)
                {
                    CurrentHoleNumber = courseActivity.HoleNumber;
                }
            }

            // Every course activity, whatever its type, is forwarded to the hole agent outside the
            // lock.
            HoleActivityAgent.NotifyCourseActivityChanged(courseActivity);
        }

        /// <summary>
        /// A skipped hole loses its estimate; a finished hole keeps it and is posted as Arrived.
        /// </summary>
        protected void OnHoleActivityUpdated(object sender, HoleActivity holeActivity)
        {
            ScoringActivity scoringActivity = null;

            lock (scoringLock)
            {
                // Activity for a hole the course does not list is ignored.
                if (!ScoringContexts.TryGetValue(holeActivity.HoleNumber, out var context))
                {
                    return;
                }

                switch (holeActivity.Type)
                {
                    case HoleActivityType.DidSkipHole:
                        // Skipping clears the estimate but does not mark the hole finished, so a
                        // later swing inside its outline counts from 1 again.
                        context.EstimatedGrossScore = null;
                        context.IsFinishingHole = false;
                        break;
                    case HoleActivityType.WillFinishHole:
                        context.IsFinishingHole = true;
                        break;
                    case HoleActivityType.DidFinishHole:
                        context.IsFinishingHole = false;
                        // Once finished, the hole is excluded by ProcessSwingActivity, so its
                        // count no longer changes.
                        context.DidFinishHole = true;
                        // The activity keeps the hole activity's time, not the time it is posted.
                        scoringActivity = new ScoringActivity
                        {
                            Timestamp = holeActivity.Timestamp,
                            HoleNumber = holeActivity.HoleNumber,
                            Type = ScoringActivityType.Arrived
                        };
                        break;
                }
            }

            if (scoringActivity != null)
            {
                // Raised outside the lock, so handlers can read estimates without holding up swing
                // processing.
                ActivityUpdated?.Invoke(this, scoringActivity);
            }
        }
    }
}
