/*
 * Builds a swing record by hand and feeds it into the inherited auto-scoring pipeline. It keeps
 * the base agent's dependencies unchanged. It stamps the swing with the device's latest reported
 * location and passes it to the base class's swing processing.
 */
using CyleRa.Compete.DataProcessing.Detectors;
using CyleRa.Compete.Device.Data.Interfaces;
using CyleRa.Compete.Services.AutoScoring.Agents;
using CyleRa.Compete.Services.AutoScoring.Models;
using System;

namespace CyleRa.Compete.Services.AutoScoring.Debug
{
    public class DebugAutoScoringAgent : AutoScoringAgent
    {
        /// <summary>
        /// Adds no state of its own; all four services go straight to the base agent.
        /// </summary>
        public DebugAutoScoringAgent(IDeviceDataService deviceDataService,
                                     GolfSwingDetector golfSwingDetector,
                                     CourseActivityAgent courseActivityAgent,
                                     HoleActivityAgent holeActivityAgent) : base(deviceDataService,
                                                                                 golfSwingDetector,
                                                                                 courseActivityAgent,
                                                                                 holeActivityAgent)
        {
        }

        public void SimulateSwingEvent()
        {
            var templateLabel = "** Simulated Swing **";
            var confidenceScore = 1d;
            // The null-conditional covers missing latest data as well as a missing location, and
            // in either case no swing is produced and nothing is reported.
            var currentLocation = DeviceDataService.LatestData?.Location;
            if (currentLocation != null)
            {
                // The timestamp is taken in UTC when this method is called, not from the device
                // reading that supplied the coordinate.
                ProcessSwingActivity(new SwingActivity
                {
                    Timestamp = DateTime.UtcNow,
                    TemplateLabel = templateLabel,
                    ConfidenceScore = confidenceScore,
                    Coordinate = currentLocation.Coordinate
                });
            }
        }
    }
}
