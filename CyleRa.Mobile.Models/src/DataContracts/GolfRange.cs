namespace CyleRa.Mobile.Models.DataContracts
{
    /// <summary>
    /// Kind of range a facility or rate offers; NONE and MEMBERSHIP are not simulator bays.
    /// </summary>
    public enum GolfRange
    {
        NONE = 0,
        MEMBERSHIP = 1,
        SIMULATOR = 2
    }
}
