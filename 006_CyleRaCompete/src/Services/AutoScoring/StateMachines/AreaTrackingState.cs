namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    /// <summary>
    /// Progress towards one target area (tees or green); see AreaTrackingSM.
    /// </summary>
    public enum AreaTrackingState
    {
        Indeterminate,
        InProximity,
        Entered,
        Exited
    }
}
