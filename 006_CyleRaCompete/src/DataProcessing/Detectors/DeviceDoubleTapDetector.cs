/*
 * Raises Detected when the magnitude of device acceleration, fed sample by sample from the
 * movement manager's MovementUpdated event, is matched by a continuous dynamic time warp against
 * one recorded double-tap template. The constructor loads the template and subscribes, and Dispose
 * unsubscribes, so samples flow from construction until Dispose. The nested Detector is a separate
 * threshold-and-timing state machine for two taps about DesiredTapInterval seconds apart, advanced
 * one magnitude at a time through TryNextState. WarnIfUpdateIntervalUnsuitable compares the
 * manager's update interval with that Detector's tap interval.
 */
using CyleRa.Compete.Library.DataProcessing;
using CyleRa.Compete.Device.Data;
using CyleRa.Compete.Device.Data.Models;
using CyleRa.Compete.Device.Data.Util;
using CyleRa.Compete.Device.Services.Interfaces;
using CyleRa.Compete.Library;
using CyleRa.Compete.Library.Filters;
using System;

namespace CyleRa.Compete.DataProcessing.Detectors
{
    public class DeviceDoubleTapDetector : IDisposable
    {
        public event EventHandler Detected;

        protected IDeviceMovementManager MovementManager { get; }
        
        protected ContinuousDynamicTimeWarp ContinuousDTW { get; }
        
        /// <summary>
        /// Holds the tap timing settings that WarnIfUpdateIntervalUnsuitable reads.
        /// </summary>
        protected Detector detector = new Detector();

        public DeviceDoubleTapDetector(IDeviceMovementManager movementManager)
        {
            MovementManager = movementManager ?? throw new ArgumentNullException(nameof(movementManager));

            // prepare dynamic time warp
            TimeSeries doubleTapTime = TimeSeriesFactory.CreateTimeSeriesFromDataFile("DoubleTapAccelerationData.txt");
            // Only one template is passed, so every match is made against the double-tap
            // recording.
            ContinuousDTW = new ContinuousDynamicTimeWarp(new[] { doubleTapTime });
            ContinuousDTW.SimilarityRejectionThreshold = 0.9500;

            // register for events
            MovementManager.MovementUpdated += OnMovementManagerMovementUpdated;
        }

        public void Dispose()
        {
            // unregister for events
            MovementManager.MovementUpdated -= OnMovementManagerMovementUpdated;
        }

        private void OnMovementManagerMovementUpdated(object sender, MovementData e)
        {
            // The three-axis acceleration is reduced to a single magnitude, so each sample reaches
            // the matcher as a one-element Vector.
            double accelMagnitude = AccelerationUtil.GetMagnitude(e.Acceleration);
            var dtwResult = ContinuousDTW.ProcessSample(new Vector(accelMagnitude));
            // Short-circuit && means TryMakePrediction is asked only when ProcessSample returns
            // true.
            if(dtwResult && ContinuousDTW.TryMakePrediction())
            {
                // Handlers run synchronously before Flush, so they see the matcher as it was at
                // the moment of detection.
                Detected?.Invoke(this, new EventArgs());
                ContinuousDTW.Flush();
            }
        }

        private void WarnIfUpdateIntervalUnsuitable()
        {
            // To determine a high enough frequency for the device motion manager update interval:
            // let d = output interval, f = update frequency,
            // if 2f < d then no updates will be lost (i.e. f > d x 2 -> interval = d / 8 gives d x 8)
            if (MovementManager.UpdateInterval > detector.DesiredTapInterval / 8)
            {
                Console.WriteLine($"[{nameof(DeviceDoubleTapDetector)}] WARNING: motion manager update interval inadequate for detection");
            }
        }

        /// <summary>
        /// Standby waits for a spike, FirstTap times the second spike, SecondTap marks success for
        /// one call, and Reset waits out a quiet period before returning to Standby. Each
        /// TryNextState call handles one magnitude and returns true only when the state changed.
        /// </summary>
        protected class Detector
        {
            /// <summary>
            /// Starts as Standby, the enum's zero value.
            /// </summary>
            public State CurrentState { get; protected set; }
            public double DesiredTapInterval { get; set; } = 1.0;

