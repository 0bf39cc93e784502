namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    /// <summary>
    /// Inputs of an AreaTrackingSM: the proximity radius was crossed, the position should be
    /// checked against the target area, the approach took too long, or a reset.
    /// </summary>
    public enum AreaTrackingTrigger
    {
        Reset,
        ThresholdCrossed,
        CheckTargetArea,
        TimedOut
    }
}
