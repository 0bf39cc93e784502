/*
 * Turns per-hole course activity into hole activity events through a fixed pool of three hole
 * trackers, each wrapping a state machine. NotifyCourseActivityChanged picks a tracker that is
 * free or already on the reported hole, maps the activity type to a trigger and fires it. The
 * tracker's transition callback enqueues a skipped, nearing-green or finished event for its hole,
 * and the queue is then drained to ActivityUpdated subscribers. All trackers share the agent's
 * single event queue, and a course context change resets every tracker.
 */
using System;
using System.Collections.Generic;
using CyleRa.Compete.Services.AutoScoring.Models;
using CyleRa.Compete.Services.AutoScoring.StateMachines;

namespace CyleRa.Compete.Services.AutoScoring.Agents
{
    public class HoleActivityAgent
    {
        /// <summary>
        /// With three trackers, at most three different holes can be tracked at once; activity for
        /// a fourth hole is dropped until a tracker resets.
        /// </summary>
        private const int MaxHoleTrackers = 3;
        public event EventHandler<HoleActivity> ActivityUpdated;
        /// <summary>
        /// Filled by the tracker callbacks and emptied by DispatchEventsIfNeeded, in first-in
        /// first-out order.
        /// </summary>
        protected Queue<HoleActivity> EventQueue { get; }
        protected IReadOnlyList<HoleTracker> HoleTrackers { get; }
        public bool IsMonitoringActivity { get; protected set; }

        public HoleActivityAgent()
        {
            EventQueue = new Queue<HoleActivity>();
            HoleTrackers = CreateHoleTrackers();
        }

        /// <summary>
        /// The context value itself is not read; each tracker is sent the Reset trigger.
        /// </summary>
        public void NotifyCourseContextChanged(CourseContext courseContext)
        {
            foreach (var tracker in HoleTrackers)
            {
                tracker.Reset();
            }
        }

        public void StartMonitoringActivity()
        {
            if (!IsMonitoringActivity)
            {
                IsMonitoringActivity = true;
            }
        }

        public void StopMonitoringActivity()
        {
            if (IsMonitoringActivity)
            {
                IsMonitoringActivity = false;
            }
        }

        public void NotifyCourseActivityChanged(CourseActivity courseActivity)
        {
            // Example: with trackers on holes 4, 5 and 6, activity for hole 7 gets null, so it is
            // ignored and nothing is dispatched.
            var holeTracker = GetAvailableHoleTracker(courseActivity.HoleNumber);
            if (holeTracker == null)
            {
                return;
            }

            // The hole is assigned before firing so the transition callback can read it when it
            // builds the event.
            if (!holeTracker.CurrentHole.HasValue)
            {
                holeTracker.CurrentHole = courseActivity.HoleNumber;
            }

            // Activity types not in the switch leave the trigger null; nothing is fired, but the
            // queue is still drained.
            HoleTrackingTrigger? trigger = null;
            switch (courseActivity.Type)
            {
                case CourseActivityType.HolePolygonInside:
                    trigger = HoleTrackingTrigger.InsidePolygon;
                    break;
                case CourseActivityType.HolePolygonOutside:
                    trigger = HoleTrackingTrigger.OutsidePolygon;
                    break;
                case CourseActivityType.HoleTeesEntered:
                    trigger = HoleTrackingTrigger.InsideTees;
                    break;
                case CourseActivityType.HoleGreensEntered:
                    trigger = HoleTrackingTrigger.InsideGreens;
                    break;
            }

            if (trigger.HasValue)
            {
                holeTracker.StateMachine.Fire(trigger.Value);
            }

            // Posts whatever the tracker callbacks have queued so far.
            DispatchEventsIfNeeded();
        }

        protected IReadOnlyList<HoleTracker> CreateHoleTrackers()
        {
            var holeTrackers = new List<HoleTracker>();

            for (int i = 0; i < MaxHoleTrackers; ++i)
            {
                var tracker = new HoleTracker();
                // Every tracker reports its transitions to the same handler, which writes into the
                // shared queue.
                tracker.TrackingStateChanged = OnHoleTrackingStateChanged;
                holeTrackers.Add(tracker);
            }

            return holeTrackers.AsReadOnly();
        }

