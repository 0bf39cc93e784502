/*
 * Lifecycle of a friend request, with explicit values and Pending as zero.
 */
namespace CyleRa.Services.Graph.Abstractions.V1.Models.Customer
{
    public enum FriendRequestStatus
    {
        Pending = 0,
        Accepted = 1,
        Rejected = 2,
    }
}
