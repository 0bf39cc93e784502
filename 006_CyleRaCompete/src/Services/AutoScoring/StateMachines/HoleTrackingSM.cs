/*
 * Follows a player's progress through one hole with the Stateless library. Triggers report whether
 * the position is inside the hole polygon, the tees or the greens, or outside the polygon.
 * Reaching the tees and then the greens before leaving the polygon ends in HolePlayed; leaving
 * after the tees without reaching the greens ends in HoleSkipped. Both end states fire Reset on
 * entry, so the machine returns to Indeterminate for the next hole. The Builder creates the
 * machine, can attach a transition handler, and Build configures the states.
 */
using System;
using Stateless;

namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    public class HoleTrackingSM : StateMachine<HoleTrackingState, HoleTrackingTrigger>
    {
        protected HoleTrackingSM(HoleTrackingState initialState) : base(initialState) { }

        public class Builder
        {
            private readonly HoleTrackingSM stateMachine;

            public Builder()
            {
                this.stateMachine = new HoleTrackingSM(HoleTrackingState.Indeterminate);
            }

            public HoleTrackingSM Build()
            {
                // Example trace: from Indeterminate, InsideTees gives NearTees, InsideGreens gives
                // NearGreens, OutsidePolygon gives HolePlayed, and the automatic Reset then
                // returns to Indeterminate.
                stateMachine.Configure(HoleTrackingState.Indeterminate)
                    .Permit(HoleTrackingTrigger.InsidePolygon, HoleTrackingState.NearHole)
                    .Permit(HoleTrackingTrigger.InsideTees, HoleTrackingState.NearTees)
                    .PermitReentry(HoleTrackingTrigger.Reset)
                    .Ignore(HoleTrackingTrigger.OutsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideGreens);

                // InsideGreens is ignored here, so a player who enters the polygon but never
                // passes the tees cannot reach NearGreens; leaving the polygon only returns to
                // Indeterminate.
                stateMachine.Configure(HoleTrackingState.NearHole)
                    .Permit(HoleTrackingTrigger.Reset, HoleTrackingState.Indeterminate)
                    .Permit(HoleTrackingTrigger.OutsidePolygon, HoleTrackingState.Indeterminate)
                    .Permit(HoleTrackingTrigger.InsideTees, HoleTrackingState.NearTees)
                    .Ignore(HoleTrackingTrigger.InsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideGreens);

                // At the tees, InsideTees and InsidePolygon are ignored, so only leaving the
                // polygon or reaching the greens changes the state.
                stateMachine.Configure(HoleTrackingState.NearTees)
                    .Permit(HoleTrackingTrigger.Reset, HoleTrackingState.Indeterminate)
                    .Permit(HoleTrackingTrigger.OutsidePolygon, HoleTrackingState.HoleSkipped)
                    .Permit(HoleTrackingTrigger.InsideGreens, HoleTrackingState.NearGreens)
                    .Ignore(HoleTrackingTrigger.InsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideTees);

                stateMachine.Configure(HoleTrackingState.NearGreens)
                    .Permit(HoleTrackingTrigger.Reset, HoleTrackingState.Indeterminate)
                    .Permit(HoleTrackingTrigger.OutsidePolygon, HoleTrackingState.HolePlayed)
                    .Ignore(HoleTrackingTrigger.InsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideTees)
                    .Ignore(HoleTrackingTrigger.InsideGreens);

                stateMachine.Configure(HoleTrackingState.HoleSkipped)
                    .Permit(HoleTrackingTrigger.Reset, HoleTrackingState.Indeterminate)
                    .Ignore(HoleTrackingTrigger.OutsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideTees)
                    .Ignore(HoleTrackingTrigger.InsideGreens)
                    .OnEntry(() => stateMachine.Fire(HoleTrackingTrigger.Reset));


                stateMachine.Configure(HoleTrackingState.HolePlayed)
                    .Permit(HoleTrackingTrigger.Reset, HoleTrackingState.Indeterminate)
                    .Ignore(HoleTrackingTrigger.OutsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsidePolygon)
                    .Ignore(HoleTrackingTrigger.InsideTees)
                    .Ignore(HoleTrackingTrigger.InsideGreens)
                    .OnEntry(() => stateMachine.Fire(HoleTrackingTrigger.Reset));

                // Swallows any trigger with no configured behaviour instead of letting Stateless
                // throw.
                stateMachine.OnUnhandledTrigger((state, trigger) => { });

                return stateMachine;
            }

            public Builder SetTransitionHandler(Action<StateMachine<HoleTrackingState, HoleTrackingTrigger>.Transition> stateTransitionHandler)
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
