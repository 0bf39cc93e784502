namespace CyleRa.Compete.Features.Invites.Models
{
    /// <summary>
    /// Orders the invites inbox: rows are sorted by ascending priority, so a group's header and its
    /// rows share one value.
    /// </summary>
    public interface IInvitePriority
    {
        int Priority { get; }
    }
}
