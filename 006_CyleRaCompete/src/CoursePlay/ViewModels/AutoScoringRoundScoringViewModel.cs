/*
 * Extends the competition round-scoring view model so that, when the round settings enable auto
 * scoring, an auto-scoring agent and device data updates run while the view is active. Tracking is
 * started on view activation and when settings change, and stopped on view deactivation or when
 * settings turn it off. Each time a round game loads, a course context holding every hole's tee,
 * green and boundary polygon is built and handed to the agent. The agent raises activity events,
 * and an Arrived activity for a hole starts a background score update if the hole has a score to
 * send.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Services.AutoScoring.Agents;
using CyleRa.Compete.Services.AutoScoring.Models;
using CyleRa.Compete.Services.AutoScoring.Util;
using CyleRa.Compete.Services.CoursePlay.Interfaces;
using CyleRa.Compete.Services.CoursePlay.Models;
using CyleRa.Compete.Services.CoursePlay.Util;
using CyleRa.Compete.CoursePlay.ViewManagers;
using CyleRa.Compete.Device.Services.Managers;

namespace CyleRa.Compete.CoursePlay.ViewModels
{
    public class AutoScoringRoundScoringViewModel : CompetitionRoundScoringViewModel
    {
        protected IDeviceDataService DeviceDataService { get; }
        protected AutoScoringAgent AutoScoringAgent { get; }
        /// <summary>
        /// Missing round settings count as auto scoring disabled.
        /// </summary>
        protected Boolean AutoScoringEnabled => RoundSettings?.AutoScoringEnabled ?? false;
        /// <summary>
        /// Set when tracking starts and cleared when it stops, so TryDeactivateAutoScoring stops
        /// the agent and device data only after a start.
        /// </summary>
        private bool autoScoringActive;

        public AutoScoringRoundScoringViewModel(ICompetitionRoundScoringViewManager viewManager, IRoundGameManager roundGameManager, ICompeteRoundScoringService roundScoringService, IRoundSettingsService roundSettingsService, DeviceHardwareCoordinator hardwareCoordinator, IDeviceDataService deviceDataService, AutoScoringAgent autoScoringAgent)
            : base(viewManager, roundGameManager, roundScoringService, roundSettingsService, hardwareCoordinator)
        {
            DeviceDataService = deviceDataService ?? throw new ArgumentNullException(nameof(deviceDataService));
            AutoScoringAgent = autoScoringAgent ?? throw new ArgumentNullException(nameof(autoScoringAgent));
        }

        public override void ViewActivated()
        {
            base.ViewActivated();
            TryActivateAutoScoring();
        }

        public override void ViewDeactivated()
        {
            base.ViewDeactivated();
            TryDeactivateAutoScoring();
        }

        protected override void OnRoundGameLoaded(object sender, EventArgs e)
        {
            base.OnRoundGameLoaded(sender, e);

            var courseContext = BuildCourseContext();
            // The agent gets a fresh context on every load, so its hole geometry matches the round
            // game just loaded.
            AutoScoringAgent.SetCourseContext(courseContext);
        }

        protected override void OnRoundSettingsChanged(object sender, EventArgs e)
        {
            base.OnRoundSettingsChanged(sender, e);
            UpdateAutoScoring();
        }

        /// <summary>
        /// Walks holes 1 through HoleCount and keys each entry by hole number. Holes with no
        /// feature are skipped, so the dictionary can have gaps, and it stays empty when HoleCount
        /// is zero.
        /// </summary>
        protected CourseContext BuildCourseContext()
        {
            var courseContext = new CourseContext()
            {
                HoleFeatures = new Dictionary<int, HoleContext>()
            };

            for (var holeNumber = 1; holeNumber <= HoleCount; holeNumber++)
            {
                var holeFeature = RoundGameManager.GetHoleFeature(holeNumber);
                if (holeFeature != null)
                {
                    // A missing tee box or green center falls back to Coordinate.Invalid() instead
                    // of skipping the hole, so the midpoint and polygon are still computed from
                    // that value.
                    var teeCenter = holeFeature.TeeBox?.GetCoordinate() ?? Library.Coordinate.Invalid();
                    var greensCenter = holeFeature.GreenCenter?.GetCoordinate() ?? Library.Coordinate.Invalid();
                    var holeMidpoint = Library.Coordinate.GetMidPoint(teeCenter, greensCenter);

                    // The hole boundary is derived from three points: tee, midpoint and green.
                    var boundaryPoints = HoleGeometry.GetPolygonFromFeatures(teeCenter, holeMidpoint, greensCenter);
                    var holeContext = new HoleContext()
                    {
                        HoleNumber = holeNumber,
                        TeesCenter = teeCenter,
                        GreensCenter = greensCenter,
                        HolePolygon = boundaryPoints
                    };

                    // Add throws on a duplicate key, but the loop visits each hole number once.
                    courseContext.HoleFeatures.Add(holeNumber, holeContext);
                }
            }

            return courseContext;
        }

        protected void UpdateAutoScoring()
        {
            // The on/off decision runs through RunOnUiThread and reads the setting as it is at
            // that moment.
            RunOnUiThread(() =>
            {
                if (AutoScoringEnabled)
                {
                    TryActivateAutoScoring();
                }
                else
                {
                    TryDeactivateAutoScoring();
                }
            });
        }

        protected void TryActivateAutoScoring()
        {
            if (AutoScoringEnabled)
            {
                // Removing before adding keeps a single subscription when activation runs more
                // than once, for example on view activation and then on a settings change.
                AutoScoringAgent.ActivityUpdated -= ScoringActivityUpdated;
                AutoScoringAgent.ActivityUpdated += ScoringActivityUpdated;

                // These start calls are not guarded by autoScoringActive, so a repeated activation
                // calls them again.
                AutoScoringAgent.StartTrackingScores();
                DeviceDataService.StartUpdatingData();
                autoScoringActive = true;
            }
        }

        protected void TryDeactivateAutoScoring()
        {
            // Deactivation checks whether tracking was started rather than the current setting,
            // so switching auto scoring off while tracking still stops the agent and device
            // updates.
            if (autoScoringActive)
            {
                // The flag is cleared first, so a second call does nothing.
                autoScoringActive = false;
                AutoScoringAgent.ActivityUpdated -= ScoringActivityUpdated;
                AutoScoringAgent.StopTrackingScores();
                DeviceDataService.StopUpdatingData();
            }
        }

        protected void ProcessScoringActivity(ScoringActivity scoringActivity)
        {
            // Only Arrived activities lead to a score update; every other type is ignored.
            switch (scoringActivity.Type)
            {
                case ScoringActivityType.Arrived:
                    UpdateScoreIfNeeded(scoringActivity.HoleNumber);
                    break;
                default:
                    break;
            }
        }

        protected void UpdateScoreIfNeeded(int holeNumber)
        {
            var outingRound = RoundGame?.GolfOutingRound;
            // The outing round is null when RoundGame is null, and it is passed on as is.
            var scoreChangeContext = RoundGameManager.CreateScoreChangeContext(holeNumber, outingRound);
            
            // Nothing is sent when the context holds no score for the hole.
            if (scoreChangeContext.HasScore())
            {
                // fire and forget
                _ = System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                        // Awaiting inside the task routes exceptions from UpdateScoresAsync to the
                        // catch below, and the agent's event handler does not wait for the update.
                        await RoundGameManager.UpdateScoresAsync(scoreChangeContext);
                    }
                    catch (Exception)
                    {
                        // swallow - failures here should not impede the user or crash the app, the underlying managers handle failures already
                    }
                });
            }
        }

        /// <summary>
        /// Subscribed in TryActivateAutoScoring and removed in TryDeactivateAutoScoring.
        /// </summary>
        protected void ScoringActivityUpdated(object sender, ScoringActivity activity)
        {
            ProcessScoringActivity(activity);
        }
    }
}
