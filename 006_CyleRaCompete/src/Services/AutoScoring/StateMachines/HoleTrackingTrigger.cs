namespace CyleRa.Compete.Services.AutoScoring.StateMachines
{
    /// <summary>
    /// Course position events that move a HoleTrackingSM.
    /// </summary>
    public enum HoleTrackingTrigger
    {
        Reset,
        InsidePolygon,
        OutsidePolygon,
        InsideTees,
        InsideGreens
    }
}
