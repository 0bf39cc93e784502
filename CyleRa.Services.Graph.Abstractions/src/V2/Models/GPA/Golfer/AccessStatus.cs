namespace CyleRa.Services.Graph.Abstractions.V2.Models.GPA.Golfer
{
    public enum AccessStatus
    {
        Unknown = 0,
        Pending = 1,
        // Linked and active; callers use five names for it.
        Active = 2,
        ACTIVE = Active,
        Linked = Active,
        Connected = Active,
        Complete = Active,
        Revoked = 3,
        CreationError = 4,
    }
}
