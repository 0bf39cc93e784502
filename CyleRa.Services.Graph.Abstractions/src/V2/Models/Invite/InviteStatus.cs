namespace CyleRa.Services.Graph.Abstractions.V2.Models.Invite
{
    public enum InviteStatus
    {
        // Awaiting an answer; callers use three names for it.
        Pending = 0,
        Open = Pending,
        Sent = Pending,
        Accepted = 1,
        Declined = 2,
    }
}
