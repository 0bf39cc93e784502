/*
 * Tracks a target area in stages with the Stateless library. ThresholdCrossed marks the player as
 * in proximity, then each CheckTargetArea trigger asks a supplied function whether the area has
 * been entered and, later, left. Exited resets itself to Indeterminate, so one machine can track
 * repeated visits. The nested Builder creates the machine, can attach a transition handler, and
 * Build wires the states around the check function, which must be set first.
 */
using System;

using Stateless;

namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    public class AreaTrackingSM : StateMachine<AreaTrackingState, AreaTrackingTrigger>
    {
        protected AreaTrackingSM(AreaTrackingState initialState) : base(initialState) { }

        public class Builder
        {
            private readonly AreaTrackingSM stateMachine;
            private Func<bool> targetAreaCheckFunc = null;

            public Builder()
            {
                this.stateMachine = new AreaTrackingSM(AreaTrackingState.Indeterminate);
            }

            public AreaTrackingSM Build()
            {
                if (targetAreaCheckFunc == null) { throw new InvalidOperationException("No target area check function set using `SetTargetAreaCheckFunc`"); }

                // Copied into a local, so the guards keep the function given at Build time; a
                // later SetTargetAreaCheckFunc call does not change a machine that is already
                // built.
                var isAtTargetArea = targetAreaCheckFunc;

                stateMachine.Configure(AreaTrackingState.Indeterminate)
                    .PermitReentry(AreaTrackingTrigger.Reset)
                    .Permit(AreaTrackingTrigger.ThresholdCrossed, AreaTrackingState.InProximity)
                    .Ignore(AreaTrackingTrigger.CheckTargetArea);

                stateMachine.Configure(AreaTrackingState.InProximity)
                    .Permit(AreaTrackingTrigger.Reset, AreaTrackingState.Indeterminate)
                    .Permit(AreaTrackingTrigger.TimedOut, AreaTrackingState.Indeterminate)
                    .PermitIf(AreaTrackingTrigger.CheckTargetArea, AreaTrackingState.Entered, () => isAtTargetArea())
                    .IgnoreIf(AreaTrackingTrigger.CheckTargetArea, () => !isAtTargetArea());

                stateMachine.Configure(AreaTrackingState.Entered)
                    .Permit(AreaTrackingTrigger.Reset, AreaTrackingState.Indeterminate)
                    .PermitIf(AreaTrackingTrigger.CheckTargetArea, AreaTrackingState.Exited, () => !isAtTargetArea())
                    .IgnoreIf(AreaTrackingTrigger.CheckTargetArea, () => isAtTargetArea());

                stateMachine.Configure(AreaTrackingState.Exited)
                    .Permit(AreaTrackingTrigger.Reset, AreaTrackingState.Indeterminate)
                    .Ignore(AreaTrackingTrigger.CheckTargetArea)
                    .OnEntry(() => stateMachine.Fire(AreaTrackingTrigger.Reset));

                // The empty handler makes a trigger with no configured behaviour, such as TimedOut
                // in Indeterminate, do nothing instead of throwing.
                stateMachine.OnUnhandledTrigger((state, trigger) => { });

                return stateMachine;
            }

            public Builder SetTargetAreaCheckFunc(Func<bool> targetAreaCheckFunc)
            {
                this.targetAreaCheckFunc = targetAreaCheckFunc;
                return this;
            }

            public Builder SetTransitionHandler(Action<StateMachine<AreaTrackingState, AreaTrackingTrigger>.Transition> stateTransitionHandler)
            {
                if (stateTransitionHandler != null)
                {
                    stateMachine.OnTransitioned(stateTransitionHandler);
                }

                return this;
            }
        }
    }
}
