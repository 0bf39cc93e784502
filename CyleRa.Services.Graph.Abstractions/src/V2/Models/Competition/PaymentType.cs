namespace CyleRa.Services.Graph.Abstractions.V2.Models.Competition
{
    public enum PaymentType
    {
        // No entry fee; callers use three names for it.
        None = 0,
        Free = None,
        Undefined = None,
        Cash = 1,
        HouseHoldsNonRefundable = 2,
        Stroke = HouseHoldsNonRefundable,
        StripeTournament = 3,
    }
}