            public double AccelerationThreshold { get; set; } = 0.25;

            /// <summary>
            /// Time of the last ChangeState; FirstTap and Reset measure their elapsed seconds from
            /// it.
            /// </summary>
            private DateTime stateChangeTimestamp = DateTime.MinValue;
            /// <summary>
            /// Filtered magnitude of samples that arrive too early to be the second tap; null until
            /// the first such sample, and cleared while in Reset.
            /// </summary>
            private double? averageAccelevationBeforeDetection;

            public bool TryNextState(double accelerationMagnitude)
            {
                State previousState = CurrentState;
                switch (CurrentState)
                {
                    // ready to detect
                    case State.Standby:
                        // Forward progress on large acceleration
                        if (accelerationMagnitude > AccelerationThreshold)
                        {
                            ChangeState(State.FirstTap);
                        } 
                        break;


                    //we've seen the first tap
                    case State.FirstTap:
                        // With DesiredTapInterval 1.0, intervalThreshold is 0.2. A sample 0.7 s
                        // after the first tap is early (below 0.8), 1.1 s is timely (error 0.1 ≤
                        // 0.2), and 1.3 s is late (above 1.2).
                        var tapDelta = (DateTime.UtcNow - stateChangeTimestamp).TotalSeconds;
                        var tapTimingError = Math.Abs(DesiredTapInterval - tapDelta);
                        var intervalThreshold = DesiredTapInterval * 0.2;

                        var isEarlySecondTap = tapDelta < (DesiredTapInterval - intervalThreshold);
                        var isLateSecondTap = tapDelta > (DesiredTapInterval + intervalThreshold);
                        var isTimelySecondTap = tapTimingError <= intervalThreshold;

                        if(isEarlySecondTap)
                        {
                            // The first early sample seeds the average directly, and later ones
                            // pass through the low-pass filter with factor 0.5.
                            if(!averageAccelevationBeforeDetection.HasValue)
                            {
                                averageAccelevationBeforeDetection = accelerationMagnitude;
                            }
                            else
                            {
                                averageAccelevationBeforeDetection = Filters.LowPassFilter(averageAccelevationBeforeDetection.Value, accelerationMagnitude, 0.5);
                            }
                        }

                        //if we have an early second tap and this movement doesn't stop we've failed the test
                        else if (isTimelySecondTap)
                        {
                            // An average above a third of the threshold (0.0833 with the default
                            // 0.25) ends in Reset before the current magnitude is even considered.
                            // With no early samples, the average counts as 0.
                            if ((averageAccelevationBeforeDetection ?? 0) > AccelerationThreshold/3)
                            {
                                ChangeState(State.Reset);
                                break;
                            }

                            // A timely sample below the threshold leaves the state at FirstTap, so
                            // later samples inside the window still get their chance.
                            if (accelerationMagnitude > AccelerationThreshold)
                            {
                                ChangeState(State.SecondTap);
                            }                
                        }
                        else if (isLateSecondTap)
                        {
                            ChangeState(State.Reset);
                        }
                        break;

                    // detection succeeded
                    case State.SecondTap:
                        // SecondTap lasts exactly one call, and the next sample moves on to Reset
                        // whatever its magnitude.
                        ChangeState(State.Reset);
                        break;

                    // detection reset
                    case State.Reset:
                        averageAccelevationBeforeDetection = null; //Reset current state for evaluting accelerations before a second tap
                        // Reset holds for more than DesiredTapInterval seconds after entry, so no
                        // new first tap can start during that quiet time.
                        if ((DateTime.UtcNow - stateChangeTimestamp).TotalSeconds > DesiredTapInterval)
                        {
                            ChangeState(State.Standby);
                        }                        
                        break;
                }
                return CurrentState != previousState;
            }

            private void ChangeState(State state)
            {
                // The timestamp is taken on every transition, so elapsed-time checks count from
                // the most recent state entry.
                stateChangeTimestamp = DateTime.UtcNow;
                CurrentState = state;
            }

            public enum State
            {
                Standby = 0,
                FirstTap = 1,
                SecondTap = 2,
                Reset = 3
            }
        }
    }
}