        /// <summary>
        /// Trackers are scanned in order and the first one that is free or already on this hole
        /// wins. Example: tracker 0 free and tracker 1 on hole 5 gives tracker 0 for hole 5.
        /// </summary>
        protected HoleTracker GetAvailableHoleTracker(int holeNumber)
        {
            foreach (var holeTracker in HoleTrackers)
            {
                if (!holeTracker.CurrentHole.HasValue)
                {
                    return holeTracker;
                }
                if (holeTracker.CurrentHole.Value == holeNumber)
                {
                    return holeTracker;
                }
            }

            return null;
        }

        protected void Update()
        {
            DispatchEventsIfNeeded();
        }

        protected void DispatchEventsIfNeeded()
        {
            // Count is checked on each pass, so events queued by a handler while posting are also
            // sent before returning.
            while (EventQueue.Count > 0)
            {
                PostEvent(EventQueue.Dequeue());
            }
        }

        /// <summary>
        /// Virtual so a subclass can change delivery; with no subscribers the dequeued event is
        /// discarded.
        /// </summary>
        protected virtual void PostEvent(HoleActivity activity)
        {
            ActivityUpdated?.Invoke(this, activity);
        }

        protected void OnHoleTrackingStateChanged(HoleTracker holeTracker)
        {
            // GetValueOrDefault yields 0 when the tracker has no hole, as after a transition to
            // Indeterminate.
            var hole = holeTracker.CurrentHole.GetValueOrDefault();

            // Only the skipped, near-greens and played states produce events; every other state is
            // ignored. Timestamps record when an event is queued, not when it is posted.
            switch (holeTracker.CurrentState)
            {
                case HoleTrackingState.HoleSkipped:
                    EventQueue.Enqueue(new HoleActivity()
                    {
                        Timestamp = DateTime.UtcNow,
                        HoleNumber = hole,
                        Type = HoleActivityType.DidSkipHole
                    });
                    break;
                case HoleTrackingState.NearGreens:
                    EventQueue.Enqueue(new HoleActivity()
                    {
                        Timestamp = DateTime.UtcNow,
                        HoleNumber = hole,
                        Type = HoleActivityType.WillFinishHole
                    });
                    break;
                case HoleTrackingState.HolePlayed:
                    EventQueue.Enqueue(new HoleActivity()
                    {
                        Timestamp = DateTime.UtcNow,
                        HoleNumber = hole,
                        Type = HoleActivityType.DidFinishHole
                    });
                    break;
            }
        }

        protected class HoleTracker : IDisposable
        {
            public string Name { get; set; }
            public int? CurrentHole { get; set; }
            /// <summary>
            /// Read from the state machine on each access, so it never lags the machine's state.
            /// </summary>
            public HoleTrackingState CurrentState => StateMachine.State;
            public HoleTrackingSM StateMachine { get; }
            public Action<HoleTracker> TrackingStateChanged { get; set; }

            public HoleTracker()
            {
                StateMachine = new HoleTrackingSM.Builder()
                    .SetTransitionHandler(OnStateTransition)
                    .Build();
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// Reaching the Indeterminate state clears CurrentHole, which frees this tracker for another
            /// hole.
            /// </summary>
            public void Reset()
            {
                StateMachine.Fire(HoleTrackingTrigger.Reset);
            }

            protected void OnStateTransition(Stateless.StateMachine<HoleTrackingState, HoleTrackingTrigger>.Transition transition)
            {
                // Clearing here, before notifying, means the handler sees no hole for Indeterminate
                // transitions.
                if (transition.Destination == HoleTrackingState.Indeterminate)
                {
                    CurrentHole = null;
                }

                TrackingStateChanged?.Invoke(this);
            }
        }
    }
}
